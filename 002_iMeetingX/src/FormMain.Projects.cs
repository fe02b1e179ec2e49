/*
 * Keeps a list of projects in step with the tab pages of tcFiles, so a tab's index is also its
 * project's index in _projects, and every add, replace or remove changes both together. Each tab
 * holds at most one view control at a time: showView detaches the old one with WillHide/DidHide,
 * attaches one of the shared _views with WillShow/DidShow, hands it the project and records the
 * choice in the project's DisplayConfig, so switching back to a tab restores its view. A file is
 * loaded into this window, replaces an untouched current project, or goes to a new FormMain,
 * depending on _needNewWindow and the state of the current tab. Saving first compares the file's
 * write time on disk with the one the project last recorded, and closing asks about every modified
 * project. On idle, the ribbon buttons are enabled from the undo manager and from the current
 * view's selection.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTab;
using iMeetingX.DataModel;
using iMeetingX.Gui;
using iMeetingX.Gui.Helpers;
using iMeetingX.Gui.Views;

#endregion

namespace iMeetingX {
	public partial class FormMain : RibbonForm {
		#region Event Handlers
		/// <summary>
		/// Runs whenever the message queue empties, so ribbon state follows the current project and
		/// view without each change having to notify the form; afterwards the view gets the bar
		/// manager to validate its own commands.
		/// </summary>
		private void Application_Idle(object sender, EventArgs e) {
			UCBase viewIdleControl = this.CurrentView;
			IMProject currentProject = this.CurrentProject;

			// Statusleiste aktualisieren
			if (currentProject != null) {
				this.bbiUndo.Caption = currentProject.UndoManager.UndoMenuItemTitle;
				this.bbiRedo.Caption = currentProject.UndoManager.RedoMenuItemTitle;
				this.bbiUndo.Enabled = currentProject.UndoManager.CanUndo;
				this.bbiRedo.Enabled = currentProject.UndoManager.CanRedo;
				// Only the plan and perform views touch their invitation and minutes buttons; in
				// other views these keep the state they had last.
				if (this.CurrentView is UCPlan) {
					UCPlan view = this.CurrentView as UCPlan;
					this.bbiPrintInvitations.Enabled = view.CurrentMeeting != null;
					this.bbiSendInvitations.Enabled = view.CurrentMeeting != null;
				}
				else if (this.CurrentView is UCPerform) {
					UCPerform view = this.CurrentView as UCPerform;
					this.bbiPrintMeetingMinutes.Enabled = view.CurrentMeeting != null || view.CurrentFilter != null;
					this.bbiSendMeetingMinutes.Enabled = view.CurrentMeeting != null;
					// Archiving is offered only when a meeting is selected and its State, cast to
					// int, is below 2.
					this.bbiArchive.Enabled = view.CurrentMeeting != null && (int)view.CurrentMeeting.State < 2;
					// The caption switches between meeting minutes and an entries printout; with
					// neither a meeting nor a filter it keeps its previous caption while the
					// button is disabled.
					if (view.CurrentMeeting != null) {
						this.bbiPrintMeetingMinutes.Caption = Utils.LocalizedString("PrintMeetingMinutes", "IMPerformViewStrings");
					}
					else if (view.CurrentFilter != null) {
						this.bbiPrintMeetingMinutes.Caption = Utils.LocalizedString("PrintEntries", "IMPerformViewStrings");
					}
				}
			}
			else {
				this.bbiUndo.Enabled = false;
				this.bbiRedo.Enabled = false;
			}

			// ViewIdle aufrufen
			if (viewIdleControl != null)
				viewIdleControl.ValidateCommands(this.ribbonControl1.Manager);
		}

		/// <summary>
		/// Marks this window in the windows list by its position in IMApplicationContext.Forms, the
		/// same order in which updateWindowsMenu lists the windows.
		/// </summary>
		private void FormMain_Activated(object sender, EventArgs e) {
			if (this.bliWindows == null)
				return;
			int index = IMApplicationContext.Forms.IndexOf(this);
			this.bliWindows.DataIndex = index;
		}

		/// <summary>
		/// After ForceClose or CloseForUpdate the save prompts are skipped; otherwise
		/// CanCloseWindow asks about each modified project, and a Cancel keeps the window open.
		/// </summary>
		private void FormMain_FormClosing(object sender, FormClosingEventArgs e) {
			if (_forceClose || _closeForUpdate)
				return;
			e.Cancel = !this.CanCloseWindow();
		}

		public void ForceClose() {
			_forceClose = true;
			this.Close();
		}

		/// <summary>
		/// Only sets the flag, so a later close from any caller passes FormClosing without prompts.
		/// </summary>
		public void CloseForUpdate() {
			_closeForUpdate = true;
		}

		private void onNumberOfFormsDidChange(object sender, EventArgs e) {
			this.updateWindowsMenu();
		}

		protected void onProjectPropsDidChange(object sender, IMChangeValueEventArgs e) {
			this.updateProjectTitle();
		}

		/// <summary>
		/// Draws one-pixel lines along the top and bottom edges; the bottom line sits at Height - 1
		/// because row Height lies outside the panel.
		/// </summary>
		private void panel1_Paint(object sender, PaintEventArgs e) {
			Panel panel = sender as Panel;
			using (Pen pen = new Pen(Utils.IMBorderColor)) {
				e.Graphics.DrawLine(pen, new Point(0, 0), new Point(panel.Width, 0));
				e.Graphics.DrawLine(pen, new Point(0, panel.Height - 1), new Point(panel.Width, panel.Height - 1));
			}
		}
		#endregion

		#region Properties
		public List<IMProject> Projects {
			get {
				return _projects;
			}
		}

		/// <summary>
		/// Relies on _projects and tcFiles.TabPages staying in step, so the selected tab index is
		/// also the project's index; returns null only when the list is empty.
		/// </summary>
		public IMProject CurrentProject {
			get {
				int tabIndex = this.tcFiles.SelectedTabPageIndex;
				if (_projects.Count > 0)
					return _projects[tabIndex];
				return null;
			}
		}

		/// <summary>
		/// Takes the first control on the selected tab, which showView keeps as the only view
		/// there; null when the tab is empty, as it is right after a new tab page is added.
		/// </summary>
		public UCBase CurrentView {
			get {
				int tabIndex = this.tcFiles.SelectedTabPageIndex;
				XtraTabPage tab = this.tcFiles.TabPages[tabIndex];
				if (tab.Controls.Count > 0)
					return tab.Controls[0] as UCBase;
				return null;
			}
		}

		/// <summary>
		/// Maps the shown view to the index that showView and DisplayConfig.CurrentViewIndex use: 0
		/// initiate, 1 plan, 2 perform, 3 archive, and -1 when no view is present.
		/// </summary>
		public int CurrentViewIndex {
			get {
				UCBase view = this.CurrentView;
				if (view is UCInitiate)
					return 0;
				if (view is UCPlan)
					return 1;
				if (view is UCPerform)
					return 2;
				if (view is UCArchive)
					return 3;
				return -1;
			}
		}
		#endregion

		#region Methods
		private void addRecentFile(string filename) {
			IMApplicationContext.AddRecentFile(filename);
		}

		/// <summary>
		/// Rebuilds the list from all open main windows, stripping " - iMeetingX" from each title;
		/// BeginUpdate and EndUpdate in try/finally stop a redraw per item and always unlock the
		/// list.
		/// </summary>
		private void updateWindowsMenu() {
			if (this.bliWindows == null)
				return;
			this.bliWindows.BeginUpdate();
			try {
				this.bliWindows.Strings.Clear();
				foreach (Form form in IMApplicationContext.Forms) {
					this.bliWindows.Strings.Add(form.Text.Replace(" - iMeetingX", ""));
				}
			}
			finally {
				this.bliWindows.EndUpdate();
			}
		}

		/// <summary>
		/// Runs before a project undoes a step: it brings that project's tab forward and, if the
		/// undo carries an IMUndoDisplayConfig, switches to the view the change was made in, so the
		/// user sees what is undone.
		/// </summary>
		private void onProjectBeforeUndo(object sender, IMUndoEventArgs e) {
			if (e.Project != this.CurrentProject) {
				int index = _projects.IndexOf(e.Project as IMProject);
				if (index >= 0)
					this.tcFiles.SelectedTabPageIndex = index;
			}
			if (e.UserInfo != null) {
				Gui.Helpers.IMUndoDisplayConfig displayConfig = e.UserInfo as Gui.Helpers.IMUndoDisplayConfig;
				if (displayConfig.CurrentViewIndex != this.CurrentViewIndex)
					this.showView(displayConfig.CurrentViewIndex);
			}
		}

		/// <summary>
		/// Shows a wait form while the new window is created and given the project; the finally
		/// block closes it even if loading throws.
		/// </summary>
		public void OpenProjectInNewWindow(IMProject project) {
			this.splashScreenManager1.ShowWaitForm();
			this.splashScreenManager1.SetWaitFormDescription(Utils.LocalizedString("Loading", Utils.ITStandardStringTable));
			this.Refresh();

			try {
				FormMain form = new FormMain();
				form.Show();
				form.OpenProject(project);
			}
			finally {
				this.splashScreenManager1.CloseWaitForm();
				this.Refresh();
			}
		}

		/// <summary>
		/// Subscribes this form to the project's property and undo events before placing the
		/// project in a tab.
		/// </summary>
		public void OpenProject(IMProject project) {
			project.ProjectPropsDidChanged += new IMEventHandler(onProjectPropsDidChange);
			project.BeforeUndo += new IMUndoEventHandler(onProjectBeforeUndo);

			// Den aktuellen Tab schließen, wenn noch nicht gemacht wurde
			if (this.CurrentProject.IsModified || (this.CurrentProject.FileName != null && project.FileName != null && !this.CurrentProject.FileName.Equals(project.FileName, StringComparison.InvariantCultureIgnoreCase))) {
				// Reached when the current project is modified or both projects have file names
				// that differ, ignoring case; otherwise the new project replaces the current tab's
				// project in place, so an unmodified project without a file name is not kept
				// beside it.
				_projects.Add(project);
				this.tcFiles.TabPages.Add(project.Name);
				this.tcFiles.SelectedTabPageIndex = this.tcFiles.TabPages.Count - 1;
				this.tcFiles.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
			}
			else {
				// The tab page and its view stay; only the project at the same index changes.
				int tabIndex = this.tcFiles.SelectedTabPageIndex;
				_projects[tabIndex] = project;
			}
			this.updateProjectTitle();

			// View updaten
			if (this.CurrentViewIndex == project.DisplayConfig.CurrentViewIndex) {
				// When the view the project was last in is already shown, it only needs the new
				// project; otherwise showView swaps the view and assigns the project itself.
				this.CurrentView.Project = project;
			}
			else {
				this.showView(project.DisplayConfig.CurrentViewIndex);
			}
		}

		/// <summary>
		/// Compares file names ignoring case; projects that were never saved have no file name and
		/// never match.
		/// </summary>
		public bool HasFileOpen(string path) {
			foreach (IMProject project in _projects) {
				if (project.FileName != null && project.FileName.Equals(path, StringComparison.InvariantCultureIgnoreCase))
					return true;
			}
			return false;
		}

		/// <summary>
		/// First looks for the path among this window's projects and, on a match, only selects its
		/// tab; index counts up in step with the tab pages.
		/// </summary>
		public void OpenFile(string path) {
			int index = 0;
			foreach (IMProject project in _projects) {
				if (project.FileName != null && project.FileName.Equals(path, StringComparison.InvariantCultureIgnoreCase)) {
					this.tcFiles.SelectedTabPageIndex = index;
					return;
				}
				index++;
			}

			// License files go to assignLicense whatever _needNewWindow holds; the extension is
			// lower-cased first, so ".iMeetingXLicense" matches too.
			if (System.IO.Path.GetExtension(path).ToLower() == ".imeetingxlicense") {
				this.assignLicense(path);
			}
			else if (_needNewWindow) {
				// The open-in-new-window command sets the flag, and it is cleared here before use,
				// so only one open goes to a new window; the new form runs OpenFile itself with
				// its own flag false.
				_needNewWindow = false;
				this.splashScreenManager1.ShowWaitForm();
				this.splashScreenManager1.SetWaitFormDescription(Utils.LocalizedString("Loading", Utils.ITStandardStringTable));
				this.Refresh();

				try {
					FormMain form = new FormMain();
					form.Show();
					form.OpenFile(path);
				}
				finally {
					this.splashScreenManager1.CloseWaitForm();
					this.Refresh();
				}
			}
			else {
				// Loading into this window first restores and raises it, so the wait form and any
				// error box appear over it.
				if (this.WindowState == FormWindowState.Minimized)
					this.WindowState = FormWindowState.Normal;
				this.BringToFront();
				this.splashScreenManager1.ShowWaitForm();
				this.splashScreenManager1.SetWaitFormDescription(Utils.LocalizedString("Loading", Utils.ITStandardStringTable));
				this.Refresh();

				try {
					IMProject project = new IMProject();
					string errorMsg = "";
					// LoadFromFile reports failure through its return value and errorMsg; handlers
					// are attached only to a project that loaded.
					if (project.LoadFromFile(path, out errorMsg)) {
						project.ProjectPropsDidChanged += new IMEventHandler(onProjectPropsDidChange);
						project.BeforeUndo += new IMUndoEventHandler(onProjectBeforeUndo);

						// Den aktuellen Tab schließen, wenn noch nicht gemacht wurde
						if (this.CurrentProject.IsModified || (this.CurrentProject.FileName != null && !this.CurrentProject.FileName.Equals(path, StringComparison.InvariantCultureIgnoreCase))) {
							// Same placement rule as in OpenProject, here checked against the
							// requested path.
							_projects.Add(project);
							this.tcFiles.TabPages.Add(project.Name);
							this.tcFiles.SelectedTabPageIndex = this.tcFiles.TabPages.Count - 1;
							this.tcFiles.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
						}
						else {
							int tabIndex = this.tcFiles.SelectedTabPageIndex;
							_projects[tabIndex] = project;
						}
						this.updateProjectTitle();

						// View updaten
						if (this.CurrentViewIndex == project.DisplayConfig.CurrentViewIndex) {
							this.CurrentView.Project = project;
						}
						else {
							this.showView(project.DisplayConfig.CurrentViewIndex);
						}

						// Only a successful load enters the recent-file list.
						this.addRecentFile(path);
					}
					else {
						// The wait form is closed before the error box so the box is not hidden
						// behind it; the finally block checks IsSplashFormVisible so the wait form
						// is not closed twice.
						this.splashScreenManager1.CloseWaitForm();
						this.ShowError(errorMsg);
					}
				}
				finally {
					if (this.splashScreenManager1.IsSplashFormVisible)
						this.splashScreenManager1.CloseWaitForm();
					this.Refresh();
				}
			}
		}

		/// <summary>
		/// A project without a file name or without the .imxd extension goes through SaveAs, so a
		/// project loaded from another format is never written back under its old name.
		/// </summary>
		public bool Save(IMProject project) {
			if (String.IsNullOrEmpty(project.FileName) || System.IO.Path.GetExtension(project.FileName).ToLower() != ".imxd")
				return this.SaveAs(project);
			bool forceSave = false;

			// Test, ob Projekt zwischenzeitlich von einem anderen Programm geändert wurde
			System.IO.FileInfo fileInfoFile = new System.IO.FileInfo(project.FileName);
			if (project.LastWriteTime.HasValue) {
				if (project.LastWriteTime.HasValue) {
					// If the file on disk is newer than the time the project last recorded, it
					// changed since: Yes overwrites it with forceSave, No offers Save As instead,
					// Cancel stops.
					if (project.LastWriteTime.Value < fileInfoFile.LastWriteTime) {
						// The localized text uses "%@" placeholders and "\n" breaks, converted
						// here for String.Format and Windows line endings.
						string msg = String.Format(Utils.LocalizedString("IMExternalChangeWarning", Utils.ITStandardStringTable).Replace("%@", "{0}").Replace("\n", Environment.NewLine), project.Name);
						string title = "iMeetingX";
						DevExpress.XtraEditors.XtraMessageBox.SmartTextWrap = true;
						DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show(this, msg, title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
						switch (result) {
							case DialogResult.Yes:
								forceSave = true;
								break;
							case DialogResult.No:
								return this.SaveAs(project);
							case DialogResult.Cancel:
								return false;
						}
					}
				}
			}

			string errorMsg = "";
			// EndEditing commits any open edit in the view so it is part of what gets saved.
			this.CurrentView.EndEditing();
			this.splashScreenManager1.ShowWaitForm();
			this.splashScreenManager1.SetWaitFormDescription(Utils.LocalizedString("Saving", Utils.ITStandardStringTable));
			// forceSave is true only after the user confirmed overwriting a file that changed on
			// disk.
			if (project.SaveToFile(project.FileName, IMFileFormat.OLE, forceSave, out errorMsg)) {
				this.splashScreenManager1.CloseWaitForm();
				this.updateProjectTitle();
				return true;
			}
			this.splashScreenManager1.CloseWaitForm();
			this.ShowError(errorMsg);
			return false;
		}

		/// <summary>
		/// The suggested name keeps the current file's base name with .imxd, or uses the project
		/// name for an unsaved project; MakeValidFilename is applied to either.
		/// </summary>
		public bool SaveAs(IMProject project) {
			this.saveFileDialog1.Filter = Utils.LocalizedString("IMProject", "InfoPlist") + "|*.imxd";
			if (!String.IsNullOrEmpty(project.FileName))
				this.saveFileDialog1.FileName = Utils.MakeValidFilename(System.IO.Path.GetFileNameWithoutExtension(project.FileName) + ".imxd");
			else
				this.saveFileDialog1.FileName = Utils.MakeValidFilename(project.Name + ".imxd");
			using (new DialogCenteringService(this)) { // to center on parent
				if (DialogResult.OK == this.saveFileDialog1.ShowDialog(this)) {
					string errorMsg = "";
					string path = this.saveFileDialog1.FileName;
					this.CurrentView.EndEditing();
					this.splashScreenManager1.ShowWaitForm();
					this.splashScreenManager1.SetWaitFormDescription(Utils.LocalizedString("Saving", Utils.ITStandardStringTable));
					// Save As always passes true for the force flag, and FileName is set only
					// after a successful write, so a failed save keeps the old path.
					if (project.SaveToFile(path, IMFileFormat.OLE, true, out errorMsg)) {
						this.splashScreenManager1.CloseWaitForm();
						project.FileName = path;
						this.updateProjectTitle();
						return true;
					}
					this.splashScreenManager1.CloseWaitForm();
					this.ShowError(errorMsg);
				}
			}
			return false;
		}

		/// <summary>
		/// Asks only about a modified project: Cancel refuses the close, Yes saves first, No closes
		/// without saving.
		/// </summary>
		private bool canCloseCurrentTab() {
			int tabIndex = this.tcFiles.SelectedTabPageIndex;
			IMProject project = _projects[tabIndex];

			// Wenn geändert, dann Abfrage an den Benutzer, ob gespeichert werden soll
			if (project.IsModified) {
				string msg = String.Format(Utils.LocalizedString("IMSaveWarning", Utils.ITStandardStringTable).Replace("%@", "{0}"), project.Name);
				string title = "iMeetingX";
				DevExpress.XtraEditors.XtraMessageBox.SmartTextWrap = true;
				DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show(this, msg, title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
				if (result == DialogResult.Cancel)
					return false;
				if (result == DialogResult.Yes && !this.Save(project))
					return false;
			}
			return true;
		}

		/// <summary>
		/// Asks in list order, one box per modified project; the first Cancel refuses the close and
		/// leaves later projects unasked. The prompt text is localized once, outside the loop.
		/// </summary>
		public bool CanCloseWindow() {
			string desiredMsg = Utils.LocalizedString("IMSaveWarning", Utils.ITStandardStringTable).Replace("%@", "{0}");
			foreach (IMProject project in _projects) {
				// Wenn geändert, dann Abfrage an den Benutzer, ob gespeichert werden soll
				if (project.IsModified) {
					string msg = String.Format(desiredMsg, project.Name);
					string title = "iMeetingX";
					DevExpress.XtraEditors.XtraMessageBox.SmartTextWrap = true;
					DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show(this, msg, title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
					if (result == DialogResult.Cancel)
						return false;
					if (result == DialogResult.Yes && !this.Save(project))
						return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Puts the localized error caption and a blank line before the message.
		/// </summary>
		public void ShowError(string errorMsg) {
			string message = Utils.LocalizedString("IMErrorCaption", Utils.ITStandardStringTable) + Environment.NewLine + Environment.NewLine + errorMsg;
			DevExpress.XtraEditors.XtraMessageBox.SmartTextWrap = true;
			DevExpress.XtraEditors.XtraMessageBox.Show(this, message, "iMeetingX", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		public void ShowDemoWarning() {
			string message = Utils.LocalizedString("IMLicenseWarningMsg", Utils.ITStandardStringTable);
			DevExpress.XtraEditors.XtraMessageBox.SmartTextWrap = true;
			DevExpress.XtraEditors.XtraMessageBox.Show(this, message, "iMeetingX", MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		/// <summary>
		/// Does nothing when the requested view is already shown. Only indexes 0 to 3 are handled;
		/// any other index leaves viewToShow null and changes nothing.
		/// </summary>
		private void showView(int viewIndex) {
			if (this.CurrentViewIndex == viewIndex)
				return;
			int tabIndex = this.tcFiles.SelectedTabPageIndex;
			XtraTabPage tab = this.tcFiles.TabPages[tabIndex];
			UCBase viewToHide = tab.Controls.Count > 0 ? tab.Controls[0] as UCBase : null;
			IMProject project = _projects.Count > 0 ? _projects[tabIndex] : null;
			UCBase viewToShow = null;
			switch (viewIndex) {
				case 0:
					viewToShow = _views[0];
					this.bciInitiate.Checked = true;
					break;
				case 1:
					viewToShow = _views[1];
					this.bciPlan.Checked = true;
					break;
				case 2:
					viewToShow = _views[2];
					this.bciPerform.Checked = true;
					break;
				case 3:
					viewToShow = _views[3];
					this.bciArchive.Checked = true;
					break;
			}
			if (viewToShow != null) {
				// The hide callbacks bracket the removal, so the old view is told before and after
				// it leaves the tab. Focus held inside the old view moves to the tabs first: Mono
				// leaves it on the removed control, where no shortcut reaches this form.
				if (viewToHide != null) {
					viewToHide.WillHide(this);
					if (viewToHide.ContainsFocus)
						this.tcFiles.Focus();
					tab.Controls.Remove(viewToHide);
					viewToHide.DidHide(this);
					viewToHide = null;
				}
				// The controls in _views are shared across tabs, so each show sets the owner and
				// the size anew; sizing to the tab and anchoring all four sides makes the view
				// follow later resizes.
				viewToShow.MainForm = this;
				viewToShow.WillShow(this);
				viewToShow.Top = 0;
				viewToShow.Left = 0;
				viewToShow.Width = tab.Size.Width;
				viewToShow.Height = tab.Size.Height;
				viewToShow.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
				tab.Controls.Add(viewToShow);
				viewToShow.DidShow(this);
				// The project is assigned after DidShow, and the chosen index is written to its
				// DisplayConfig, which tab switches and later opens read back.
				viewToShow.Project = project;
				project.DisplayConfig.CurrentViewIndex = viewIndex;
			}
		}

		/// <summary>
		/// Stores the backstage tab to open, defaulting to Info, then opens the application button
		/// content; _tabToSelect is only stored here.
		/// </summary>
		public void ShowBackstageView(BackstageViewTabItem tabToSelect) {
			_tabToSelect = tabToSelect;
			if (_tabToSelect == null)
				_tabToSelect = this.bvtiInfo;
			this.ribbonControl1.Focus();
			this.ribbonControl1.ShowApplicationButtonContentControl();
		}

		public void ShowPrintPreview() {
			this.ShowBackstageView(this.bvtiPrint);
		}

		/// <summary>
		/// Opens the documents backstage page for the report's print info; nothing happens when the
		/// project has none for the key.
		/// </summary>
		public void EditReport(string key) {
			IMPrintInfo printInfo = this.CurrentProject.PrintInfoForReport(key);
			if (printInfo != null) {
				this.ucDocuments1.CurrentPrintInfo = printInfo;
				this.ShowBackstageView(this.bvtiDocuments);
			}
		}
		#endregion

		#region Menu / Toolbar Handling
		/// <summary>
		/// A new project gets its own tab and starts in the view its DisplayConfig names.
		/// </summary>
		private void bbiNewProject_ItemClick(object sender, ItemClickEventArgs e) {
			IMProject project = new IMProject();
			_projects.Add(project);
			project.ProjectPropsDidChanged += new IMEventHandler(onProjectPropsDidChange);
			this.tcFiles.TabPages.Add(project.Name);
			this.tcFiles.SelectedTabPageIndex = this.tcFiles.TabPages.Count - 1;
			this.tcFiles.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
			this.updateProjectTitle();
			this.showView(project.DisplayConfig.CurrentViewIndex);
		}

		/// <summary>
		/// Opens an empty main window; the wait form covers the window's creation.
		/// </summary>
		private void bbiNewProjectInNewWindow_ItemClick(object sender, ItemClickEventArgs e) {
			this.splashScreenManager1.ShowWaitForm();
			this.splashScreenManager1.SetWaitFormDescription(Utils.LocalizedString("Loading", Utils.ITStandardStringTable));
			this.Refresh();

			try {
				FormMain form = new FormMain();
				form.Show();
			}
			finally {
				this.splashScreenManager1.CloseWaitForm();
				this.Refresh();
			}
		}

		/// <summary>
		/// Both open commands show the same backstage page and differ only in _needNewWindow, which
		/// OpenFile reads once a file is chosen.
		/// </summary>
		private void bbiOpenFile_ItemClick(object sender, ItemClickEventArgs e) {
			_needNewWindow = false;
			ShowBackstageView(this.bvtiOpen);
		}

		private void bbiOpenFileInNewWindow_ItemClick(object sender, ItemClickEventArgs e) {
			_needNewWindow = true;
			ShowBackstageView(this.bvtiOpen);
		}

		private void bbiSave_ItemClick(object sender, ItemClickEventArgs e) {
			this.Save(this.CurrentProject);
		}

		/// <summary>
		/// CanUndo and CanRedo are checked again because the button state is refreshed only on
		/// idle.
		/// </summary>
		private void bbiUndo_ItemClick(object sender, ItemClickEventArgs e) {
			IMProject project = this.CurrentProject;
			if (project != null && project.UndoManager.CanUndo)
				project.UndoManager.Undo();
		}

		private void bbiRedo_ItemClick(object sender, ItemClickEventArgs e) {
			IMProject project = this.CurrentProject;
			if (project != null && project.UndoManager.CanRedo)
				project.UndoManager.Redo();
		}

		private void bbiCut_ItemClick(object sender, ItemClickEventArgs e) {
			UCBase view = this.CurrentView;
			if (view != null)
				view.Cut();
		}

		private void bbiCopy_ItemClick(object sender, ItemClickEventArgs e) {
			UCBase view = this.CurrentView;
			if (view != null)
				view.Copy();
		}

		private void bbiPaste_ItemClick(object sender, ItemClickEventArgs e) {
			UCBase view = this.CurrentView;
			if (view != null)
				view.Paste();
		}

		private void bbiDelete_ItemClick(object sender, ItemClickEventArgs e) {
			UCBase view = this.CurrentView;
			if (view != null)
				view.Delete();
		}

		/// <summary>
		/// The ribbon view buttons carry 1-based tags, so a Tag of 2 shows view index 1, the plan
		/// view.
		/// </summary>
		private void bciView_ItemClick(object sender, ItemClickEventArgs e) {
			this.showView(((int)e.Item.Tag) - 1);
		}

		/// <summary>
		/// Before the selection moves, the old tab's view is detached with the hide callbacks, so
		/// the shared control is free to be added to the new tab in SelectedPageChanged.
		/// </summary>
		private void tcFiles_SelectedPageChanging(object sender, TabPageChangingEventArgs e) {
			XtraTabPage tab = e.PrevPage;
			UCBase viewToHide = tab.Controls.Count > 0 ? tab.Controls[0] as UCBase : null;
			if (viewToHide != null) {
				viewToHide.WillHide(this);
				tab.Controls.Remove(viewToHide);
				viewToHide.DidHide(this);
				viewToHide = null;
			}
		}

		/// <summary>
		/// Shows again the view last used on the newly selected project, read from its
		/// DisplayConfig.
		/// </summary>
		private void tcFiles_SelectedPageChanged(object sender, TabPageChangedEventArgs e) {
			this.showView(this.CurrentProject.DisplayConfig.CurrentViewIndex);
			this.updateProjectTitle();
		}

		/// <summary>
		/// The last tab can never be closed. The tab page and the project are removed at the same
		/// index so both lists stay in step, and DoCleanup runs on the project before it leaves the
		/// list.
		/// </summary>
		private void tcFiles_CloseButtonClick(object sender, EventArgs e) {
			if (this.tcFiles.TabPages.Count > 1 && this.canCloseCurrentTab()) {
				int tabIndex = this.tcFiles.SelectedTabPageIndex;
				_projects[tabIndex].DoCleanup();
				_projects.RemoveAt(tabIndex);
				this.tcFiles.TabPages.RemoveAt(tabIndex);
				// The tab header shows only while more than one tab is open.
				this.tcFiles.ShowTabHeader = this.tcFiles.TabPages.Count > 1 ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
				if (_projects.Count > 0) {
					// Selects the tab before the closed one, or the first tab when index 0 was
					// closed; closing tab 2 of 3 selects tab 1.
					tabIndex--;
					if (tabIndex < 0)
						tabIndex = 0;
					this.tcFiles.SelectedTabPageIndex = tabIndex;
					this.updateProjectTitle();
					this.showView(this.CurrentProject.DisplayConfig.CurrentViewIndex);
				}
			}
		}

		/// <summary>
		/// List entries are in IMApplicationContext.Forms order, so the clicked index activates
		/// that window.
		/// </summary>
		private void bliWindows_ListItemClick(object sender, ListItemClickEventArgs e) {
			IMApplicationContext.Forms[e.Index].Activate();
		}

		/// <summary>
		/// With a single window there is nothing to collect. The cast takes every form in
		/// IMApplicationContext.Forms to be a FormMain.
		/// </summary>
		private void bbiCollectWindows_ItemClick(object sender, ItemClickEventArgs e) {
			if (IMApplicationContext.Forms.Count == 1)
				return;

			// The other windows are gathered into a separate list first, so no window is closed
			// while IMApplicationContext.Forms is being enumerated.
			List<FormMain> windowsToClose = new List<FormMain>();
			foreach (Form form in IMApplicationContext.Forms) {
				FormMain mainForm = (FormMain)form;
				if (mainForm != this)
					windowsToClose.Add(mainForm);
			}
			foreach (FormMain form in windowsToClose) {
				// The closed window's view and the window itself let go of the projects, so that only
				// this window answers their changes and undos.
				form.CurrentView.WillHide(form);
				form.CurrentView.DidHide(form);
				foreach (IMProject project in form.Projects) {
					// Each moved project is appended here as a new tab page, keeping _projects and
					// the tabs in step.
					_projects.Add(project);
					project.ProjectPropsDidChanged -= new IMEventHandler(form.onProjectPropsDidChange);
					project.BeforeUndo -= new IMUndoEventHandler(form.onProjectBeforeUndo);
					project.ProjectPropsDidChanged += new IMEventHandler(onProjectPropsDidChange);
					project.BeforeUndo += new IMUndoEventHandler(onProjectBeforeUndo);
					this.tcFiles.TabPages.Add(project.Name);
					form.ForceClose();
				}
			}

			this.tcFiles.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
		}

		/// <summary>
		/// Stores the current project's layout as the saved workspace.
		/// </summary>
		private void bbiSaveWorkspace_ItemClick(object sender, ItemClickEventArgs e) {
			this.CurrentProject.DisplayConfig.SaveToRegistry();
		}

		/// <summary>
		/// Writes fixed default layout values for all four views into the current project's
		/// DisplayConfig, stores them, shows the initiate view and lets it apply the layout.
		/// </summary>
		private void bbiResetWorkspace_ItemClick(object sender, ItemClickEventArgs e) {
			IMDisplayConfig config = this.CurrentProject.DisplayConfig;

			config.RibbonExpanded = true;
			config.CurrentViewIndex = 0;
			config.ConfigInitiate.ProjectPropsExpanded = true;
			config.ConfigInitiate.ParticipantsExpanded = true;
			config.ConfigInitiate.MeetingTypesExpanded = true;
			config.ConfigInitiate.GroupPanelWidth = 140;
			config.ConfigInitiate.ParticipantsPanelWidth = 150;
			config.ConfigInitiate.AttachmentListShowsDetails = false;
			config.ConfigPlan.LeftPanelVisible = true;
			config.ConfigPlan.LeftPanelWidth = 230;
			config.ConfigPlan.MeetingPanelHeight = 283;
			config.ConfigPerform.LeftPanelVisible = true;
			config.ConfigPerform.LeftPanelWidth = 230;
			config.ConfigPerform.RightPanelVisible = false;
			config.ConfigPerform.RightPanelWidth = 250;
			config.ConfigPerform.FilterPanelHeight = 283;
			config.ConfigPerform.InspectorSectionTitleExpanded = true;
			config.ConfigPerform.InspectorSectionDescriptionExpanded = true;
			config.ConfigPerform.InspectorSectionInformationExpanded = true;
			config.ConfigPerform.InspectorSectionMeetingsExpanded = true;
			config.ConfigPerform.InspectorSectionAttachmentsExpanded = true;
			config.ConfigPerform.EntriesSortKey = "uid";
			config.ConfigPerform.EntriesSortAscending = true;
			config.ConfigPerform.EntriesShowWholeTitle = true;
			config.ConfigPerform.EntriesShowMeetings = true;
			config.ConfigPerform.EntriesShowDescription = true;
			config.ConfigPerform.EntriesGroupByDate = false;
			config.ConfigPerform.EntriesMaxMeetings = 99;
			config.ConfigPerform.EntriesMaxDescriptionLines = 3;
			config.ConfigArchive.LeftPanelVisible = true;
			config.ConfigArchive.LeftPanelWidth = 230;

			// The defaults are saved before showView(0), and UpdateDisplayConfig runs afterwards
			// so the view that is now shown picks up the reset values.
			config.SaveToRegistry();
			this.showView(0);
			this.CurrentView.UpdateDisplayConfig();
		}

		/// <summary>
		/// A lone tab stays in this window. The project is handed to a new window first; only then
		/// are its tab page and list entry removed here at the same index.
		/// </summary>
		private void bbiOpenTabInNewWindow_ItemClick(object sender, ItemClickEventArgs e) {
			if (this.tcFiles.TabPages.Count == 1)
				return;
			this.OpenProjectInNewWindow(this.CurrentProject);

			int tabIndex = this.tcFiles.SelectedTabPageIndex;
			_projects.RemoveAt(tabIndex);
			this.tcFiles.TabPages.RemoveAt(tabIndex);
			this.tcFiles.ShowTabHeader = this.tcFiles.TabPages.Count > 1 ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
			if (_projects.Count > 0) {
				this.updateProjectTitle();
				this.showView(this.CurrentProject.DisplayConfig.CurrentViewIndex);
			}
		}

		private void ribbonControl1_ApplicationButtonClick(object sender, EventArgs e) {
		}

		private void bvtiOpen_ItemPressed(object sender, BackstageViewItemEventArgs e) {
		}

		private void bvtiPrint_ItemPressed(object sender, BackstageViewItemEventArgs e) {
		}

		private void bvtiDocuments_ItemPressed(object sender, BackstageViewItemEventArgs e) {
		}
		#endregion
	}
}
