/*
 * Shows the application's background tasks in a dialog, one row panel per task, and keeps those
 * rows in step with task events. The constructor takes the shared task list and subscribes to
 * three context events. Each handler moves itself onto the UI thread and then rebuilds the list,
 * updates one row, or removes one row. Each row's button and label carry the task's list position
 * in Tag, so the click handlers can map a click back to `_tasks`. For that reason, every removal
 * renumbers the remaining rows. Closing the form unsubscribes from the events, notifies the
 * context and empties the list.
 */
using DevExpress.XtraEditors;

namespace iMeetingX.Gui.Forms
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class IMBackgroundActivitiesViewer : XtraForm
    {
        /// <summary>
        /// Same list object as `IMApplicationContext.Tasks`, not a copy. Row indexes stored in Tag
        /// are positions in this list, so rows stay correct only while its order matches the panel
        /// order.
        /// </summary>
        private List<iMeetingX.Tasks.IMTask> _tasks;
        /// <summary>
        /// Resource name passed to `Utils.LocalizedString` for every caption in this form.
        /// </summary>
        private const string LOCALE_FILE = "IMActivityListPopoverStrings";
        private IContainer components;
        private Panel pnlListContainer;
        private Panel panel3;
        private SimpleButton btnClose;
        private SimpleButton btnCancelAll;
        private DevExpress.XtraEditors.SeparatorControl separatorControl2;
        private TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.SeparatorControl separatorControl1;

        /// <summary>
        /// Subscribes in the constructor but fills nothing yet. `RefreshList` does nothing while
        /// the form is hidden, so the first fill happens in the Shown handler.
        /// </summary>
        public IMBackgroundActivitiesViewer()
        {
            _tasks = IMApplicationContext.Tasks;
            this.InitializeComponent();
            this.Text = Utils.LocalizedString("Activities", LOCALE_FILE);
            this.btnClose.Text = Utils.LocalizedString("Close", LOCALE_FILE);
            this.btnCancelAll.Text = Utils.LocalizedString("CancelAll", LOCALE_FILE);
            IMApplicationContext.Current.OnTaskProgressDidChange += new ProgressChangedEventHandler(this.progressChanged);
            IMApplicationContext.Current.OnNumberOfTasksDidChange += new EventHandler(this.numberOfTasksDidChange);
            IMApplicationContext.Current.OnTaskWillBeRemoved += new EventHandler(this.taskWillBeRemoved);
        }

        /// <summary>
        /// Context events can be raised from worker threads. When called off the UI thread, each
        /// handler re-invokes itself through `Invoke` and does the work only on the UI thread.
        /// </summary>
        private void progressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { this.progressChanged(sender, e); }));
            }
            else
            {
                this.RefreschTask(sender as iMeetingX.Tasks.IMTask);
            }
        }

        private void taskWillBeRemoved(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { this.taskWillBeRemoved(sender, e); }));
            }
            else
            {
                this.TaskRemoved(sender as iMeetingX.Tasks.IMTask);
            }
        }

        private void numberOfTasksDidChange(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { this.numberOfTasksDidChange(sender, e); }));
            }
            else
            {
                this.RefreshList();
            }
        }

        public void ClearList()
        {
            this.pnlListContainer.Controls.Clear();
        }

        /// <summary>
        /// Rebuilds every row from scratch and gives each task a new panel. Rows are stacked by
        /// summing heights; for example, rows 40 pixels high get Top values 0, 40 and 80. Tag
        /// indexes are 0, 1 and 2 in list order.
        /// </summary>
        public void RefreshList()
        {
            if (this.Visible)
            {
                // Reads the context's list directly. Cancel All is hidden when no task exists.
                this.btnCancelAll.Visible = IMApplicationContext.Tasks.Count > 0;
                this.pnlListContainer.SuspendLayout();
                this.pnlListContainer.Controls.Clear();
                int num = 0;
                int num2 = 0;
                foreach (iMeetingX.Tasks.IMTask task in this._tasks)
                {
                    task.Panel = new iMeetingX.Gui.Controls.IMTaskPanel();
                    task.Panel.TaskIndex = num2++;
                    task.Panel.Top = num;
                    task.Panel.Width = this.pnlListContainer.Width;
                    task.Panel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                    // A failed task's button becomes Restart, and its status label offers the
                    // error log. The click handlers make the same State check.
                    if (task.State == iMeetingX.Tasks.IMTaskState.Error)
                    {
                        task.Panel.warningIcon.Visible = true;
                        task.Panel.btnTaskCancel.Text = Utils.LocalizedString("Restart", LOCALE_FILE);
                        task.Panel.lblTaskState.ToolTip = Utils.LocalizedString("ClickToShowLog", LOCALE_FILE);
                    }
                    else
                    {
                        task.Panel.warningIcon.Visible = false;
                        task.Panel.btnTaskCancel.Text = Utils.LocalizedString("Cancel", LOCALE_FILE);
                        task.Panel.lblTaskState.ToolTip = "";
                    }
                    task.Panel.pbTaskType.Image = task.Image;
                    task.Panel.lblTaskTitle.Text = task.Title;
                    task.Panel.lblTaskState.Text = task.StatusString;
                    // Tasks with measurable progress use `pbTaskProgress2`, starting at 0 and
                    // later updated by `RefreschTask`. The other tasks use `pbTaskProgress1`,
                    // stopped unless the task is InProgress.
                    if (task.hasProgress)
                    {
                        task.Panel.pbTaskProgress1.Visible = false;
                        task.Panel.pbTaskProgress2.Visible = true;
                        task.Panel.pbTaskProgress2.EditValue = 0;
                    }
                    else
                    {
                        task.Panel.pbTaskProgress2.Visible = false;
                        task.Panel.pbTaskProgress1.Visible = true;
                        task.Panel.pbTaskProgress1.Properties.Stopped = (task.State != iMeetingX.Tasks.IMTaskState.InProgress);
                    }
                    task.Panel.btnTaskCancel.Tag = task.Panel.TaskIndex;
                    task.Panel.btnTaskCancel.Click += new EventHandler(this.btnTaskCancel_Click);
                    // The label shares the button's index, so both click handlers resolve to the
                    // same task.
                    task.Panel.lblTaskState.Tag = task.Panel.btnTaskCancel.Tag;
                    task.Panel.lblTaskState.Click += new EventHandler(this.lblTaskState_Click);
                    this.pnlListContainer.Controls.Add(task.Panel);
                    num += task.Panel.Height;
                }
                this.pnlListContainer.ResumeLayout();
            }
        }

        /// <summary>
        /// Updates one existing row in place. It does nothing for a task whose Panel is still null.
        /// A failed task gets the error look (Restart); a restarted one gets the normal look back.
        /// </summary>
        public void RefreschTask(iMeetingX.Tasks.IMTask task)
        {
            if (this.Visible && (task.Panel != null))
            {
                task.Panel.lblTaskTitle.Text = task.Title;
                task.Panel.lblTaskState.Text = task.StatusString;
                if (task.hasProgress)
                {
                    task.Panel.pbTaskProgress2.EditValue = task.Progress;
                }
                else
                {
                    task.Panel.pbTaskProgress1.Properties.Stopped = task.State != iMeetingX.Tasks.IMTaskState.InProgress;
                }
                if (task.State == iMeetingX.Tasks.IMTaskState.Error)
                {
                    task.Panel.warningIcon.Visible = true;
                    task.Panel.btnTaskCancel.Text = Utils.LocalizedString("Restart", LOCALE_FILE);
                    task.Panel.lblTaskState.ToolTip = Utils.LocalizedString("ClickToShowLog", LOCALE_FILE);
                }
                else
                {
                    task.Panel.warningIcon.Visible = false;
                    task.Panel.btnTaskCancel.Text = Utils.LocalizedString("Cancel", LOCALE_FILE);
                    task.Panel.lblTaskState.ToolTip = "";
                }
                task.Panel.Invalidate();
            }
        }

        public void TasksAdded(iMeetingX.Tasks.IMTask[] tasks)
        {
        }

        /// <summary>
        /// Removes the given tasks' rows, then restacks and renumbers the remaining rows. Example:
        /// removing the middle of three rows makes the last row Top 40 with Tag 1, matching its new
        /// list position.
        /// </summary>
        public void TasksRemoved(iMeetingX.Tasks.IMTask[] tasks)
        {
            if (this.Visible)
            {
                this.pnlListContainer.SuspendLayout();
                foreach (iMeetingX.Tasks.IMTask task in tasks)
                {
                    if (task.Panel != null)
                    {
                        this.pnlListContainer.Controls.Remove(task.Panel);
                    }
                }
                int num = 0;
                int num2 = 0;
                foreach (iMeetingX.Gui.Controls.IMTaskPanel panel in this.pnlListContainer.Controls)
                {
                    panel.Top = num;
                    panel.TaskIndex = num2++;
                    panel.btnTaskCancel.Tag = panel.TaskIndex;
                    panel.lblTaskState.Tag = panel.btnTaskCancel.Tag;
                    num += panel.Height;
                }
                this.pnlListContainer.ResumeLayout();
            }
        }

        /// <summary>
        /// Runs on `OnTaskWillBeRemoved`, before the task leaves the list. Renumbering here keeps
        /// the Tag values aligned with the positions the list will have afterwards.
        /// </summary>
        public void TaskRemoved(iMeetingX.Tasks.IMTask task)
        {
            if (this.Visible)
            {
                this.pnlListContainer.SuspendLayout();
                if (task.Panel != null)
                {
                    this.pnlListContainer.Controls.Remove(task.Panel);
                }
                int num = 0;
                int num2 = 0;
                foreach (iMeetingX.Gui.Controls.IMTaskPanel panel in this.pnlListContainer.Controls)
                {
                    panel.Top = num;
                    panel.TaskIndex = num2++;
                    panel.btnTaskCancel.Tag = panel.TaskIndex;
                    panel.lblTaskState.Tag = panel.btnTaskCancel.Tag;
                    num += panel.Height;
                }
                this.pnlListContainer.ResumeLayout();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void btnCancelAll_Click(object sender, EventArgs e)
        {
            IMApplicationContext.CancelTasks();
        }

        /// <summary>
        /// Reads the row index from Tag. An index outside `_tasks` is ignored. A task in Error is
        /// restarted with `RunTask`, and any other task gets `CancelTask`, matching the caption set
        /// on the row.
        /// </summary>
        private void btnTaskCancel_Click(object sender, EventArgs e)
        {
            int index = (int)((SimpleButton)sender).Tag;
            if ((index >= 0) && (index < _tasks.Count))
            {
                iMeetingX.Tasks.IMTask task = _tasks[index];
                if (task.State == iMeetingX.Tasks.IMTaskState.Error)
                {
                    task.RunTask();
                }
                else
                {
                    task.CancelTask();
                }
            }
        }

        /// <summary>
        /// Only failed tasks open the log viewer with `LastError`. Clicks on other labels do
        /// nothing.
        /// </summary>
        private void lblTaskState_Click(object sender, EventArgs e)
        {
            int index = (int)((LabelControl)sender).Tag;
            if ((index >= 0) && (index < _tasks.Count))
            {
                iMeetingX.Tasks.IMTask task = _tasks[index];
                if (task.State == iMeetingX.Tasks.IMTaskState.Error)
                {
                    IMSmtpErrorLogViewer.ShowError(task.LastError);
                }
            }
        }

        private void IMBackgroundActivitiesViewer_Shown(object sender, EventArgs e)
        {
            this.RefreshList();
        }

        /// <summary>
        /// Removing a newly created delegate works because delegates compare equal by target and
        /// method. Without this, the context would keep calling into a closed form.
        /// </summary>
        private void IMBackgroundActivitiesViewer_FormClosed(object sender, FormClosedEventArgs e)
        {
            IMApplicationContext.Current.OnTaskProgressDidChange -= new ProgressChangedEventHandler(this.progressChanged);
            IMApplicationContext.Current.OnNumberOfTasksDidChange -= new EventHandler(this.numberOfTasksDidChange);
            IMApplicationContext.Current.OnTaskWillBeRemoved -= new EventHandler(this.taskWillBeRemoved);
            IMApplicationContext.TaskViewerClosed();
            this.ClearList();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the form: the list panel fills the space left over by the one-pixel top
        /// separator and the bottom button bar. The constructor replaces the design-time captions
        /// set here with localized ones.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancelAll = new DevExpress.XtraEditors.SimpleButton();
            this.pnlListContainer = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.separatorControl2 = new DevExpress.XtraEditors.SeparatorControl();
            this.separatorControl1 = new DevExpress.XtraEditors.SeparatorControl();
            this.panel3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)this.separatorControl2).BeginInit();
            ((ISupportInitialize)this.separatorControl1).BeginInit();
            this.SuspendLayout();
            //
            // btnCancelAll
            //
            this.btnCancelAll.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.btnCancelAll.AutoSize = true;
            this.btnCancelAll.Location = new System.Drawing.Point(0, 0);
            this.btnCancelAll.Margin = new Padding(0, 0, 3, 0);
            this.btnCancelAll.MinimumSize = new Size(75, 20);
            this.btnCancelAll.Name = "btnCancelAll";
            this.btnCancelAll.Padding = new Padding(10, 0, 10, 0);
            this.btnCancelAll.Size = new System.Drawing.Size(77, 22);
            this.btnCancelAll.TabIndex = 1;
            this.btnCancelAll.Text = "Cancel All";
            this.btnCancelAll.Click += new EventHandler(this.btnCancelAll_Click);
            //
            // pnlListContainer
            //
            this.pnlListContainer.AutoScroll = true;
            this.pnlListContainer.BackColor = System.Drawing.Color.White;
            this.pnlListContainer.Dock = DockStyle.Fill;
            this.pnlListContainer.Location = new System.Drawing.Point(0, 1);
            this.pnlListContainer.Margin = new Padding(0);
            this.pnlListContainer.Name = "pnlListContainer";
            this.pnlListContainer.Size = new System.Drawing.Size(485, 267);
            this.pnlListContainer.TabIndex = 1;
            //
            // panel3
            //
            this.panel3.Controls.Add(this.tableLayoutPanel1);
            this.panel3.Controls.Add(this.separatorControl2);
            this.panel3.Dock = DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 268);
            this.panel3.Margin = new Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(485, 43);
            this.panel3.TabIndex = 2;
            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.btnCancelAll, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnClose, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(318, 12);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(158, 22);
            this.tableLayoutPanel1.TabIndex = 21;
            //
            // btnClose
            //
            this.btnClose.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.btnClose.AutoSize = true;
            this.btnClose.Location = new System.Drawing.Point(83, 0);
            this.btnClose.Margin = new Padding(3, 0, 0, 0);
            this.btnClose.MinimumSize = new Size(75, 20);
            this.btnClose.Name = "btnClose";
            this.btnClose.Padding = new Padding(10, 0, 10, 0);
            this.btnClose.Size = new System.Drawing.Size(75, 22);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            //
            // separatorControl2
            //
            this.separatorControl2.Dock = DockStyle.Top;
            this.separatorControl2.LineAlignment = DevExpress.XtraEditors.Alignment.Near;
            this.separatorControl2.Location = new System.Drawing.Point(0, 0);
            this.separatorControl2.Name = "separatorControl2";
            this.separatorControl2.Padding = new Padding(0);
            this.separatorControl2.Size = new System.Drawing.Size(485, 3);
            this.separatorControl2.TabIndex = 20;
            //
            // separatorControl1
            //
            this.separatorControl1.Dock = DockStyle.Top;
            this.separatorControl1.LineAlignment = DevExpress.XtraEditors.Alignment.Near;
            this.separatorControl1.Location = new System.Drawing.Point(0, 0);
            this.separatorControl1.Margin = new Padding(0);
            this.separatorControl1.Name = "separatorControl1";
            this.separatorControl1.Padding = new Padding(0);
            this.separatorControl1.Size = new System.Drawing.Size(485, 1);
            this.separatorControl1.TabIndex = 3;
            //
            // IMBackgroundActivitiesViewer
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(485, 311);
            this.Controls.Add(this.pnlListContainer);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.separatorControl1);
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IMBackgroundActivitiesViewer";
            this.ShowIcon = false;
            this.Text = "Tasks";
            this.FormClosed += new FormClosedEventHandler(this.IMBackgroundActivitiesViewer_FormClosed);
            this.Shown += new EventHandler(this.IMBackgroundActivitiesViewer_Shown);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)this.separatorControl2).EndInit();
            ((ISupportInitialize)this.separatorControl1).EndInit();
            this.ResumeLayout(false);
        }
    }
}
