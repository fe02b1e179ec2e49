using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using iMeetingX.DataModel;

namespace iMeetingX.Gui.Helpers
{
    /// <summary>
    /// Shows a view's attachment detail flyout (name, type, size, open/save buttons) below a
    /// hovered document of a grid.
    /// </summary>
    public class AttachmentDetailPanelController : IDisposable
    {
        private GridView _view;
        private FlyoutPanel _panel;

        public AttachmentDetailPanelController(GridView view, FlyoutPanel panel)
        {
            _view = view;
            _panel = panel;
        }

        /// <summary>
        /// bounds are in the grid control's coordinates; the view fills the panel's labels.
        /// </summary>
        public void ShowPopupPanel(Rectangle bounds, IMAttachmentItem item, UCBase owner)
        {
            if (item == null || _panel == null)
                return;
            owner.initAttachmentBeakPanel(item);
            _panel.HideBeakForm(true);
            _panel.ShowBeakForm(_view.GridControl.PointToScreen(new Point(bounds.Left, bounds.Bottom)));
        }

        public void ShowPopupPanel(GridRowInfo rowInfo, IMAttachmentItem item, UCBase owner)
        {
            if (rowInfo != null && item != null)
                ShowPopupPanel(item.Bounds.IsEmpty ? rowInfo.Bounds : item.Bounds, item, owner);
        }

        public void Dispose()
        {
            if (_panel != null)
                _panel.HideBeakForm(true);
            _panel = null;
            _view = null;
        }
    }
}
