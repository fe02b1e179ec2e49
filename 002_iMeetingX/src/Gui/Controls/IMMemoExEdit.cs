/*
 * A memo drop-down editor whose closed text area is painted as a multi-line memo. IMMemoExEdit
 * registers its repository item once and exposes it, typed, as Properties. The painter draws no
 * glyph and replaces text drawing. It builds a memo view info from the item's Memo settings, sized
 * to the content rectangle and holding the display text, and lets that view info's own painter
 * draw it.
 */
using DevExpress.XtraEditors.Drawing;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using System.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace iMeetingX.Gui.Controls
{
	public class IMMemoExEdit : MemoExEdit
	{
		static IMMemoExEdit()
		{
			// A static constructor runs once, before the first instance is created.
			RepositoryItemIMMemoExEdit.Register();
		}

		public override string EditorTypeName
		{
			get { return "IMMemoExEdit"; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemIMMemoExEdit Properties
		{
			get { return base.Properties as RepositoryItemIMMemoExEdit; }
		}
	}

	/// <summary>
	/// The settings of an IMMemoExEdit: those of a memo drop-down plus the memo settings its closed text
	/// area is painted with.
	/// </summary>
	public class RepositoryItemIMMemoExEdit : RepositoryItemMemoExEdit
	{
		public const string IMMemoExEditName = "IMMemoExEdit";

		static RepositoryItemIMMemoExEdit()
		{
			Register();
		}

		public static void Register()
		{
			if (!EditorRegistrationInfo.Default.Editors.Contains(IMMemoExEditName))
				EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(IMMemoExEditName, typeof(IMMemoExEdit), typeof(RepositoryItemIMMemoExEdit), typeof(IMMemoExEditViewInfo), new IMMemoExEditPainter(), true));
		}

		public override string EditorTypeName
		{
			get { return IMMemoExEditName; }
		}

		public RepositoryItemMemoEdit Memo { get; set; } = new RepositoryItemMemoEdit();

		public bool IsHeightAdaptable { get; set; }

		public override BaseEdit CreateEditor()
		{
			return new IMMemoExEdit();
		}
	}

	[DesignerCategory("")]
	public class IMMemoExEditPainter : BlobBaseEditPainter
	{

		public IMMemoExEditPainter()
		{ }

		protected override void DrawContent(ControlGraphicsInfoArgs info)
		{
			base.DrawContent(info);
		}
		protected override void DrawGlyph(ControlGraphicsInfoArgs info)
		{
		}

		protected override void DrawText(ControlGraphicsInfoArgs info)
		{
			MemoEditViewInfo vinfo = GetViewInfo(info);
			ControlGraphicsInfoArgs args = new ControlGraphicsInfoArgs(vinfo, info.Cache, vinfo.Bounds);
			vinfo.Painter.Draw(args);
		}

		private MemoEditViewInfo GetViewInfo(ControlGraphicsInfoArgs info)
		{
			// Precondition: the view info must be a ButtonEditViewInfo whose item is a
			// RepositoryItemIMMemoExEdit; otherwise a cast yields null and the next line throws.
			RepositoryItemIMMemoExEdit vinfo = ((info.ViewInfo as ButtonEditViewInfo).Item as RepositoryItemIMMemoExEdit);
			RepositoryItemMemoEdit v = vinfo.Memo;
			MemoEditViewInfo newInfo = new MemoEditViewInfo(v);

			Rectangle rc = info.ViewInfo.ContentRect;
			newInfo.Bounds = rc;
			newInfo.EditValue = info.ViewInfo.DisplayText;
			// No border, so the memo adds none inside the content rectangle.
			newInfo.DefaultBorderStyle = BorderStyles.NoBorder;
			// This must come after the bounds and value are set, because the layout it computes
			// depends on them.
			newInfo.CalcViewInfo(info.Graphics);
			return newInfo;
		}
	}

	internal class IMMemoExEditViewInfo : MemoExEditViewInfo
	{
		public IMMemoExEditViewInfo(RepositoryItem item)
			: base(item)
		{
		}
	}
}
