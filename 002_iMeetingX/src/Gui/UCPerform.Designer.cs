namespace iMeetingX.Gui {
    public partial class UCPerform : UCBase {
        #region BarManager components

        void InitializeComponentPart2() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCPerform));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            this.BarEntryCommands.OptionsBar.DisableClose = true;
            this.BarEntryCommands.OptionsBar.DisableCustomization = true;
            this.BarEntryCommands.OptionsBar.DrawBorder = false;
            this.BarEntryCommands.OptionsBar.DrawDragBorder = false;
            this.BarEntryCommands.StandaloneBarDockControl = this.standaloneBarDockControl1;
            this.BarEntryCommands.Text = "EntryCommands";

            // bbiEntryAdd
            //
            this.bbiEntryAdd.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.bbiEntryAdd.Caption = "Add  Entry";
            this.bbiEntryAdd.DropDownControl = this.pmAddEntry;
            this.bbiEntryAdd.Id = 37;
            this.bbiEntryAdd.ImageOptions.Image = global::iMeetingX.Properties.Resources.Add_thin_10x_16x;
            this.bbiEntryAdd.Name = "bbiEntryAdd";
            this.bbiEntryAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiEntryAdd_ItemClick);

            // pmAddEntry
            //
            this.pmAddEntry.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiEntryAddActivity),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiEntryAddDecision),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiEntryAddNote),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiEntryAddRequirement)});
            this.pmAddEntry.Manager = this.barManager1;
            this.pmAddEntry.Name = "pmAddEntry";

            // bbiEntryAddActivity
            //
            this.bbiEntryAddActivity.Caption = "Add Activity";
            this.bbiEntryAddActivity.Id = 57;
            this.bbiEntryAddActivity.ImageOptions.Image = global::iMeetingX.Properties.Resources.IMMeetingTypeIssue;
            this.bbiEntryAddActivity.Name = "bbiEntryAddActivity";
            this.bbiEntryAddActivity.Tag = "0";
            this.bbiEntryAddActivity.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAddEntry_Clicked);

            // bbiEntryAddDecision
            //
            this.bbiEntryAddDecision.Caption = "Add Decision";
            this.bbiEntryAddDecision.Id = 58;
            this.bbiEntryAddDecision.ImageOptions.Image = global::iMeetingX.Properties.Resources.IMMeetingTypeDecision;
            this.bbiEntryAddDecision.Name = "bbiEntryAddDecision";
            this.bbiEntryAddDecision.Tag = "1";
            this.bbiEntryAddDecision.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAddEntry_Clicked);

            // bbiEntryAddNote
            //
            this.bbiEntryAddNote.Caption = "Add Note";
            this.bbiEntryAddNote.Id = 59;
            this.bbiEntryAddNote.ImageOptions.Image = global::iMeetingX.Properties.Resources.IMMeetingTypeNote;
            this.bbiEntryAddNote.Name = "bbiEntryAddNote";
            this.bbiEntryAddNote.Tag = "2";
            this.bbiEntryAddNote.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAddEntry_Clicked);

            // bbiEntryAddRequirement
            //
            this.bbiEntryAddRequirement.Caption = "Add Requirement";
            this.bbiEntryAddRequirement.Id = 80;
            this.bbiEntryAddRequirement.ImageOptions.Image = global::iMeetingX.Properties.Resources.IMMeetingTypeRequirement;
            this.bbiEntryAddRequirement.Name = "bbiEntryAddRequirement";
            this.bbiEntryAddRequirement.Tag = 3;
            this.bbiEntryAddRequirement.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAddEntry_Clicked);

            // bbiEntryDelete
            //
            this.bbiEntryDelete.Caption = "Delete Entry";
            this.bbiEntryDelete.Id = 38;
            this.bbiEntryDelete.ImageOptions.Image = global::iMeetingX.Properties.Resources.Remove_thin_10x_16x;
            this.bbiEntryDelete.Name = "bbiEntryDelete";
            this.bbiEntryDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiEntryDelete_ItemClick);

            // bbiEntriesRefresh
            //
            this.bbiEntriesRefresh.Caption = "RefreshEntries";
            this.bbiEntriesRefresh.Id = 85;
            this.bbiEntriesRefresh.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("bbiEntriesRefresh.ImageOptions.Image")));
            this.bbiEntriesRefresh.ImageOptions.LargeImage = ((global::System.Drawing.Image)(resources.GetObject("bbiEntriesRefresh.ImageOptions.LargeImage")));
            this.bbiEntriesRefresh.Name = "bbiEntriesRefresh";
            this.bbiEntriesRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiEntriesRefresh_ItemClick);

            // bbiEntryOptions
            //
            this.bbiEntryOptions.ActAsDropDown = true;
            this.bbiEntryOptions.AllowDrawArrow = false;
            this.bbiEntryOptions.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.bbiEntryOptions.Caption = "EntryOptions";
            this.bbiEntryOptions.DropDownControl = this.pmEntries;
            this.bbiEntryOptions.Id = 39;
            this.bbiEntryOptions.ImageOptions.Image = global::iMeetingX.Properties.Resources.Ellipsis_16x;
            this.bbiEntryOptions.Name = "bbiEntryOptions";

            // pmEntries
            //
            this.pmEntries.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(this.bbiEntryAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiEntryDuplicate),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiEntryDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiEntriesRefresh, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiEntrySendEntries),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiEntryPrintEntries),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiEntriesExport),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiEntryShowLog, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiEntryClearChangeLog),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiEntryType, true),

            new DevExpress.XtraBars.LinkPersistInfo(this.bsiEntryState),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiEntryPriority),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiEntryFollowUp),

            new DevExpress.XtraBars.LinkPersistInfo(this.bbiEntriesAppearence, true) });

            this.pmEntries.Manager = this.barManager1;
            this.pmEntries.Name = "pmEntries";

            // bbiEntryDuplicate
            //
            this.bbiEntryDuplicate.Caption = "DuplicateEntry";
            this.bbiEntryDuplicate.Id = 65;
            this.bbiEntryDuplicate.Name = "bbiEntryDuplicate";
            this.bbiEntryDuplicate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiDuplicateEntry_ItemClick);

            // bbiEntrySendEntries
            //
            this.bbiEntrySendEntries.Caption = "SendEntries";
            this.bbiEntrySendEntries.Id = 90;
            this.bbiEntrySendEntries.ImageOptions.Image = global::iMeetingX.Properties.Resources.Send16;
            this.bbiEntrySendEntries.ImageOptions.LargeImage = global::iMeetingX.Properties.Resources.Send32;
            this.bbiEntrySendEntries.Name = "bbiEntrySendEntries";
            this.bbiEntrySendEntries.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.bbiEntrySendEntries.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiEntrySendEntries_ItemClick);

            // bbiEntryPrintEntries
            //
            this.bbiEntryPrintEntries.Caption = "PrintEntries";
            this.bbiEntryPrintEntries.Id = 71;
            this.bbiEntryPrintEntries.ImageOptions.Image = global::iMeetingX.Properties.Resources.Print16;
            this.bbiEntryPrintEntries.Name = "bbiEntryPrintEntries";
            this.bbiEntryPrintEntries.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiEntryPrintEntries_ItemClick);

            // bbiEntriesExport
            //
            this.bbiEntriesExport.Caption = "Export Entries";
            this.bbiEntriesExport.Id = 83;
            this.bbiEntriesExport.ImageOptions.Image = global::iMeetingX.Properties.Resources.Save16;
            this.bbiEntriesExport.Name = "bbiEntriesExport";
            this.bbiEntriesExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiEntriesExport_ItemClick);

            // bbiEntryShowLog
            //
            this.bbiEntryShowLog.Caption = "Show Change-Log";
            this.bbiEntryShowLog.Id = 81;
            this.bbiEntryShowLog.Name = "bbiEntryShowLog";
            this.bbiEntryShowLog.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiEntryShowLog_ItemClick);

            // bbiEntryClearChangeLog
            //
            this.bbiEntryClearChangeLog.Caption = "Clear Change-Log";
            this.bbiEntryClearChangeLog.Id = 82;
            this.bbiEntryClearChangeLog.Name = "bbiEntryClearChangeLog";
            this.bbiEntryClearChangeLog.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiEntryClearChangeLog_ItemClick);

            // bsiEntryType
            //
            this.bsiEntryType.Caption = "EntryType";
            this.bsiEntryType.Id = 44;
            this.bsiEntryType.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiEntryTypeActionItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiEntryTypeDecision),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiEntryTypeNote),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiEntryTypeRequirement)});
            this.bsiEntryType.Name = "bsiEntryType";

            // bbiEntryTypeActionItem
            //
            this.bbiEntryTypeActionItem.Caption = "EntryTypeActionItem";
            this.bbiEntryTypeActionItem.Id = 47;
            this.bbiEntryTypeActionItem.ImageOptions.Image = global::iMeetingX.Properties.Resources.IMMeetingTypeIssue;
            this.bbiEntryTypeActionItem.Name = "bbiEntryTypeActionItem";
            this.bbiEntryTypeActionItem.Tag = "0";
            this.bbiEntryTypeActionItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiEntryType_Clicked);

            // bbiEntryTypeDecision
            //
            this.bbiEntryTypeDecision.Caption = "EntryTypeDecision";
            this.bbiEntryTypeDecision.Id = 48;
            this.bbiEntryTypeDecision.ImageOptions.Image = global::iMeetingX.Properties.Resources.IMMeetingTypeDecision;
            this.bbiEntryTypeDecision.Name = "bbiEntryTypeDecision";
            this.bbiEntryTypeDecision.Tag = "1";
            this.bbiEntryTypeDecision.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiEntryType_Clicked);

            // bbiEntryTypeNote
            //
            this.bbiEntryTypeNote.Caption = "EntryTypeNote";
            this.bbiEntryTypeNote.Id = 49;
            this.bbiEntryTypeNote.ImageOptions.Image = global::iMeetingX.Properties.Resources.IMMeetingTypeNote;
            this.bbiEntryTypeNote.Name = "bbiEntryTypeNote";
            this.bbiEntryTypeNote.Tag = "2";
            this.bbiEntryTypeNote.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiEntryType_Clicked);

            // bbiEntryTypeRequirement
            //
            this.bbiEntryTypeRequirement.Caption = "EntryTypeRequirement";
            this.bbiEntryTypeRequirement.Id = 72;
            this.bbiEntryTypeRequirement.ImageOptions.Image = global::iMeetingX.Properties.Resources.IMMeetingTypeRequirement;
            this.bbiEntryTypeRequirement.Name = "bbiEntryTypeRequirement";
            this.bbiEntryTypeRequirement.Tag = 3;
            this.bbiEntryTypeRequirement.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiEntryType_Clicked);

            // bsiEntryState
            //
            this.bsiEntryState.Caption = "EntryState";
            this.bsiEntryState.Id = 45;
            this.bsiEntryState.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiEntryStateWaiting),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiEntryStateOpen),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiEntryStateInProgress),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiEntryStateDone),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiEntryStateObsolete)});
            this.bsiEntryState.Name = "bsiEntryState";

            // bbiEntryStateWaiting
            //
            this.bbiEntryStateWaiting.Caption = "EntryStateWaiting";
            this.bbiEntryStateWaiting.Id = 87;
            this.bbiEntryStateWaiting.ImageOptions.Image = global::iMeetingX.Properties.Resources.IMStatusWaiting;
            this.bbiEntryStateWaiting.Name = "bbiEntryStateWaiting";
            this.bbiEntryStateWaiting.Tag = 0;
            this.bbiEntryStateWaiting.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiEntryState_Clicked);

            // bbiEntryStateOpen
            //
            this.bbiEntryStateOpen.Caption = "EntryStateOpen";
            this.bbiEntryStateOpen.Id = 50;
            this.bbiEntryStateOpen.ImageOptions.Image = global::iMeetingX.Properties.Resources.IMStatusToDo;
            this.bbiEntryStateOpen.Name = "bbiEntryStateOpen";
            this.bbiEntryStateOpen.Tag = "1";
            this.bbiEntryStateOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiEntryState_Clicked);

            // bbiEntryStateInProgress
            //
            this.bbiEntryStateInProgress.Caption = "EntryStateInProgress";
            this.bbiEntryStateInProgress.Id = 51;
            this.bbiEntryStateInProgress.ImageOptions.Image = global::iMeetingX.Properties.Resources.IMStatusInProgress;
            this.bbiEntryStateInProgress.Name = "bbiEntryStateInProgress";
            this.bbiEntryStateInProgress.Tag = "2";
            this.bbiEntryStateInProgress.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiEntryState_Clicked);

            // bbiEntryStateDone
            //
            this.bbiEntryStateDone.Caption = "EntryStateDone";
            this.bbiEntryStateDone.Id = 52;
            this.bbiEntryStateDone.ImageOptions.Image = global::iMeetingX.Properties.Resources.IMStatusDone;
            this.bbiEntryStateDone.Name = "bbiEntryStateDone";
            this.bbiEntryStateDone.Tag = "3";
            this.bbiEntryStateDone.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiEntryState_Clicked);

            // bbiEntryStateObsolete
            //
            this.bbiEntryStateObsolete.Caption = "EntryStateObsolete";
            this.bbiEntryStateObsolete.Id = 73;
            this.bbiEntryStateObsolete.ImageOptions.Image = global::iMeetingX.Properties.Resources.IMStatusObsolete;
            this.bbiEntryStateObsolete.Name = "bbiEntryStateObsolete";
            this.bbiEntryStateObsolete.Tag = 4;
            this.bbiEntryStateObsolete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiEntryState_Clicked);

            // bsiEntryPriority
            //
            this.bsiEntryPriority.Caption = "EntryPriority";
            this.bsiEntryPriority.Id = 46;
            this.bsiEntryPriority.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiEntryPriorityNone),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiEntryPriorityLow),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiEntryPriorityNormal),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiEntryPriorityHigh)});
            this.bsiEntryPriority.Name = "bsiEntryPriority";

            // bbiEntryPriorityNone
            //
            this.bbiEntryPriorityNone.Caption = "No explicit Priority";
            this.bbiEntryPriorityNone.Id = 53;
            this.bbiEntryPriorityNone.ImageOptions.Image = global::iMeetingX.Properties.Resources.flag_none;
            this.bbiEntryPriorityNone.Name = "bbiEntryPriorityNone";
            this.bbiEntryPriorityNone.Tag = "0";
            this.bbiEntryPriorityNone.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiEntryPriority_Clicked);

            // bbiEntryPriorityLow
            //
            this.bbiEntryPriorityLow.Caption = "EntryPriorityLow";
            this.bbiEntryPriorityLow.Id = 54;
            this.bbiEntryPriorityLow.ImageOptions.Image = global::iMeetingX.Properties.Resources.flag_low;
            this.bbiEntryPriorityLow.Name = "bbiEntryPriorityLow";
            this.bbiEntryPriorityLow.Tag = "1";
            this.bbiEntryPriorityLow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiEntryPriority_Clicked);

            // bbiEntryPriorityNormal
            //
            this.bbiEntryPriorityNormal.Caption = "EntryPriorityNormal";
            this.bbiEntryPriorityNormal.Id = 55;
            this.bbiEntryPriorityNormal.ImageOptions.Image = global::iMeetingX.Properties.Resources.flag_medium;
            this.bbiEntryPriorityNormal.Name = "bbiEntryPriorityNormal";
            this.bbiEntryPriorityNormal.Tag = "2";
            this.bbiEntryPriorityNormal.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiEntryPriority_Clicked);

            // bbiEntryPriorityHigh
            //
            this.bbiEntryPriorityHigh.Caption = "EntryPriorityHigh";
            this.bbiEntryPriorityHigh.Id = 56;
            this.bbiEntryPriorityHigh.ImageOptions.Image = global::iMeetingX.Properties.Resources.flag_high;
            this.bbiEntryPriorityHigh.Name = "bbiEntryPriorityHigh";
            this.bbiEntryPriorityHigh.Tag = "3";
            this.bbiEntryPriorityHigh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiEntryPriority_Clicked);

            // bsiEntryFollowUp
            //
            this.bsiEntryFollowUp.Caption = "EntryFollowUp";
            this.bsiEntryFollowUp.Id = 74;
            this.bsiEntryFollowUp.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiEntryFollowUpToday),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiEntryFollowUpTomorrow),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiEntryFollowUpThisWeek),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiEntryFollowUpNextWeek),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiEntryFollowUpNoDate)});
            this.bsiEntryFollowUp.Name = "bsiEntryFollowUp";

            // bbiEntryFollowUpToday
            //
            this.bbiEntryFollowUpToday.Caption = "EntryFollowUpToday";
            this.bbiEntryFollowUpToday.Id = 76;
            this.bbiEntryFollowUpToday.Name = "bbiEntryFollowUpToday";
            this.bbiEntryFollowUpToday.Tag = 0;
            this.bbiEntryFollowUpToday.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiFollowUp_Click);

            // bbiEntryFollowUpTomorrow
            //
            this.bbiEntryFollowUpTomorrow.Caption = "EntryFollowUpTomorrow";
            this.bbiEntryFollowUpTomorrow.Id = 75;
            this.bbiEntryFollowUpTomorrow.Name = "bbiEntryFollowUpTomorrow";
            this.bbiEntryFollowUpTomorrow.Tag = 1;
            this.bbiEntryFollowUpTomorrow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiFollowUp_Click);

            // bbiEntryFollowUpThisWeek
            //
            this.bbiEntryFollowUpThisWeek.Caption = "EntryFollowUpThisWeek";
            this.bbiEntryFollowUpThisWeek.Id = 77;
            this.bbiEntryFollowUpThisWeek.Name = "bbiEntryFollowUpThisWeek";
            this.bbiEntryFollowUpThisWeek.Tag = 2;
            this.bbiEntryFollowUpThisWeek.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiFollowUp_Click);

            // bbiEntryFollowUpNextWeek
            //
            this.bbiEntryFollowUpNextWeek.Caption = "EntryFollowUpNextWeek";
            this.bbiEntryFollowUpNextWeek.Id = 78;
            this.bbiEntryFollowUpNextWeek.Name = "bbiEntryFollowUpNextWeek";
            this.bbiEntryFollowUpNextWeek.Tag = 3;
            this.bbiEntryFollowUpNextWeek.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiFollowUp_Click);

            // bbiEntryFollowUpNoDate
            //
            this.bbiEntryFollowUpNoDate.Caption = "EntryFollowUpNoDate";
            this.bbiEntryFollowUpNoDate.Id = 79;
            this.bbiEntryFollowUpNoDate.Name = "bbiEntryFollowUpNoDate";
            this.bbiEntryFollowUpNoDate.Tag = 4;
            this.bbiEntryFollowUpNoDate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiFollowUp_Click);

            // bbiEntriesAppearence
            //
            this.bbiEntriesAppearence.Caption = "Appearence...";
            this.bbiEntriesAppearence.Id = 91;
            this.bbiEntriesAppearence.Name = "bbiEntriesAppearence";
            this.bbiEntriesAppearence.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiEntriesAppearence_ItemClick);

            // standaloneBarDockControl1
            //
            this.standaloneBarDockControl1.Appearance.BackColor = System.Drawing.Color.White;
            this.standaloneBarDockControl1.Appearance.Options.UseBackColor = true;
            this.standaloneBarDockControl1.CausesValidation = false;
            this.standaloneBarDockControl1.Location = new System.Drawing.Point(0, 2);
            this.standaloneBarDockControl1.Manager = this.barManager1;
            this.standaloneBarDockControl1.Margin = new System.Windows.Forms.Padding(0);
            this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
            this.standaloneBarDockControl1.Size = new System.Drawing.Size(272, 23);
            this.standaloneBarDockControl1.Text = "standaloneBarDockControl1";

            this.AttachmentCommands.BarName = "AttachmentCommands";
            this.AttachmentCommands.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Standalone;
            this.AttachmentCommands.DockCol = 0;
            this.AttachmentCommands.DockRow = 0;
            this.AttachmentCommands.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.AttachmentCommands.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAttachmentAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAttachmentRemove),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAttachmentOptions, true)});
            this.AttachmentCommands.OptionsBar.DisableClose = true;
            this.AttachmentCommands.OptionsBar.DisableCustomization = true;
            this.AttachmentCommands.OptionsBar.DrawBorder = false;
            this.AttachmentCommands.OptionsBar.DrawDragBorder = false;
            this.AttachmentCommands.OptionsBar.UseWholeRow = true;
            this.AttachmentCommands.StandaloneBarDockControl = this.standaloneBarDockAttachments;
            this.AttachmentCommands.Text = "AttachmentCommands";

            // bbiAttachmentAdd
            //
            this.bbiAttachmentAdd.Caption = "AttachmentAdd";
            this.bbiAttachmentAdd.Id = 92;
            this.bbiAttachmentAdd.ImageOptions.Image = global::iMeetingX.Properties.Resources.Add_thin_10x_16x;
            this.bbiAttachmentAdd.Name = "bbiAttachmentAdd";
            this.bbiAttachmentAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAttachmentAdd_ItemClick);

            // bbiAttachmentRemove
            //
            this.bbiAttachmentRemove.Caption = "AttachmentRemove";
            this.bbiAttachmentRemove.Id = 93;
            this.bbiAttachmentRemove.ImageOptions.Image = global::iMeetingX.Properties.Resources.Remove_thin_10x_16x;
            this.bbiAttachmentRemove.Name = "bbiAttachmentRemove";
            this.bbiAttachmentRemove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAttachmentRemove_ItemClick);

            // bbiAttachmentOptions
            //
            this.bbiAttachmentOptions.ActAsDropDown = true;
            this.bbiAttachmentOptions.AllowDrawArrow = false;
            this.bbiAttachmentOptions.AllowDrawArrowInMenu = false;
            this.bbiAttachmentOptions.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.bbiAttachmentOptions.Caption = "AttachmentOptions";
            this.bbiAttachmentOptions.DropDownControl = this.pmEntryAttachments;
            this.bbiAttachmentOptions.Id = 94;
            this.bbiAttachmentOptions.ImageOptions.Image = global::iMeetingX.Properties.Resources.Ellipsis_16x;
            this.bbiAttachmentOptions.Name = "bbiAttachmentOptions";

            // pmEntryAttachments
            //
            this.pmEntryAttachments.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiEntryAttachmentAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiEntryAttachmentOpen, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiEntryAttachmentSaveAs),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiEntryAttachmentProps),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiEntryAttachmentRemove, true)});
            this.pmEntryAttachments.Manager = this.barManager1;
            this.pmEntryAttachments.Name = "pmEntryAttachments";
            this.pmEntryAttachments.Popup += new System.EventHandler(this.pmEntryAttachments_Popup);

            // bbiEntryAttachmentAdd
            //
            this.bbiEntryAttachmentAdd.Caption = "EntryAttachmentAdd";
            this.bbiEntryAttachmentAdd.Id = 100;
            this.bbiEntryAttachmentAdd.ImageOptions.Image = global::iMeetingX.Properties.Resources.Add_thin_10x_16x;
            this.bbiEntryAttachmentAdd.Name = "bbiEntryAttachmentAdd";
            this.bbiEntryAttachmentAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiEntryAttachmentAdd_ItemClick);

            // bbiEntryAttachmentOpen
            //
            this.bbiEntryAttachmentOpen.Caption = "EntryAttachmentOpen";
            this.bbiEntryAttachmentOpen.Id = 101;
            this.bbiEntryAttachmentOpen.ImageOptions.Image = global::iMeetingX.Properties.Resources.DocumentEdit;
            this.bbiEntryAttachmentOpen.Name = "bbiEntryAttachmentOpen";
            this.bbiEntryAttachmentOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiEntryAttachmentOpen_ItemClick);

            // bbiEntryAttachmentSaveAs
            //
            this.bbiEntryAttachmentSaveAs.Caption = "EntryAttachmentSaveAs";
            this.bbiEntryAttachmentSaveAs.Id = 103;
            this.bbiEntryAttachmentSaveAs.ImageOptions.Image = global::iMeetingX.Properties.Resources.DocumentSave;
            this.bbiEntryAttachmentSaveAs.Name = "bbiEntryAttachmentSaveAs";
            this.bbiEntryAttachmentSaveAs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiEntryAttachmentSaveAs_ItemClick);

            // bbiEntryAttachmentProps
            //
            this.bbiEntryAttachmentProps.Caption = "EntryAttachmentProps";
            this.bbiEntryAttachmentProps.Id = 99;
            this.bbiEntryAttachmentProps.ImageOptions.Image = global::iMeetingX.Properties.Resources.DocumentInformation;
            this.bbiEntryAttachmentProps.Name = "bbiEntryAttachmentProps";
            this.bbiEntryAttachmentProps.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiEntryAttachmentProps_ItemClick);

            // bbiEntryAttachmentRemove
            //
            this.bbiEntryAttachmentRemove.Caption = "EntryAttachmentRemove";
            this.bbiEntryAttachmentRemove.Id = 102;
            this.bbiEntryAttachmentRemove.ImageOptions.Image = global::iMeetingX.Properties.Resources.Remove_thin_10x_16x;
            this.bbiEntryAttachmentRemove.Name = "bbiEntryAttachmentRemove";
            this.bbiEntryAttachmentRemove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiEntryAttachmentRemove_ItemClick);

            // standaloneBarDockAttachments
            //
            this.standaloneBarDockAttachments.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.standaloneBarDockAttachments.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.standaloneBarDockAttachments.Appearance.Options.UseBackColor = true;
            this.standaloneBarDockAttachments.Appearance.Options.UseFont = true;
            this.standaloneBarDockAttachments.CausesValidation = false;
            this.standaloneBarDockAttachments.Location = new System.Drawing.Point(12, 53);
            this.standaloneBarDockAttachments.Manager = this.barManager1;
            this.standaloneBarDockAttachments.Name = "standaloneBarDockAttachments";
            this.standaloneBarDockAttachments.Size = new System.Drawing.Size(165, 24);
            this.standaloneBarDockAttachments.Text = "standaloneBarDockControl2";

            // barDockControlTop
            //
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(1094, 0);

            // barDockControlBottom
            //
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 527);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(1094, 0);

            // barDockControlLeft
            //
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 527);

            // barDockControlRight
            //
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1094, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 527);

            // bbiAttachmentSaveAs
            //
            this.bbiAttachmentSaveAs.Caption = "AttachmentSaveAs";
            this.bbiAttachmentSaveAs.Id = 29;
            this.bbiAttachmentSaveAs.ImageOptions.Image = global::iMeetingX.Properties.Resources.DocumentSave;
            this.bbiAttachmentSaveAs.Name = "bbiAttachmentSaveAs";
            this.bbiAttachmentSaveAs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAttachmentSaveAs_ItemClick);

            // bbiAttachmentOpen
            //
            this.bbiAttachmentOpen.Caption = "AttachmentOpen";
            this.bbiAttachmentOpen.Id = 30;
            this.bbiAttachmentOpen.ImageOptions.Image = global::iMeetingX.Properties.Resources.DocumentEdit;
            this.bbiAttachmentOpen.Name = "bbiAttachmentOpen";
            this.bbiAttachmentOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAttachmentOpen_ItemClick);

            // bbiParticipantShow
            //
            this.bbiParticipantShow.Caption = "ParticipantShow";
            this.bbiParticipantShow.Id = 35;
            this.bbiParticipantShow.Name = "bbiParticipantShow";
            this.bbiParticipantShow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiParticipantShow_ItemClick);

            // bbiEntryAddAttachment
            //
            this.bbiEntryAddAttachment.Caption = "EntryAddAttachment";
            this.bbiEntryAddAttachment.Id = 40;
            this.bbiEntryAddAttachment.ImageOptions.Image = global::iMeetingX.Properties.Resources.DocumentAdd;
            this.bbiEntryAddAttachment.Name = "bbiEntryAddAttachment";
            this.bbiEntryAddAttachment.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiEntryAddAttachment_ItemClick);

            // bbiAttachmentProps
            //
            this.bbiAttachmentProps.ActAsDropDown = true;
            this.bbiAttachmentProps.AllowDrawArrow = false;
            this.bbiAttachmentProps.AllowDrawArrowInMenu = false;
            this.bbiAttachmentProps.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.bbiAttachmentProps.Caption = "AttachmentProperties";
            this.bbiAttachmentProps.DropDownControl = this.pmAttachment;
            this.bbiAttachmentProps.Id = 60;
            this.bbiAttachmentProps.ImageOptions.Image = global::iMeetingX.Properties.Resources.DocumentInformation;
            this.bbiAttachmentProps.Name = "bbiAttachmentProps";
            this.bbiAttachmentProps.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAttachmentProps_ItemClick);

            // pmAttachment
            //
            this.pmAttachment.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAttachmentOpen),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAttachmentSaveAs),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAttachmentProperties)});
            this.pmAttachment.Manager = this.barManager1;
            this.pmAttachment.Name = "pmAttachment";

            // bbiAttachmentProperties
            //
            this.bbiAttachmentProperties.Caption = "Properties";
            this.bbiAttachmentProperties.Id = 86;
            this.bbiAttachmentProperties.ImageOptions.Image = global::iMeetingX.Properties.Resources.DocumentInformation;
            this.bbiAttachmentProperties.Name = "bbiAttachmentProperties";
            this.bbiAttachmentProperties.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAttachmentProperties_ItemClick);

            // bsiParticipantState
            //
            this.bsiParticipantState.Caption = "ParticipantState";
            this.bsiParticipantState.Id = 66;
            this.bsiParticipantState.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiParticipantStatePresent),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiParticipantStateAbsent),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiParticipantStateAbsentUnexcused)});
            this.bsiParticipantState.Name = "bsiParticipantState";

            // bbiParticipantStatePresent
            //
            this.bbiParticipantStatePresent.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.bbiParticipantStatePresent.Caption = "ParticipantStatePresent";
            this.bbiParticipantStatePresent.Id = 67;
            this.bbiParticipantStatePresent.ImageOptions.Image = global::iMeetingX.Properties.Resources.IMParticipantStatePresent;
            this.bbiParticipantStatePresent.Name = "bbiParticipantStatePresent";
            this.bbiParticipantStatePresent.Tag = 0;
            this.bbiParticipantStatePresent.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.participantStateChanged);

            // bbiParticipantStateAbsent
            //
            this.bbiParticipantStateAbsent.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.bbiParticipantStateAbsent.Caption = "ParticipantStateAbsent";
            this.bbiParticipantStateAbsent.Id = 68;
            this.bbiParticipantStateAbsent.ImageOptions.Image = global::iMeetingX.Properties.Resources.IMParticipantStateAbsentExcused;
            this.bbiParticipantStateAbsent.Name = "bbiParticipantStateAbsent";
            this.bbiParticipantStateAbsent.Tag = 1;
            this.bbiParticipantStateAbsent.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.participantStateChanged);

            // bbiParticipantStateAbsentUnexcused
            //
            this.bbiParticipantStateAbsentUnexcused.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.bbiParticipantStateAbsentUnexcused.Caption = "ParticipantStateAbsentUnexcused";
            this.bbiParticipantStateAbsentUnexcused.Id = 69;
            this.bbiParticipantStateAbsentUnexcused.ImageOptions.Image = global::iMeetingX.Properties.Resources.IMParticipantStateAbsentUnexcused;
            this.bbiParticipantStateAbsentUnexcused.Name = "bbiParticipantStateAbsentUnexcused";
            this.bbiParticipantStateAbsentUnexcused.Tag = 2;
            this.bbiParticipantStateAbsentUnexcused.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.participantStateChanged);

            // bbiParticipantSendMeetingMinutes
            //
            this.bbiParticipantSendMeetingMinutes.Caption = "ParticipantSendMeetingMinutes";
            this.bbiParticipantSendMeetingMinutes.Id = 88;
            this.bbiParticipantSendMeetingMinutes.ImageOptions.Image = global::iMeetingX.Properties.Resources.Send16;
            this.bbiParticipantSendMeetingMinutes.Name = "bbiParticipantSendMeetingMinutes";
            this.bbiParticipantSendMeetingMinutes.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiParticipantSendMeetingMinutes_ItemClick);

            // bbiAddOneDay
            //
            this.bbiAddOneDay.Caption = "+ 1 Day";
            this.bbiAddOneDay.Id = 95;
            this.bbiAddOneDay.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("bbiAddOneDay.ImageOptions.Image")));
            this.bbiAddOneDay.ImageOptions.LargeImage = ((global::System.Drawing.Image)(resources.GetObject("bbiAddOneDay.ImageOptions.LargeImage")));
            this.bbiAddOneDay.Name = "bbiAddOneDay";
            this.bbiAddOneDay.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAddOneDay_ItemClick);

            // bbiAddOneWeek
            //
            this.bbiAddOneWeek.Caption = "+ 1 Week";
            this.bbiAddOneWeek.Id = 96;
            this.bbiAddOneWeek.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("bbiAddOneWeek.ImageOptions.Image")));
            this.bbiAddOneWeek.ImageOptions.LargeImage = ((global::System.Drawing.Image)(resources.GetObject("bbiAddOneWeek.ImageOptions.LargeImage")));
            this.bbiAddOneWeek.Name = "bbiAddOneWeek";
            this.bbiAddOneWeek.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAddOneWeek_ItemClick);

            // bbiAddOneMonth
            //
            this.bbiAddOneMonth.Caption = "+ 1 Month";
            this.bbiAddOneMonth.Id = 97;
            this.bbiAddOneMonth.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("bbiAddOneMonth.ImageOptions.Image")));
            this.bbiAddOneMonth.ImageOptions.LargeImage = ((global::System.Drawing.Image)(resources.GetObject("bbiAddOneMonth.ImageOptions.LargeImage")));
            this.bbiAddOneMonth.Name = "bbiAddOneMonth";
            this.bbiAddOneMonth.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAddOneMonth_ItemClick);

            // bbiShowAgendaItemProps
            //
            this.bbiShowAgendaItemProps.Caption = "AgendaItemProps";
            this.bbiShowAgendaItemProps.Id = 98;
            this.bbiShowAgendaItemProps.Name = "bbiShowAgendaItemProps";
            this.bbiShowAgendaItemProps.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiShowAgendaItemProps_ItemClick);

            // panelControl1
            //
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.edtSearchMeetings);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 25);
            this.panelControl1.Margin = new System.Windows.Forms.Padding(0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(250, 22);
            this.panelControl1.TabIndex = 3;

            // edtSearchMeetings
            //
            this.edtSearchMeetings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edtSearchMeetings.EditValue = "";
            this.edtSearchMeetings.Location = new System.Drawing.Point(4, 1);
            this.edtSearchMeetings.Name = "edtSearchMeetings";
            this.edtSearchMeetings.Properties.ActionButtonIndex = 1;
            this.edtSearchMeetings.Properties.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            this.edtSearchMeetings.Properties.Appearance.Options.UseBorderColor = true;
            this.edtSearchMeetings.Properties.AutoHeight = false;
            this.edtSearchMeetings.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            editorButtonImageOptions1.Image = global::iMeetingX.Properties.Resources.Search_glyph71GrayNoHalo_16x;
            serializableAppearanceObject1.BackColor = System.Drawing.SystemColors.Window;
            serializableAppearanceObject1.Options.UseBackColor = true;
            serializableAppearanceObject1.Options.UseFont = true;
            serializableAppearanceObject2.BackColor = System.Drawing.SystemColors.Window;
            serializableAppearanceObject2.Options.UseBackColor = true;
            serializableAppearanceObject2.Options.UseFont = true;
            serializableAppearanceObject3.BackColor = System.Drawing.SystemColors.Window;
            serializableAppearanceObject3.Options.UseBackColor = true;
            serializableAppearanceObject3.Options.UseFont = true;
            serializableAppearanceObject4.BackColor = System.Drawing.SystemColors.Window;
            serializableAppearanceObject4.Options.UseBackColor = true;
            serializableAppearanceObject4.Options.UseFont = true;
            serializableAppearanceObject5.BackColor = System.Drawing.SystemColors.Window;
            serializableAppearanceObject5.Options.UseBackColor = true;
            serializableAppearanceObject5.Options.UseFont = true;
            serializableAppearanceObject6.BackColor = System.Drawing.SystemColors.Window;
            serializableAppearanceObject6.Options.UseBackColor = true;
            serializableAppearanceObject6.Options.UseFont = true;
            serializableAppearanceObject7.BackColor = System.Drawing.SystemColors.Window;
            serializableAppearanceObject7.Options.UseBackColor = true;
            serializableAppearanceObject7.Options.UseFont = true;
            serializableAppearanceObject8.BackColor = System.Drawing.SystemColors.Window;
            serializableAppearanceObject8.Options.UseBackColor = true;
            serializableAppearanceObject8.Options.UseFont = true;
            this.edtSearchMeetings.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1,
                true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None),
                serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null),
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Down, "", -1,
                true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None),
                serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null)
            });
            this.edtSearchMeetings.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.edtSearchMeetings.Properties.PopupControl = this.popupContainerControl1;
            this.edtSearchMeetings.Properties.PopupSizeable = false;
            this.edtSearchMeetings.Properties.ShowPopupCloseButton = false;
            this.edtSearchMeetings.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.edtSearchMeetings.Properties.ValidateOnEnterKey = true;
            this.edtSearchMeetings.Properties.BeforeShowMenu += new DevExpress.XtraEditors.Controls.BeforeShowMenuEventHandler(this.textEdit_Properties_BeforeShowMenu);
            this.edtSearchMeetings.Size = new System.Drawing.Size(242, 20);
            this.edtSearchMeetings.TabIndex = 0;
            this.edtSearchMeetings.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.edtSearchMeetings_QueryPopUp);
            this.edtSearchMeetings.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.edtSearchMeetings_ButtonClick);
            this.edtSearchMeetings.TextChanged += new System.EventHandler(this.edtSearchMeetings_TextChanged);

            // panelControl2
            //
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.lblMeetingsTableHeader);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(250, 25);
            this.panelControl2.TabIndex = 2;

            // lblMeetingsTableHeader
            //
            this.lblMeetingsTableHeader.Appearance.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.lblMeetingsTableHeader.Appearance.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblMeetingsTableHeader.Appearance.Options.UseFont = true;
            this.lblMeetingsTableHeader.Appearance.Options.UseForeColor = true;
            this.lblMeetingsTableHeader.Location = new System.Drawing.Point(5, 3);
            this.lblMeetingsTableHeader.Name = "lblMeetingsTableHeader";
            this.lblMeetingsTableHeader.Size = new System.Drawing.Size(61, 20);
            this.lblMeetingsTableHeader.TabIndex = 0;
            this.lblMeetingsTableHeader.Text = "Meetings";
            // 
            // splitter3
            // 
            this.splitter3.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter3.Location = new System.Drawing.Point(0, 253);
            this.splitter3.MinExtra = 95;
            this.splitter3.MinSize = 75;
            this.splitter3.Name = "splitter3";
        }
        #endregion
    }
}
