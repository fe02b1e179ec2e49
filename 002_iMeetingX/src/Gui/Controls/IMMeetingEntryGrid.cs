/*
 * Grid view that allows pixel scrolling even when rows auto-size their height.
 */
using DevExpress.XtraGrid.Views.Grid;

namespace iMeetingX.Gui.Controls
{
	public class IMMeetingEntryGrid : GridView
	{
		protected override bool IsAllowPixelScrollingAutoRowHeight
		{
			get { return true; }
		}
	}
}
