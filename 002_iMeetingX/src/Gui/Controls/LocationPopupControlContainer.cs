/*
 * Popup container that opens 17 pixels to the right of the requested point and keeps the base
 * alternate location and opening direction.
 */
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraBars;
using System.Drawing;
using DevExpress.XtraBars.ViewInfo;
using DevExpress.XtraEditors;

namespace iMeetingX.Gui.Controls
{
	public class LocationPopupControlContainer : PopupControlContainer	{
        public LocationPopupControlContainer(IContainer container)
            : base(container){

        }
    	protected override LocationInfo CalcLocationInfo(Point p) {
			// Shifting the point before the base call means those values are computed for the
			// moved point.
			p.X += 17;
			var defaultLocationInfo = base.CalcLocationInfo(p);
			return new LocationInfo(p, defaultLocationInfo.AltLocation, defaultLocationInfo.VerticalOpen, true);
		}
    }
}
