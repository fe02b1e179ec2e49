/*
 * The backstage Open page: the recently used files on the left and a browser of the file system
 * on the right. Choosing a file in either closes the backstage and opens the file through the main
 * window; a recent file that no longer exists is dropped from the list.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using iMeetingX.Gui.Controls;

namespace iMeetingX.Gui.Views
{
    public class UCOpen : UserControl
    {
        private readonly LabelControl lblRecent = new LabelControl();
        private readonly ListBoxControl lbRecentFiles = new ListBoxControl();
        private readonly IMFileSystemBrowser fileSystemBrowser1 = new IMFileSystemBrowser();

        public UCOpen()
        {
            lblRecent.Text = Utils.LocalizedString("RecentFiles", "MainMenuStrings");
            lblRecent.Dock = DockStyle.Top;
            lblRecent.Padding = new Padding(8);
            lblRecent.Font = new System.Drawing.Font("Segoe UI", 12F);
            lbRecentFiles.Dock = DockStyle.Left;
            lbRecentFiles.Width = 320;
            lbRecentFiles.IntegralHeight = false;
            lbRecentFiles.FormattingEnabled = true;
            lbRecentFiles.Format += (s, e) => e.Value = Path.GetFileNameWithoutExtension((string)e.ListItem) + "   " + Path.GetDirectoryName((string)e.ListItem);
            lbRecentFiles.Click += (s, e) => { if (lbRecentFiles.SelectedItem != null) openFile((string)lbRecentFiles.SelectedItem); };
            fileSystemBrowser1.Dock = DockStyle.Fill;
            fileSystemBrowser1.FileSelected += (s, e) => openFile(e.Filename);
            Controls.Add(fileSystemBrowser1);
            Controls.Add(lbRecentFiles);
            Controls.Add(lblRecent);
        }

        public FormMain MainForm { get; set; }

        public void WillShow()
        {
            lbRecentFiles.Items.Clear();
            if (IMApplicationContext.Current == null) return;
            foreach (string file in IMApplicationContext.RecentFiles)
                lbRecentFiles.Items.Add(file);
        }

        public void DidHide()
        {
            lbRecentFiles.SelectedIndex = -1;
        }

        private void openFile(string path)
        {
            if (MainForm == null || string.IsNullOrEmpty(path)) return;
            MainForm.Ribbon.HideApplicationButtonContentControl();
            if (!File.Exists(path))
            {
                IMApplicationContext.RemoveRecentFile(path);
                MainForm.ShowError(Utils.LocalizedString("FileNotFound", Utils.ITStandardStringTable) + Environment.NewLine + path);
                return;
            }
            MainForm.OpenFile(path);
        }
    }
}
