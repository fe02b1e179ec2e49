/*
 * The "What's new" window: the news items of IMNewsManager.Default, newest first, each with its
 * date and its title as a link that opens the item's page. Only one window is open at a time.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using iMeetingX.Gui.Helpers;

namespace iMeetingX.Gui.Forms
{
    public class IMNewsWindow : XtraForm
    {
        /// <summary>
        /// Holds the open window, or null. FormClosed resets it, so the next ShowNews call builds a
        /// new window.
        /// </summary>
        private static IMNewsWindow _window;
        private readonly FlowLayoutPanel _list = new FlowLayoutPanel();

        public static void ShowNews()
        {
            if (_window == null)
            {
                _window = new IMNewsWindow();
                _window.FormClosed += (s, e) => _window = null;
                // Shown modeless and without an owner, so the rest of the program stays usable.
                _window.Show();
            }
            else
            {
                // A second call rebuilds the list, picking up any items added since, and brings
                // the existing window to the front.
                _window.fill();
                _window.BringToFront();
            }
        }

        public IMNewsWindow()
        {
            Text = Utils.LocalizedString("WhatsNewInIMeetingX", "MainMenuStrings");
            ClientSize = new Size(460, 360);
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            _list.Dock = DockStyle.Fill;
            _list.FlowDirection = FlowDirection.TopDown;
            _list.WrapContents = false;
            _list.AutoScroll = true;
            _list.Padding = new Padding(8);
            Controls.Add(_list);
            fill();
        }

        private void fill()
        {
            // fill can run more than once, so the old labels and links are removed first.
            _list.Controls.Clear();
            foreach (IMNewsItem item in IMNewsManager.Default.Items.OrderByDescending(i => i.ReleaseDate))
            {
                _list.Controls.Add(new Label { Text = item.ReleaseDate.ToShortDateString(), AutoSize = true, ForeColor = SystemColors.GrayText, Margin = new Padding(0, 8, 0, 0) });
                // Items without a title show their URL instead. A MaximumSize with height 0 caps
                // the width at 420 and lets long titles wrap onto more lines.
                LinkLabel link = new LinkLabel { Text = item.Title ?? item.URL, AutoSize = true, MaximumSize = new Size(420, 0) };
                // Each link captures its own item, so clicking it opens that item's URL.
                link.LinkClicked += (s, e) => openLink(item.URL);
                _list.Controls.Add(link);
            }
        }

        private static void openLink(string url)
        {
            // When the item has no URL, the click does nothing.
            if (string.IsNullOrEmpty(url)) return;
            try
            {
                Utils.OpenDocument(url);
            }
            catch (Exception ex)
            {
                // A failure to open the link is shown in an error box instead of escaping the
                // click handler.
                XtraMessageBox.Show(ex.Message, "iMeetingX", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
