/*
 * A planning screen built on UCBase. It shows the meetings and templates of one project in
 * DevExpress grids, with side panels for the chosen meeting's participants, objectives, agenda
 * items and attachments. The constructor creates the backing lists, binds each grid to one of them
 * and sets localized captions. WillShow and DidHide show and hide this view's ribbon groups.
 * Setting Project moves the project event subscriptions from the old project to the new one and
 * reloads through UpdateData. GetPrintData sends the current meeting, or the current template, to
 * the print view according to _printMode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;

using IMMeeting = iMeetingX.DataModel.IMMeeting;
using IMParticipant = iMeetingX.DataModel.IMParticipant;
using IMProject = iMeetingX.DataModel.IMProject;

using IMGridAttachmentDataObject = iMeetingX.Gui.Helpers.IMGridAttachmentDataObject;
using IMGridMeetingAgendaDataObject = iMeetingX.Gui.Helpers.IMGridMeetingAgendaDataObject;
using IMGridMeetingObjectiveDataObject = iMeetingX.Gui.Helpers.IMGridMeetingObjectiveDataObject;
using IMGridMeetingParticipantDataObject = iMeetingX.Gui.Helpers.IMGridMeetingParticipantDataObject;
using IMViewConfigPlan = iMeetingX.Gui.Helpers.IMViewConfigPlan;


namespace iMeetingX.Gui {
  public partial class UCPlan : UCBase {
    /// <summary>
    /// The fields are set before InitializeComponent so that the lists already exist when the grids
    /// are bound to them, after the designer controls have been created.
    /// </summary>
    public UCPlan () {
      // The grids are bound to _meetings and _templates. _allMeetings and _allTemplates are
      // separate list instances that no grid is bound to.
      _allMeetings = new List<IMMeeting> ();
      _allTemplates = new List<IMMeeting> ();
      _meetings = new List<IMMeeting> ();
      _templates = new List<IMMeeting> ();
      _participants = new List<IMGridMeetingParticipantDataObject> ();
      _objectives = new List<IMGridMeetingObjectiveDataObject> ();
      _agendaItems = new List<IMGridMeetingAgendaDataObject> ();
      _attachments = new List<IMGridAttachmentDataObject> ();

      // These lists hold the objective, agenda and attachment rows taking part in a drag
      // operation. They start empty.
      _currentDraggedObjectives = new List<IMGridMeetingObjectiveDataObject> ();
      _currentDraggedAgendaItems = new List<IMGridMeetingAgendaDataObject> ();
      _currentDraggedAttachments = new List<IMGridAttachmentDataObject> ();
      // GetPrintData passes this list to the print view in the two send modes and clears it
      // afterwards, so each filled list is used for one send only.
      _currentParticipantsForSend = new List<IMParticipant> ();

      // -1 lies outside every valid row index, so neither grid starts with a drop row.
      _objectivesDropTarget = -1;
      _agendaDropTarget = -1;
      // PrintReport is the mode GetPrintData uses unless something changes _printMode.
      _printMode = IMPrintMode.PrintReport;

      // These autocomplete collections start empty.
      _names = new AutoCompleteStringCollection ();
      _locations = new AutoCompleteStringCollection ();


      _currentMeeting = null;
      _currentTemplate = null;

      _currentMeetingSearchString = null;
      _currentTemplateSearchString = null;

      // The filter starts with the planned, invited and minuted flags set and no meeting type
      // chosen. The Project setter clears MeetingType again and refills MeetingTypes from the new
      // project.
      _meetingFilterData = new Controls.IMMeetingFilterData ();
      _meetingFilterData.PlannedMeetings = true;
      _meetingFilterData.InvitedMeetings = true;
      _meetingFilterData.MinutedMeetings = true;
      _meetingFilterData.MeetingType = null;

      _currentMemoEdit = null;
      // All three flags start cleared.
      _ignoreReload = false;
      _inInitProps = false;
      // -1 lies outside every valid list index.
      _firstDeletedMeetingIndex = -1;
      _firstDeletedTemplateIndex = -1;

      // InitializeComponent must run before any control named below is used. The DataSource
      // assignments that follow rely on the repository items it creates.
      InitializeComponent ();
      // Data soucre assignment done here as for Dev Ex grids with RepositoryItemComboBox customized
      // as combobox in cells the initializations must be done after the creation of the reposititory item
      // else you can experience an InvalidOperationException
      gcMeetings.DataSource = _meetings;
      // Each grid is bound to the list instance assigned in the constructor. Putting a new list
      // object into one of these fields later would leave its grid bound to the old list.
      gcTemplates.DataSource = _templates;
      gcParticipants.DataSource = _participants;
      gcObjectives.DataSource = _objectives;
      gcAgenda.DataSource = _agendaItems;
      gcAttachments.DataSource = _attachments;
      // Records the control width after designer layout, so later code has a starting value to
      // compare against.
      _oldWidth = Width;
      // Localizations
      lblMeetingsTableHeader.Text = Utils.LocalizedString ("MeetingsHeaderTitle", LOCALE_FILE);
      bbiMeetingAdd.Caption = Utils.LocalizedString ("AddMeeting", LOCALE_FILE);
      bbiMeetingAdd.Hint = Utils.LocalizedString ("MeetingAddButtonTooltip", LOCALE_FILE);
      bbiMeetingDelete.Caption = Utils.LocalizedString ("DeleteMeeting", LOCALE_FILE);
      bbiMeetingDelete.Hint = Utils.LocalizedString ("MeetingDeleteButtonTooltip", LOCALE_FILE);
      bbiMeetingOptions.Caption = null;
      bbiMeetingOptions.Hint = Utils.LocalizedString ("MeetingOptionsButtonTooltip", LOCALE_FILE);
      bbiMeetingExecute.Caption = Utils.LocalizedString ("ExecuteMeeting", LOCALE_FILE);
      // Unlike the neighbouring captions, this hint is read from the shared standard string table
      // instead of LOCALE_FILE.
      bbiMeetingExecute.Hint = Utils.LocalizedString ("ExecuteMeetingTooltip", Utils.ITStandardStringTable);
      bbiMeetingSaveAsTemplate.Caption = Utils.LocalizedString ("SaveMeetingAsTemplate", LOCALE_FILE);
      bbiMeetingDuplicate.Caption = Utils.LocalizedString ("DuplicateMeeting", LOCALE_FILE);
      bbiMeetingSendInvitations.Caption = Utils.LocalizedString ("SendMeetingInvitation", LOCALE_FILE);
      bbiMeetingPrintInvitations.Caption = Utils.LocalizedString ("PrintMeetingInvitation", LOCALE_FILE);
      // This caption is read from the string table named "IMPerformViewStrings", not from this
      // view's own table.
      bbiMeetingArchive.Caption = Utils.LocalizedString ("CloseMeeting", "IMPerformViewStrings");

      // Templates table
      lblTemplatesTableHeader.Text = Utils.LocalizedString ("TemplatesHeaderTitle", LOCALE_FILE);
      bbiTemplateAdd.Caption = Utils.LocalizedString ("AddTemplate", LOCALE_FILE);
      bbiTemplateAdd.Hint = Utils.LocalizedString ("TemplateAddButtonTooltip", LOCALE_FILE);
      bbiTemplateDelete.Caption = Utils.LocalizedString ("DeleteTemplate", LOCALE_FILE);
      bbiTemplateDelete.Hint = Utils.LocalizedString ("TemplateDeleteButtonTooltip", LOCALE_FILE);
      bbiTemplateOptions.Caption = "";
      bbiTemplateOptions.Hint = Utils.LocalizedString ("TemplateOptionsButtonTooltip", LOCALE_FILE);
      bbiTemplateCreateMeeting.Caption = Utils.LocalizedString ("CreateMeeting", LOCALE_FILE);

      // Properties Panel
      pnlProps.Text = Utils.LocalizedString ("Title", MEETING_PROPS_STRINGS);
      lblMeetingName.Text = Utils.LocalizedString ("Name", MEETING_PROPS_STRINGS);
      lblMeetingStart.Text = Utils.LocalizedString ("Start", MEETING_PROPS_STRINGS);
      lblMeetingFinish.Text = Utils.LocalizedString ("Finish", MEETING_PROPS_STRINGS);
      lblMeetingType.Text = Utils.LocalizedString ("Type", MEETING_PROPS_STRINGS);
      lblMeetingLocation.Text = Utils.LocalizedString ("Location", MEETING_PROPS_STRINGS);
      lblMeetingStateLabel.Text = Utils.LocalizedString ("State", MEETING_PROPS_STRINGS);


      // Participants Panel
      pnlParticipants.Text = Utils.LocalizedString ("Title", MEETING_PARTICIPANTS_STRINGS);
      gridViewParticipants.BestFitMaxRowCount = 0;
      gcParticipantsPresence.Caption = Utils.LocalizedString ("ColumnPresence", MEETING_PARTICIPANTS_STRINGS);
      // This depends on the caption set just above. The best width is measured after the localized
      // caption is in place, and the column is then fixed at that width.
      gcParticipantsPresence.Width = gcParticipantsPresence.GetBestWidth ();
      gcParticipantsPresence.OptionsColumn.FixedWidth = true;
      gcParticipantsName.Caption = Utils.LocalizedString ("ColumnName", MEETING_PARTICIPANTS_STRINGS);
      gcParticipantCompany.Caption = Utils.LocalizedString ("ColumnCompany", MEETING_PARTICIPANTS_STRINGS);
      gcParticipantNotes.Caption = Utils.LocalizedString ("ColumnNotes", MEETING_PARTICIPANTS_STRINGS);
      // Indexes 0 to 2 must exist in the designer in this order: present, excused absent,
      // unexcused absent. The same three strings are used again for the state menu items below.
      repositoryItemPresence.Items [0].Description = Utils.LocalizedString ("ParticipantStatePresence", Utils.ITStandardStringTable);
      repositoryItemPresence.Items [1].Description = Utils.LocalizedString ("ParticipantStateAbsentExcused", Utils.ITStandardStringTable);
      repositoryItemPresence.Items [2].Description = Utils.LocalizedString ("ParticipantStateAbsentUnExcused", Utils.ITStandardStringTable);
      bbiParticipantAdd.Caption = Utils.LocalizedString ("AssignParticipants", MEETING_PARTICIPANTS_STRINGS);
      bbiParticipantAdd.Hint = Utils.LocalizedString ("AddButtonTooltip", MEETING_PARTICIPANTS_STRINGS);
      bbiParticipantDelete.Caption = Utils.LocalizedString ("RemoveParticipants", MEETING_PARTICIPANTS_STRINGS);
      bbiParticipantDelete.Hint = Utils.LocalizedString ("DeleteButtonTooltip", MEETING_PARTICIPANTS_STRINGS);
      bsiParticipantState.Caption = Utils.LocalizedString ("LabelState", MEETING_PARTICIPANTS_STRINGS);
      bbiParticipantStatePresent.Caption = Utils.LocalizedString ("ParticipantStatePresence", Utils.ITStandardStringTable);
      bbiParticipantStateAbsent.Caption = Utils.LocalizedString ("ParticipantStateAbsentExcused", Utils.ITStandardStringTable);
      bbiParticipantStateAbsentUnexcused.Caption = Utils.LocalizedString ("ParticipantStateAbsentUnExcused", Utils.ITStandardStringTable);
      bbiParticipantShow.Caption = Utils.LocalizedString ("EditParticipant", MEETING_PARTICIPANTS_STRINGS);
      bbiParticipantSendInvitation.Caption = Utils.LocalizedString ("SendInvitation", MEETING_PARTICIPANTS_STRINGS);


      // Objectives Panel
      pnlObjectives.Text = Utils.LocalizedString ("Title", MEETING_OBJECTIVES_STRINGS);
      gcObjectivesId.Caption = Utils.LocalizedString ("ColumnNumber", MEETING_OBJECTIVES_STRINGS);
      gcObjectiveType.Caption = Utils.LocalizedString ("ColumnType", MEETING_OBJECTIVES_STRINGS);
      gcObjectiveTitle.Caption = Utils.LocalizedString ("ColumnTitle", MEETING_OBJECTIVES_STRINGS);
      // Index 0 must be the objective entry and index 1 the non-objective entry of the type combo.
      riObjectivesType.Items [0].Description = Utils.LocalizedString ("Objective", MEETING_OBJECTIVES_STRINGS);
      riObjectivesType.Items [1].Description = Utils.LocalizedString ("NonObjective", MEETING_OBJECTIVES_STRINGS);
      bbiObjectiveAdd.Caption = Utils.LocalizedString ("AddObjective", MEETING_OBJECTIVES_STRINGS);
      bbiObjectiveAdd.Hint = Utils.LocalizedString ("AddButtonTooltip", MEETING_OBJECTIVES_STRINGS);
      bbiObjectiveDelete.Caption = Utils.LocalizedString ("DeleteObjective", MEETING_OBJECTIVES_STRINGS);
      bbiObjectiveDelete.Hint = Utils.LocalizedString ("DeleteButtonTooltip", MEETING_OBJECTIVES_STRINGS);
      bbiObjectiveEdit.Caption = Utils.LocalizedString ("EditObjective", MEETING_OBJECTIVES_STRINGS);
      bbiObjectivesMoveUp.Caption = Utils.LocalizedString ("MoveUp", LOCALE_FILE);
      bbiObjectivesMoveDown.Caption = Utils.LocalizedString ("MoveDown", LOCALE_FILE);
      bbiAddObjective.Caption = Utils.LocalizedString ("AddObjective", MEETING_OBJECTIVES_STRINGS);
      bbiAddNoneObjective.Caption = Utils.LocalizedString ("AddNonObjective", MEETING_OBJECTIVES_STRINGS);

      // Agenda Panel
      pnlAgenda.Text = Utils.LocalizedString ("Title", MEETING_AGENDA_STRINGS);
      gcAgendaId.Caption = Utils.LocalizedString ("ColumnNumber", MEETING_AGENDA_STRINGS);
      gcAgendaTitle.Caption = Utils.LocalizedString ("ColumnTitle", MEETING_AGENDA_STRINGS);
      gcAgendaStart.Caption = Utils.LocalizedString ("ColumnStart", MEETING_AGENDA_STRINGS);
      gcAgendaFinish.Caption = Utils.LocalizedString ("ColumnFinish", MEETING_AGENDA_STRINGS);
      gcAgendaDuration.Caption = Utils.LocalizedString ("ColumnDuration", MEETING_AGENDA_STRINGS);
      gcAgendaResponsible.Caption = Utils.LocalizedString ("ColumnResponsible", MEETING_AGENDA_STRINGS);
      bbiAgendaAdd.Caption = Utils.LocalizedString ("AddAgendaItem", MEETING_AGENDA_STRINGS);
      bbiAgendaAdd.Hint = Utils.LocalizedString ("AddButtonTooltip", MEETING_AGENDA_STRINGS);
      bbiAgendaEdit.Caption = Utils.LocalizedString ("EditAgendaItem", MEETING_AGENDA_STRINGS);
      bbiAgendaDelete.Caption = Utils.LocalizedString ("DeleteAgendaItem", MEETING_AGENDA_STRINGS);
      bbiAgendaDelete.Hint = Utils.LocalizedString ("DeleteButtonTooltip", MEETING_AGENDA_STRINGS);
      bbiAgendaOptions.Caption = null;
      bbiAgendaOptions.Hint = Utils.LocalizedString ("OptionsButtonTooltip", MEETING_AGENDA_STRINGS);
      bbiAgendaAssignResponsible.Caption = Utils.LocalizedString ("AssignResponsible", MEETING_AGENDA_STRINGS);
      bbiAgendaRemoveResponsible.Caption = Utils.LocalizedString ("RemoveResponsible", MEETING_AGENDA_STRINGS);
      bbiAgendaRemoveDelay.Caption = Utils.LocalizedString ("ClearDelay", MEETING_AGENDA_STRINGS);
      bbiAgendaItemMoveUp.Caption = Utils.LocalizedString ("MoveUp", LOCALE_FILE);
      bbiAgendaItemMoveDown.Caption = Utils.LocalizedString ("MoveDown", LOCALE_FILE);
      lblAgendaNotes.Text = Utils.LocalizedString ("Notes", MEETING_AGENDA_STRINGS);

      // Attachments Panel
      pnlAttachments.Text = Utils.LocalizedString ("Title", MEETING_ATTACHMANTS_STRINGS);
      gcAttachmentId.Caption = Utils.LocalizedString ("ColumnNumber", MEETING_ATTACHMANTS_STRINGS);
      gcAttachmentName.Caption = Utils.LocalizedString ("ColumnTitle", MEETING_ATTACHMANTS_STRINGS);
      gcAttachmentLastChange.Caption = Utils.LocalizedString ("ColumnModified", MEETING_ATTACHMANTS_STRINGS);
      gcAttachmentType.Caption = Utils.LocalizedString ("ColumnType", MEETING_ATTACHMANTS_STRINGS);
      gcAttachmentSize.Caption = Utils.LocalizedString ("ColumnSize", MEETING_ATTACHMANTS_STRINGS);
      bbiAttachmentAdd.Caption = Utils.LocalizedString ("AddAttachment", MEETING_ATTACHMANTS_STRINGS);
      bbiAttachmentAdd.Hint = Utils.LocalizedString ("AddButtonTooltip", MEETING_ATTACHMANTS_STRINGS);
      bbiAttachmentDelete.Caption = Utils.LocalizedString ("DeleteAttachment", MEETING_ATTACHMANTS_STRINGS);
      bbiAttachmentDelete.Hint = Utils.LocalizedString ("DeleteButtonTooltip", MEETING_ATTACHMANTS_STRINGS);
      bbiAttachmentOptions.Caption = "";
      bbiAttachmentOptions.Hint = Utils.LocalizedString ("OptionsButtonTooltip", MEETING_ATTACHMANTS_STRINGS);
      bbiAttachmentOpen.Caption = Utils.LocalizedString ("OpenFile", MEETING_ATTACHMANTS_STRINGS);
      bbiAttachmentSaveAs.Caption = Utils.LocalizedString ("SaveFile", MEETING_ATTACHMANTS_STRINGS);
      bciAttachmentsShowDescription.Caption = Utils.LocalizedString ("ShowDescription", MEETING_ATTACHMANTS_STRINGS);
      bciAttachmentsShowDescription.Checked = false;
      bbiAttachmentsShowProperties.Caption = Utils.LocalizedString ("EditAttachment", MEETING_ATTACHMANTS_STRINGS);
      // The description preview follows the check item, so both start switched off.
      gridViewAttachments.OptionsView.ShowPreview = bciAttachmentsShowDescription.Checked;
      ((Control)edtMeetingLocation.MaskBox).Resize += new EventHandler (memoEdit_Resize);
      ((Control)edtAgendaNotes.MaskBox).Resize += new EventHandler (memoEdit_Resize);
    }

    /// <summary>
    /// Adds WS_EX_COMPOSITED to the window style. Windows then paints this control and its children
    /// together with double buffering, which reduces flicker while many panels redraw.
    /// </summary>
    protected override CreateParams CreateParams {
      get {
        CreateParams result = base.CreateParams;
        result.ExStyle |= 0x02000000/*WS_EX_COMPOSITED*/;
        return result;
      }
    }

    /// <summary>
    /// Applies the stored left panel visibility, its width and the meetings panel height. It then
    /// sets the main form's navigation area check item to match the panel.
    /// </summary>
    public override void UpdateDisplayConfig () {
      IMViewConfigPlan displayConfig = DisplayConfig;
      panelLeft.Visible = displayConfig.LeftPanelVisible;
      panelLeft.Width = displayConfig.LeftPanelWidth;
      pnlMeetings.Height = displayConfig.MeetingPanelHeight;

      MainForm.bciNavAreaVisible.Checked = panelLeft.Visible;
    }

    /// <summary>
    /// The same layout as UpdateDisplayConfig is applied each time the view is shown. The
    /// attachment description is reset to off, the ribbon groups are switched for this view, and
    /// UpdateData runs last, after the layout is in place.
    /// </summary>
    public override void WillShow (FormMain sender) {
      base.WillShow (sender);

      IMViewConfigPlan displayConfig = DisplayConfig;
      panelLeft.Visible = displayConfig.LeftPanelVisible;
      panelLeft.Width = displayConfig.LeftPanelWidth;
      pnlMeetings.Height = displayConfig.MeetingPanelHeight;

      bciAttachmentsShowDescription.Checked = false;
      gridViewAttachments.OptionsView.ShowPreview = bciAttachmentsShowDescription.Checked;

      MainForm.ribbonPageGroupInitiateAdd.Visible = false;
      MainForm.ribbonPageGroupPlan.Visible = true;
      MainForm.ribbonPageGroupView.Visible = true;
      MainForm.ribbonPageGroupFind.Visible = false;
      MainForm.bciShowEntryDetails.Visibility = BarItemVisibility.Never;
      MainForm.bbiEntriesAppearance.Visibility = BarItemVisibility.Never;

      MainForm.bciNavAreaVisible.Checked = panelLeft.Visible;

      UpdateData ();
    }

    /// <summary>
    /// Hides the plan and view ribbon groups that WillShow made visible.
    /// </summary>
    public override void DidHide (FormMain sender) {
      base.DidHide (sender);

      MainForm.ribbonPageGroupPlan.Visible = false;
      MainForm.ribbonPageGroupView.Visible = false;

      // Going through the Project setter with null unsubscribes every project event handler, so
      // the hidden view no longer reacts to changes in the project.
      Project = null;
    }

    /// <summary>
    /// When no project is set, for example after DidHide, the layout is read from
    /// MainForm.CurrentProject instead.
    /// </summary>
    public IMViewConfigPlan DisplayConfig {
      get {
        return (_project == null) ? MainForm.CurrentProject.DisplayConfig.ConfigPlan : _project.DisplayConfig.ConfigPlan;
      }
    }

    /// <summary>
    /// The tag is converted to an int. A null tag, or one Convert.ToInt32 rejects, leaves the value
    /// at 0, which adds a meeting. For example, "12" clicks the agenda add button, "abc" throws,
    /// the exception is swallowed and a meeting is added, and 5 does nothing. Values 10 to 13 use
    /// PerformClick, so the same handler runs as for the toolbar button.
    /// </summary>
    public override void AddItem (object tag) {
      int tabIndex = 0;
      if (tag != null) {
        try {
          tabIndex = Convert.ToInt32 (tag);
        } catch {
        }
      }
      switch (tabIndex) {
      case 0:
        addMeeting ();
        break;
      case 1:
        addTemplate ();
        break;
      case 10:
        bbiParticipantAdd.PerformClick ();
        break;
      case 11:
        bbiObjectiveAdd.PerformClick ();
        break;
      case 12:
        bbiAgendaAdd.PerformClick ();
        break;
      case 13:
        bbiAttachmentAdd.PerformClick ();
        break;
      default:
        break;
      }
    }

    /// <summary>
    /// The template is printed only when no meeting is selected, so a selected meeting always wins.
    /// The two PDF modes pass the file path of _currentMeeting.LastInvitation instead of the
    /// meeting object.
    /// </summary>
    public override void GetPrintData (Views.UCPrint printView) {
      if (_currentMeeting == null && _currentTemplate != null)
        printView.PrintInvitation (_currentTemplate);
      if (_currentMeeting != null) {
        switch (_printMode) {
        case IMPrintMode.PrintReport:
          printView.PrintInvitation (_currentMeeting);
          break;
        case IMPrintMode.PrintPdf:
          printView.PrintInvitation (_currentMeeting.LastInvitation.FilePath);
          break;
        // In both send modes the participant list is cleared right after it is handed over, so a
        // later send starts with an empty list unless it is filled again.
        case IMPrintMode.SendReport:
          printView.SendInvitation (_currentMeeting, _currentParticipantsForSend);
          _currentParticipantsForSend.Clear ();
          break;
        case IMPrintMode.SendPdf:
          printView.SendInvitation (_currentMeeting.LastInvitation.FilePath, _currentMeeting, _currentParticipantsForSend);
          _currentParticipantsForSend.Clear ();
          break;
        default:
          break;
        }
      }
    }

    #region --  Properties
    /// <summary>
    /// The handlers must be removed from the old project before _project is replaced, otherwise the
    /// old project would keep calling this view. The new value is then stored, the meeting type
    /// filter is reset and handlers are attached to the new project. Only a non-null project gives
    /// the filter panel its filter data. UpdateData then reloads the lists, and the status label is
    /// set from the result.
    /// </summary>
    public override IMProject Project {
      get {
        return _project;
      }
      set {
        if (_project != null) {
          _project.MeetingPropsDidChanged -= onMeetingPropsDidChange;
          _project.NumberOfMeetingsDidChanged -= onNumberOfMeetingsDidChange;
          _project.NumberOfTemplatesDidChanged -= onNumberOfTemplatesDidChange;
          _project.NumberOfMeetingParticipantsDidChanged -= onNumberOfParticipantsDidChange;
          _project.MeetingParticipantPropsDidChanged -= onParticipantPropsDidChange;
          _project.NumberOfMeetingObjectivesDidChanged -= onNumberOfObjectivesDidChange;
          _project.MeetingObjectivePropsDidChanged -= onObjectivePropsDidChange;
          _project.NumberOfMeetingAgendaItemsDidChanged -= onNumberOfAgendaItemsDidChange;
          _project.MeetingAgendaItemPropsDidChanged -= onAgendaItemPropsDidChange;
          _project.NumberOfMeetingAttachmentItemsDidChanged -= onNumberOfAttachmentsDidChange;
          _project.AttachmentPropsDidChanged -= onAttachmentPropsDidChange;
        }
        _project = value;
        // The type list and the chosen type are cleared even when the new value is null, so no
        // types from a previous project stay in the filter.
        _meetingFilterData.MeetingTypes.Clear ();
        _meetingFilterData.MeetingType = null;
        if (_project != null) {
          _project.MeetingPropsDidChanged += onMeetingPropsDidChange;
          _project.NumberOfMeetingsDidChanged += onNumberOfMeetingsDidChange;
          _project.NumberOfTemplatesDidChanged += onNumberOfTemplatesDidChange;
          _project.NumberOfMeetingParticipantsDidChanged += onNumberOfParticipantsDidChange;
          _project.MeetingParticipantPropsDidChanged += onParticipantPropsDidChange;
          _project.NumberOfMeetingObjectivesDidChanged += onNumberOfObjectivesDidChange;
          _project.MeetingObjectivePropsDidChanged += onObjectivePropsDidChange;
          _project.NumberOfMeetingAgendaItemsDidChanged += onNumberOfAgendaItemsDidChange;
          _project.MeetingAgendaItemPropsDidChanged += onAgendaItemPropsDidChange;
          _project.NumberOfMeetingAttachmentItemsDidChanged += onNumberOfAttachmentsDidChange;
          _project.AttachmentPropsDidChanged += onAttachmentPropsDidChange;
          // The filter data is handed to the panel after its type list has been refilled from the
          // new project.
          _meetingFilterData.MeetingTypes.AddRange (_project.MeetingTypes);
          imMeetingFilterPanel1.FilterData = _meetingFilterData;
        }
        UpdateData ();
        // _meetings has already been refilled by UpdateData at this point. An empty list shows
        // NoEntries, otherwise NoSelection, because no row is selected yet after the reload.
        if (_meetings.Count == 0) {
          lblMeetingsStatus.Text = Utils.LocalizedString ("NoEntries", LOCALE_FILE);
        } else {
          lblMeetingsStatus.Text = Utils.LocalizedString ("NoSelection", LOCALE_FILE);
        }
      }
    }
    #endregion
  }
}
