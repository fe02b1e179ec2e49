using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using iMeetingX.Gui.Controls;
using DevExpress.Utils.Menu;


namespace iMeetingX.Gui
{
    public partial class UCPlan
    {
        // ReSharper disable once RedundantNameQualifier
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCPlan));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject18 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject19 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject24 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject25 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject32 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject49 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject52 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject53 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject56 = new DevExpress.Utils.SerializableAppearanceObject();
            this.imChangeDefaultFontControl1 = new iMeetingX.Gui.Controls.IMChangeDefaultFontControl();
            this.repositoryItemMemoEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.bbiParticipantAdd = new DevExpress.XtraBars.BarButtonItem();
            this.bbiParticipantDelete = new DevExpress.XtraBars.BarButtonItem();
            this.standaloneBarDockParticipants = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.bbiObjectiveAdd = new DevExpress.XtraBars.BarButtonItem();
            this.pmObjectives = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bbiAddObjective = new DevExpress.XtraBars.BarButtonItem();
            this.bbiAddNoneObjective = new DevExpress.XtraBars.BarButtonItem();
            this.bbiObjectiveDelete = new DevExpress.XtraBars.BarButtonItem();
            this.bbiObjectivesMoveUp = new DevExpress.XtraBars.BarButtonItem();
            this.bbiObjectivesMoveDown = new DevExpress.XtraBars.BarButtonItem();
            this.standaloneBarDockObjectives = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.bar4 = new DevExpress.XtraBars.Bar();
            this.bbiAgendaAdd = new DevExpress.XtraBars.BarButtonItem();
            this.bbiAgendaDelete = new DevExpress.XtraBars.BarButtonItem();
            this.bbiAgendaOptions = new DevExpress.XtraBars.BarButtonItem();
            this.pmAgendaOptions = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bbiAgendaEdit = new DevExpress.XtraBars.BarButtonItem();
            this.bbiAgendaAssignResponsible = new DevExpress.XtraBars.BarButtonItem();
            this.bbiAgendaRemoveResponsible = new DevExpress.XtraBars.BarButtonItem();
            this.bbiAgendaRemoveDelay = new DevExpress.XtraBars.BarButtonItem();
            this.bbiAgendaItemMoveUp = new DevExpress.XtraBars.BarButtonItem();
            this.bbiAgendaItemMoveDown = new DevExpress.XtraBars.BarButtonItem();
            this.standaloneBarDockAgenda = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.bar5 = new DevExpress.XtraBars.Bar();
            this.bbiAttachmentAdd = new DevExpress.XtraBars.BarButtonItem();
            this.bbiAttachmentDelete = new DevExpress.XtraBars.BarButtonItem();
            this.bbiAttachmentOptions = new DevExpress.XtraBars.BarButtonItem();
            this.pmAttachmentOptions = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bbiAttachmentsShowProperties = new DevExpress.XtraBars.BarButtonItem();
            this.bbiAttachmentOpen = new DevExpress.XtraBars.BarButtonItem();
            this.bbiAttachmentSaveAs = new DevExpress.XtraBars.BarButtonItem();
            this.bciAttachmentsShowDescription = new DevExpress.XtraBars.BarCheckItem();
            this.standaloneBarDockAttachments = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barMeetingsCommands = new DevExpress.XtraBars.Bar();
            this.bbiMeetingAdd = new DevExpress.XtraBars.BarButtonItem();
            this.bbiMeetingDelete = new DevExpress.XtraBars.BarButtonItem();
            this.bbiMeetingOptions = new DevExpress.XtraBars.BarButtonItem();
            this.pmMeetingsOptions = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bbiMeetingDuplicate = new DevExpress.XtraBars.BarButtonItem();
            this.bbiMeetingSaveAsTemplate = new DevExpress.XtraBars.BarButtonItem();
            this.bbiMeetingSendInvitations = new DevExpress.XtraBars.BarButtonItem();
            this.bbiMeetingPrintInvitations = new DevExpress.XtraBars.BarButtonItem();
            this.bbiMeetingArchive = new DevExpress.XtraBars.BarButtonItem();
            this.standaloneBarDockMeetings = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.bar6 = new DevExpress.XtraBars.Bar();
            this.bbiTemplateAdd = new DevExpress.XtraBars.BarButtonItem();
            this.bbiTemplateDelete = new DevExpress.XtraBars.BarButtonItem();
            this.bbiTemplateOptions = new DevExpress.XtraBars.BarButtonItem();
            this.pmTemplateOptions = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bbiTemplateCreateMeeting = new DevExpress.XtraBars.BarButtonItem();
            this.standaloneBarDockTemplates = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.bbiMeetingExecute = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItem1 = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem2 = new DevExpress.XtraBars.BarCheckItem();
            this.bbiParticipantShow = new DevExpress.XtraBars.BarButtonItem();
            this.bbiParticipantSendInvitation = new DevExpress.XtraBars.BarButtonItem();
            this.bsiParticipantState = new DevExpress.XtraBars.BarSubItem();
            this.bbiParticipantStatePresent = new DevExpress.XtraBars.BarButtonItem();
            this.bbiParticipantStateAbsent = new DevExpress.XtraBars.BarButtonItem();
            this.bbiParticipantStateAbsentUnexcused = new DevExpress.XtraBars.BarButtonItem();
            this.bbiObjectiveEdit = new DevExpress.XtraBars.BarButtonItem();
            this.panelLeft = new DevExpress.XtraEditors.PanelControl();
            this.splitter2 = new iMeetingX.Gui.Controls.IMSplitter();
            this.pnlMeetings = new DevExpress.XtraEditors.PanelControl();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.imMeetingFilterPanel1 = new iMeetingX.Gui.Controls.IMMeetingFilterPanel();
            this.gcMeetings = new DevExpress.XtraGrid.GridControl();
            this.gridViewMeetings = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnMeetingState = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnMeetingName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.edtSearchMeetings = new DevExpress.XtraEditors.PopupContainerEdit();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.lblMeetingsTableHeader = new DevExpress.XtraEditors.LabelControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.gcTemplates = new DevExpress.XtraGrid.GridControl();
            this.gridViewTemplates = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.edtSearchTemplates = new DevExpress.XtraEditors.ButtonEdit();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.lblTemplatesTableHeader = new DevExpress.XtraEditors.LabelControl();
            this.splitter1 = new iMeetingX.Gui.Controls.IMSplitter();
            this.floPanel = new iMeetingX.Gui.Controls.IMFlowLayoutPanel();
            this.pnlProps = new iMeetingX.Gui.Controls.IMCollapseablePanel();
            this.pcLocations = new iMeetingX.Gui.Controls.LocationPopupControlContainer(this.components);
            this.lbcLocations = new DevExpress.XtraEditors.ListBoxControl();
            this.ddbLocations = new DevExpress.XtraEditors.DropDownButton();
            this.edtMeetingLocation = new DevExpress.XtraEditors.MemoEdit();
            this.flpMeetingState = new System.Windows.Forms.FlowLayoutPanel();
            this.lblMeetingStateLabel = new DevExpress.XtraEditors.LabelControl();
            this.imgMeetingState = new DevExpress.XtraEditors.PictureEdit();
            this.lblMeetingState = new DevExpress.XtraEditors.LabelControl();
            this.lblMeetingType = new DevExpress.XtraEditors.LabelControl();
            this.lblMeetingFinish = new DevExpress.XtraEditors.LabelControl();
            this.lblMeetingLocation = new DevExpress.XtraEditors.LabelControl();
            this.lblMeetingStart = new DevExpress.XtraEditors.LabelControl();
            this.lblMeetingName = new DevExpress.XtraEditors.LabelControl();
            this.edtMeetingType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.edtMeetingFinish = new DevExpress.XtraEditors.DateEdit();
            this.edtMeetingStart = new DevExpress.XtraEditors.DateEdit();
            this.edtMeetingName = new DevExpress.XtraEditors.TextEdit();
            this.pnlParticipants = new iMeetingX.Gui.Controls.IMCollapseablePanel();
            this.gcParticipants = new DevExpress.XtraGrid.GridControl();
            this.gridViewParticipants = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcParticipantsPresence = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPresence = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.gcParticipantsName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcParticipantCompany = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcParticipantNotes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlObjectives = new iMeetingX.Gui.Controls.IMCollapseablePanel();
            this.gcObjectives = new DevExpress.XtraGrid.GridControl();
            this.gridViewObjectives = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcObjectivesId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcObjectiveType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riObjectivesType = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gcObjectiveTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlAgenda = new iMeetingX.Gui.Controls.IMCollapseablePanel();
            this.edtAgendaNotes = new DevExpress.XtraEditors.MemoEdit();
            this.lblAgendaNotes = new DevExpress.XtraEditors.LabelControl();
            this.gcAgenda = new DevExpress.XtraGrid.GridControl();
            this.gridViewAgenda = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcAgendaId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcAgendaTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcAgendaStart = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTimeEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.gcAgendaDuration = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTimeSpanEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeSpanEdit();
            this.gcAgendaFinish = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcAgendaResponsible = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlAttachments = new iMeetingX.Gui.Controls.IMCollapseablePanel();
            this.gcAttachments = new DevExpress.XtraGrid.GridControl();
            this.gridViewAttachments = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcAttachmentId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcAttachmentName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcAttachmentLastChange = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcAttachmentType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcAttachmentSize = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemIMMemoExEdit1 = new iMeetingX.Gui.Controls.RepositoryItemIMMemoExEdit();
            this.panelRight = new DevExpress.XtraEditors.PanelControl();
            this.lblMeetingsStatus = new DevExpress.XtraEditors.LabelControl();
            this.editTimer = new System.Windows.Forms.Timer(this.components);
            this.pmObjectivesOptions = new DevExpress.XtraBars.PopupMenu(this.components);
            this.pmParticipantsOptions = new DevExpress.XtraBars.PopupMenu(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.toolTipControllerAttachments = new DevExpress.Utils.ToolTipController(this.components);
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmObjectives)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmAgendaOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmAttachmentOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmMeetingsOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmTemplateOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelLeft)).BeginInit();
            this.panelLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMeetings)).BeginInit();
            this.pnlMeetings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).BeginInit();
            this.popupContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcMeetings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMeetings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtSearchMeetings.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcTemplates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewTemplates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtSearchTemplates.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            this.panelControl6.SuspendLayout();
            this.floPanel.SuspendLayout();
            this.pnlProps.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcLocations)).BeginInit();
            this.pcLocations.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbcLocations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMeetingLocation.Properties)).BeginInit();
            this.flpMeetingState.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgMeetingState.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMeetingType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMeetingFinish.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMeetingFinish.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMeetingStart.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMeetingStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMeetingName.Properties)).BeginInit();
            this.pnlParticipants.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcParticipants)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewParticipants)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPresence)).BeginInit();
            this.pnlObjectives.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcObjectives)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewObjectives)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riObjectivesType)).BeginInit();
            this.pnlAgenda.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtAgendaNotes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcAgenda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAgenda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTimeEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTimeSpanEdit2)).BeginInit();
            this.pnlAttachments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcAttachments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAttachments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemIMMemoExEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelRight)).BeginInit();
            this.panelRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pmObjectivesOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmParticipantsOptions)).BeginInit();
            this.SuspendLayout();
            // 
            // imChangeDefaultFontControl1
            // 
            this.imChangeDefaultFontControl1.DefaultFontProperty = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.imChangeDefaultFontControl1.Location = new System.Drawing.Point(134, 5);
            this.imChangeDefaultFontControl1.Name = "imChangeDefaultFontControl1";
            this.imChangeDefaultFontControl1.Size = new System.Drawing.Size(42, 17);
            this.imChangeDefaultFontControl1.TabIndex = 1;
            this.imChangeDefaultFontControl1.Text = "imChangeDefaultFontControl1";
            // 
            // repositoryItemMemoEdit2
            // 
            this.repositoryItemMemoEdit2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemMemoEdit2.Name = "repositoryItemMemoEdit2";
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowMoveBarOnToolbar = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2,
            this.bar3,
            this.bar4,
            this.bar5,
            this.barMeetingsCommands,
            this.bar6});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.DockControls.Add(this.standaloneBarDockMeetings);
            this.barManager1.DockControls.Add(this.standaloneBarDockParticipants);
            this.barManager1.DockControls.Add(this.standaloneBarDockObjectives);
            this.barManager1.DockControls.Add(this.standaloneBarDockAgenda);
            this.barManager1.DockControls.Add(this.standaloneBarDockAttachments);
            this.barManager1.DockControls.Add(this.standaloneBarDockTemplates);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbiParticipantAdd,
            this.bbiParticipantDelete,
            this.bbiObjectiveAdd,
            this.bbiObjectiveDelete,
            this.bbiAgendaAdd,
            this.bbiAgendaDelete,
            this.bbiAttachmentAdd,
            this.bbiAttachmentDelete,
            this.bbiAgendaOptions,
            this.bbiAttachmentOptions,
            this.bbiMeetingAdd,
            this.bbiMeetingDelete,
            this.bbiMeetingOptions,
            this.bbiTemplateAdd,
            this.bbiTemplateDelete,
            this.bbiTemplateOptions,
            this.bbiMeetingExecute,
            this.barCheckItem1,
            this.barCheckItem2,
            this.bbiAddObjective,
            this.bbiAddNoneObjective,
            this.bbiAgendaAssignResponsible,
            this.bbiAgendaRemoveResponsible,
            this.bbiAgendaRemoveDelay,
            this.bbiAttachmentSaveAs,
            this.bbiAttachmentOpen,
            this.bbiMeetingSaveAsTemplate,
            this.bbiMeetingSendInvitations,
            this.bbiMeetingPrintInvitations,
            this.bbiTemplateCreateMeeting,
            this.bbiParticipantShow,
            this.bbiParticipantSendInvitation,
            this.bbiObjectivesMoveUp,
            this.bbiObjectivesMoveDown,
            this.bbiAgendaItemMoveUp,
            this.bbiAgendaItemMoveDown,
            this.bciAttachmentsShowDescription,
            this.bbiAttachmentsShowProperties,
            this.bbiMeetingDuplicate,
            this.bbiMeetingArchive,
            this.bsiParticipantState,
            this.bbiParticipantStatePresent,
            this.bbiParticipantStateAbsent,
            this.bbiParticipantStateAbsentUnexcused,
            this.bbiObjectiveEdit,
            this.bbiAgendaEdit});
            this.barManager1.MaxItemId = 52;
            // 
            // bar2
            // 
            this.bar2.BarItemHorzIndent = 1;
            this.bar2.BarItemVertIndent = 1;
            this.bar2.BarName = "ParticipantsCommands";
            this.bar2.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Standalone;
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiParticipantAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiParticipantDelete)});
            this.bar2.OptionsBar.DisableClose = true;
            this.bar2.OptionsBar.DisableCustomization = true;
            this.bar2.OptionsBar.DrawBorder = false;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.StandaloneBarDockControl = this.standaloneBarDockParticipants;
            this.bar2.Text = "ParticipantsCommands";
            // 
            // bbiParticipantAdd
            // 
            this.bbiParticipantAdd.Caption = "ParticipantAdd";
            this.bbiParticipantAdd.Id = 0;
            this.bbiParticipantAdd.ImageOptions.Image = global::iMeetingX.Properties.Resources.Add_thin_10x_16x;
            this.bbiParticipantAdd.Name = "bbiParticipantAdd";
            this.bbiParticipantAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiParticipantAdd_ItemClick);
            // 
            // bbiParticipantDelete
            // 
            this.bbiParticipantDelete.Caption = "ParticipantDelete";
            this.bbiParticipantDelete.Id = 1;
            this.bbiParticipantDelete.ImageOptions.Image = global::iMeetingX.Properties.Resources.Remove_thin_10x_16x;
            this.bbiParticipantDelete.Name = "bbiParticipantDelete";
            this.bbiParticipantDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiParticipantDelete_ItemClick);
            // 
            // standaloneBarDockParticipants
            // 
            this.standaloneBarDockParticipants.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.standaloneBarDockParticipants.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.standaloneBarDockParticipants.Appearance.Options.UseBackColor = true;
            this.standaloneBarDockParticipants.CausesValidation = false;
            this.standaloneBarDockParticipants.Location = new System.Drawing.Point(19, 100);
            this.standaloneBarDockParticipants.Manager = this.barManager1;
            this.standaloneBarDockParticipants.Name = "standaloneBarDockParticipants";
            this.standaloneBarDockParticipants.Size = new System.Drawing.Size(219, 24);
            this.standaloneBarDockParticipants.Text = "standaloneBarDockControl2";
            // 
            // bar3
            // 
            this.bar3.BarItemHorzIndent = 1;
            this.bar3.BarItemVertIndent = 1;
            this.bar3.BarName = "ObjectivesCommands";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Standalone;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiObjectiveAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiObjectiveDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiObjectivesMoveUp, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiObjectivesMoveDown)});
            this.bar3.OptionsBar.DisableClose = true;
            this.bar3.OptionsBar.DisableCustomization = true;
            this.bar3.OptionsBar.DrawBorder = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.StandaloneBarDockControl = this.standaloneBarDockObjectives;
            this.bar3.Text = "ObjectivesCommands";
            // 
            // bbiObjectiveAdd
            // 
            this.bbiObjectiveAdd.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.bbiObjectiveAdd.Caption = "ObjectiveAdd";
            this.bbiObjectiveAdd.DropDownControl = this.pmObjectives;
            this.bbiObjectiveAdd.Id = 2;
            this.bbiObjectiveAdd.ImageOptions.Image = global::iMeetingX.Properties.Resources.Add_thin_10x_16x;
            this.bbiObjectiveAdd.Name = "bbiObjectiveAdd";
            this.bbiObjectiveAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiObjectiveAdd_ItemClick);
            // 
            // pmObjectives
            // 
            this.pmObjectives.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAddObjective),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAddNoneObjective)});
            this.pmObjectives.Manager = this.barManager1;
            this.pmObjectives.Name = "pmObjectives";
            // 
            // bbiAddObjective
            // 
            this.bbiAddObjective.Caption = "AddObjective";
            this.bbiAddObjective.Id = 24;
            this.bbiAddObjective.ImageOptions.Image = global::iMeetingX.Properties.Resources.IMObjective;
            this.bbiAddObjective.Name = "bbiAddObjective";
            this.bbiAddObjective.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAddObjective_ItemClick);
            // 
            // bbiAddNoneObjective
            // 
            this.bbiAddNoneObjective.Caption = "AddNonObjective";
            this.bbiAddNoneObjective.Id = 25;
            this.bbiAddNoneObjective.ImageOptions.Image = global::iMeetingX.Properties.Resources.IMNonObjective;
            this.bbiAddNoneObjective.Name = "bbiAddNoneObjective";
            this.bbiAddNoneObjective.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAddNoneObjective_ItemClick);
            // 
            // bbiObjectiveDelete
            // 
            this.bbiObjectiveDelete.Caption = "ObjectiveDelete";
            this.bbiObjectiveDelete.Id = 3;
            this.bbiObjectiveDelete.ImageOptions.Image = global::iMeetingX.Properties.Resources.Remove_thin_10x_16x;
            this.bbiObjectiveDelete.Name = "bbiObjectiveDelete";
            this.bbiObjectiveDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiObjectiveDelete_ItemClick);
            // 
            // bbiObjectivesMoveUp
            // 
            this.bbiObjectivesMoveUp.Caption = "Move Up";
            this.bbiObjectivesMoveUp.Id = 37;
            this.bbiObjectivesMoveUp.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiObjectivesMoveUp.ImageOptions.Image")));
            this.bbiObjectivesMoveUp.Name = "bbiObjectivesMoveUp";
            this.bbiObjectivesMoveUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiObjectivesMoveUp_ItemClick);
            // 
            // bbiObjectivesMoveDown
            // 
            this.bbiObjectivesMoveDown.Caption = "Move Down";
            this.bbiObjectivesMoveDown.Id = 38;
            this.bbiObjectivesMoveDown.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiObjectivesMoveDown.ImageOptions.Image")));
            this.bbiObjectivesMoveDown.Name = "bbiObjectivesMoveDown";
            this.bbiObjectivesMoveDown.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiObjectivesMoveDown_ItemClick);
            // 
            // standaloneBarDockObjectives
            // 
            this.standaloneBarDockObjectives.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.standaloneBarDockObjectives.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.standaloneBarDockObjectives.Appearance.Options.UseBackColor = true;
            this.standaloneBarDockObjectives.CausesValidation = false;
            this.standaloneBarDockObjectives.Location = new System.Drawing.Point(19, 100);
            this.standaloneBarDockObjectives.Manager = this.barManager1;
            this.standaloneBarDockObjectives.Name = "standaloneBarDockObjectives";
            this.standaloneBarDockObjectives.Size = new System.Drawing.Size(220, 24);
            this.standaloneBarDockObjectives.Text = "standaloneBarDockControl1";
            // 
            // bar4
            // 
            this.bar4.BarItemHorzIndent = 1;
            this.bar4.BarItemVertIndent = 1;
            this.bar4.BarName = "AgendaCommands";
            this.bar4.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Standalone;
            this.bar4.DockCol = 0;
            this.bar4.DockRow = 0;
            this.bar4.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar4.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAgendaAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAgendaDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAgendaOptions),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAgendaItemMoveUp, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAgendaItemMoveDown)});
            this.bar4.OptionsBar.AllowRename = true;
            this.bar4.OptionsBar.DisableClose = true;
            this.bar4.OptionsBar.DisableCustomization = true;
            this.bar4.OptionsBar.DrawBorder = false;
            this.bar4.OptionsBar.DrawDragBorder = false;
            this.bar4.StandaloneBarDockControl = this.standaloneBarDockAgenda;
            this.bar4.Text = "AgendaCommands";
            // 
            // bbiAgendaAdd
            // 
            this.bbiAgendaAdd.Caption = "AgendaAdd";
            this.bbiAgendaAdd.Id = 4;
            this.bbiAgendaAdd.ImageOptions.Image = global::iMeetingX.Properties.Resources.Add_thin_10x_16x;
            this.bbiAgendaAdd.Name = "bbiAgendaAdd";
            this.bbiAgendaAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAgendaAdd_ItemClick);
            // 
            // bbiAgendaDelete
            // 
            this.bbiAgendaDelete.Caption = "AgendaDelete";
            this.bbiAgendaDelete.Id = 5;
            this.bbiAgendaDelete.ImageOptions.Image = global::iMeetingX.Properties.Resources.Remove_thin_10x_16x;
            this.bbiAgendaDelete.Name = "bbiAgendaDelete";
            this.bbiAgendaDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAgendaDelete_ItemClick);
            // 
            // bbiAgendaOptions
            // 
            this.bbiAgendaOptions.ActAsDropDown = true;
            this.bbiAgendaOptions.AllowDrawArrow = false;
            this.bbiAgendaOptions.AllowDrawArrowInMenu = false;
            this.bbiAgendaOptions.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.bbiAgendaOptions.Caption = "AgendaOptions";
            this.bbiAgendaOptions.DropDownControl = this.pmAgendaOptions;
            this.bbiAgendaOptions.Id = 8;
            this.bbiAgendaOptions.ImageOptions.Image = global::iMeetingX.Properties.Resources.Ellipsis_16x;
            this.bbiAgendaOptions.Name = "bbiAgendaOptions";
            // 
            // pmAgendaOptions
            // 
            this.pmAgendaOptions.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAgendaAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAgendaEdit, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAgendaAssignResponsible),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAgendaRemoveResponsible),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAgendaRemoveDelay),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAgendaItemMoveUp, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAgendaItemMoveDown),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAgendaDelete, true)});
            this.pmAgendaOptions.Manager = this.barManager1;
            this.pmAgendaOptions.Name = "pmAgendaOptions";
            // 
            // bbiAgendaEdit
            // 
            this.bbiAgendaEdit.Caption = "AgendaEdit";
            this.bbiAgendaEdit.Id = 51;
            this.bbiAgendaEdit.Name = "bbiAgendaEdit";
            this.bbiAgendaEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAgendaEdit_ItemClick);
            // 
            // bbiAgendaAssignResponsible
            // 
            this.bbiAgendaAssignResponsible.Caption = "AgendaAssignResponsible";
            this.bbiAgendaAssignResponsible.Id = 26;
            this.bbiAgendaAssignResponsible.Name = "bbiAgendaAssignResponsible";
            this.bbiAgendaAssignResponsible.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAgendaAssignResponsible_ItemClick);
            // 
            // bbiAgendaRemoveResponsible
            // 
            this.bbiAgendaRemoveResponsible.Caption = "AgendaRemoveResponsible";
            this.bbiAgendaRemoveResponsible.Id = 27;
            this.bbiAgendaRemoveResponsible.Name = "bbiAgendaRemoveResponsible";
            this.bbiAgendaRemoveResponsible.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAgendaRemoveResponsible_ItemClick);
            // 
            // bbiAgendaRemoveDelay
            // 
            this.bbiAgendaRemoveDelay.Caption = "AgendaRemoveDelay";
            this.bbiAgendaRemoveDelay.Id = 28;
            this.bbiAgendaRemoveDelay.Name = "bbiAgendaRemoveDelay";
            this.bbiAgendaRemoveDelay.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAgendaRemoveDelay_ItemClick);
            // 
            // bbiAgendaItemMoveUp
            // 
            this.bbiAgendaItemMoveUp.Caption = "Move Up";
            this.bbiAgendaItemMoveUp.Id = 39;
            this.bbiAgendaItemMoveUp.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiAgendaItemMoveUp.ImageOptions.Image")));
            this.bbiAgendaItemMoveUp.Name = "bbiAgendaItemMoveUp";
            this.bbiAgendaItemMoveUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAgendaItemMoveUp_ItemClick);
            // 
            // bbiAgendaItemMoveDown
            // 
            this.bbiAgendaItemMoveDown.Caption = "Move Down";
            this.bbiAgendaItemMoveDown.Id = 40;
            this.bbiAgendaItemMoveDown.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiAgendaItemMoveDown.ImageOptions.Image")));
            this.bbiAgendaItemMoveDown.Name = "bbiAgendaItemMoveDown";
            this.bbiAgendaItemMoveDown.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAgendaItemMoveDown_ItemClick);
            // 
            // standaloneBarDockAgenda
            // 
            this.standaloneBarDockAgenda.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.standaloneBarDockAgenda.Appearance.Options.UseBackColor = true;
            this.standaloneBarDockAgenda.CausesValidation = false;
            this.standaloneBarDockAgenda.Location = new System.Drawing.Point(19, 100);
            this.standaloneBarDockAgenda.Manager = this.barManager1;
            this.standaloneBarDockAgenda.Name = "standaloneBarDockAgenda";
            this.standaloneBarDockAgenda.Size = new System.Drawing.Size(220, 24);
            this.standaloneBarDockAgenda.Text = "standaloneBarDockControl3";
            // 
            // bar5
            // 
            this.bar5.BarItemHorzIndent = 1;
            this.bar5.BarItemVertIndent = 1;
            this.bar5.BarName = "AttachmentsCommands";
            this.bar5.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Standalone;
            this.bar5.DockCol = 0;
            this.bar5.DockRow = 0;
            this.bar5.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar5.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAttachmentAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAttachmentDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAttachmentOptions)});
            this.bar5.OptionsBar.AllowRename = true;
            this.bar5.OptionsBar.DisableClose = true;
            this.bar5.OptionsBar.DisableCustomization = true;
            this.bar5.OptionsBar.DrawBorder = false;
            this.bar5.OptionsBar.DrawDragBorder = false;
            this.bar5.StandaloneBarDockControl = this.standaloneBarDockAttachments;
            this.bar5.Text = "AttachmentsCommands";
            // 
            // bbiAttachmentAdd
            // 
            this.bbiAttachmentAdd.Caption = "AttachmentAdd";
            this.bbiAttachmentAdd.Id = 6;
            this.bbiAttachmentAdd.ImageOptions.Image = global::iMeetingX.Properties.Resources.Add_thin_10x_16x;
            this.bbiAttachmentAdd.Name = "bbiAttachmentAdd";
            this.bbiAttachmentAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAttachmentAdd_ItemClick);
            // 
            // bbiAttachmentDelete
            // 
            this.bbiAttachmentDelete.Caption = "AttachmentDelete";
            this.bbiAttachmentDelete.Id = 7;
            this.bbiAttachmentDelete.ImageOptions.Image = global::iMeetingX.Properties.Resources.Remove_thin_10x_16x;
            this.bbiAttachmentDelete.Name = "bbiAttachmentDelete";
            this.bbiAttachmentDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAttachmentDelete_ItemClick);
            // 
            // bbiAttachmentOptions
            // 
            this.bbiAttachmentOptions.ActAsDropDown = true;
            this.bbiAttachmentOptions.AllowDrawArrow = false;
            this.bbiAttachmentOptions.AllowDrawArrowInMenu = false;
            this.bbiAttachmentOptions.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.bbiAttachmentOptions.Caption = "AttachmentOptions";
            this.bbiAttachmentOptions.DropDownControl = this.pmAttachmentOptions;
            this.bbiAttachmentOptions.Id = 9;
            this.bbiAttachmentOptions.ImageOptions.Image = global::iMeetingX.Properties.Resources.Ellipsis_16x;
            this.bbiAttachmentOptions.Name = "bbiAttachmentOptions";
            // 
            // pmAttachmentOptions
            // 
            this.pmAttachmentOptions.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAttachmentAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAttachmentsShowProperties),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAttachmentDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAttachmentOpen, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAttachmentSaveAs),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciAttachmentsShowDescription, true)});
            this.pmAttachmentOptions.Manager = this.barManager1;
            this.pmAttachmentOptions.Name = "pmAttachmentOptions";
            // 
            // bbiAttachmentsShowProperties
            // 
            this.bbiAttachmentsShowProperties.Caption = "AttachmentShowProperties";
            this.bbiAttachmentsShowProperties.Id = 43;
            this.bbiAttachmentsShowProperties.Name = "bbiAttachmentsShowProperties";
            this.bbiAttachmentsShowProperties.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAttachmentsShowProperties_ItemClick);
            // 
            // bbiAttachmentOpen
            // 
            this.bbiAttachmentOpen.Caption = "AttachmentOpen";
            this.bbiAttachmentOpen.Id = 30;
            this.bbiAttachmentOpen.Name = "bbiAttachmentOpen";
            this.bbiAttachmentOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAttachmentOpen_ItemClick);
            // 
            // bbiAttachmentSaveAs
            // 
            this.bbiAttachmentSaveAs.Caption = "AttachmentSaveAs";
            this.bbiAttachmentSaveAs.Id = 29;
            this.bbiAttachmentSaveAs.Name = "bbiAttachmentSaveAs";
            this.bbiAttachmentSaveAs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAttachmentSaveAs_ItemClick);
            // 
            // bciAttachmentsShowDescription
            // 
            this.bciAttachmentsShowDescription.Caption = "AttachmentShowDescription";
            this.bciAttachmentsShowDescription.Id = 42;
            this.bciAttachmentsShowDescription.Name = "bciAttachmentsShowDescription";
            this.bciAttachmentsShowDescription.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciAttachmentsShowDescription_CheckedChanged);
            // 
            // standaloneBarDockAttachments
            // 
            this.standaloneBarDockAttachments.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.standaloneBarDockAttachments.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.standaloneBarDockAttachments.Appearance.Options.UseBackColor = true;
            this.standaloneBarDockAttachments.Appearance.Options.UseFont = true;
            this.standaloneBarDockAttachments.CausesValidation = false;
            this.standaloneBarDockAttachments.Location = new System.Drawing.Point(19, 100);
            this.standaloneBarDockAttachments.Manager = this.barManager1;
            this.standaloneBarDockAttachments.Name = "standaloneBarDockAttachments";
            this.standaloneBarDockAttachments.Size = new System.Drawing.Size(220, 24);
            this.standaloneBarDockAttachments.Text = "standaloneBarDockControl2";
            // 
            // barMeetingsCommands
            // 
            this.barMeetingsCommands.BarItemHorzIndent = 1;
            this.barMeetingsCommands.BarItemVertIndent = 1;
            this.barMeetingsCommands.BarName = "MeetingsCommands";
            this.barMeetingsCommands.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Standalone;
            this.barMeetingsCommands.DockCol = 0;
            this.barMeetingsCommands.DockRow = 0;
            this.barMeetingsCommands.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.barMeetingsCommands.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiMeetingAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiMeetingDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiMeetingOptions)});
            this.barMeetingsCommands.OptionsBar.AllowQuickCustomization = false;
            this.barMeetingsCommands.OptionsBar.DisableClose = true;
            this.barMeetingsCommands.OptionsBar.DisableCustomization = true;
            this.barMeetingsCommands.OptionsBar.DrawBorder = false;
            this.barMeetingsCommands.StandaloneBarDockControl = this.standaloneBarDockMeetings;
            this.barMeetingsCommands.Text = "MeetingsCommands";
            // 
            // bbiMeetingAdd
            // 
            this.bbiMeetingAdd.Caption = "MeetingAdd";
            this.bbiMeetingAdd.Id = 10;
            this.bbiMeetingAdd.ImageOptions.Image = global::iMeetingX.Properties.Resources.Add_thin_10x_16x;
            this.bbiMeetingAdd.Name = "bbiMeetingAdd";
            this.bbiMeetingAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiMeetingAdd_ItemClick);
            // 
            // bbiMeetingDelete
            // 
            this.bbiMeetingDelete.Caption = "MeetingDelete";
            this.bbiMeetingDelete.Id = 11;
            this.bbiMeetingDelete.ImageOptions.Image = global::iMeetingX.Properties.Resources.Remove_thin_10x_16x;
            this.bbiMeetingDelete.Name = "bbiMeetingDelete";
            this.bbiMeetingDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiMeetingDelete_ItemClick);
            // 
            // bbiMeetingOptions
            // 
            this.bbiMeetingOptions.ActAsDropDown = true;
            this.bbiMeetingOptions.AllowDrawArrow = false;
            this.bbiMeetingOptions.AllowDrawArrowInMenu = false;
            this.bbiMeetingOptions.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.bbiMeetingOptions.Caption = "MeetingOptions";
            this.bbiMeetingOptions.DropDownControl = this.pmMeetingsOptions;
            this.bbiMeetingOptions.Id = 12;
            this.bbiMeetingOptions.ImageOptions.Image = global::iMeetingX.Properties.Resources.Ellipsis_16x;
            this.bbiMeetingOptions.Name = "bbiMeetingOptions";
            // 
            // pmMeetingsOptions
            // 
            this.pmMeetingsOptions.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiMeetingAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiMeetingDuplicate),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiMeetingSaveAsTemplate),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiMeetingSendInvitations, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiMeetingPrintInvitations),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiMeetingArchive, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiMeetingDelete)});
            this.pmMeetingsOptions.Manager = this.barManager1;
            this.pmMeetingsOptions.Name = "pmMeetingsOptions";
            // 
            // bbiMeetingDuplicate
            // 
            this.bbiMeetingDuplicate.Caption = "MeetingDuplicate";
            this.bbiMeetingDuplicate.Id = 44;
            this.bbiMeetingDuplicate.Name = "bbiMeetingDuplicate";
            this.bbiMeetingDuplicate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiMeetingDuplicate_ItemClick);
            // 
            // bbiMeetingSaveAsTemplate
            // 
            this.bbiMeetingSaveAsTemplate.Caption = "MeetingSaveAsTemplate";
            this.bbiMeetingSaveAsTemplate.Id = 31;
            this.bbiMeetingSaveAsTemplate.Name = "bbiMeetingSaveAsTemplate";
            this.bbiMeetingSaveAsTemplate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiMeetingSaveAsTemplate_ItemClick);
            // 
            // bbiMeetingSendInvitations
            // 
            this.bbiMeetingSendInvitations.Caption = "MeetingSendInvitations";
            this.bbiMeetingSendInvitations.Id = 32;
            this.bbiMeetingSendInvitations.ImageOptions.Image = global::iMeetingX.Properties.Resources.Send16;
            this.bbiMeetingSendInvitations.Name = "bbiMeetingSendInvitations";
            this.bbiMeetingSendInvitations.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiMeetingSendInvitations_ItemClick);
            // 
            // bbiMeetingPrintInvitations
            // 
            this.bbiMeetingPrintInvitations.Caption = "MeetingPrintInvitations";
            this.bbiMeetingPrintInvitations.Id = 33;
            this.bbiMeetingPrintInvitations.ImageOptions.Image = global::iMeetingX.Properties.Resources.Print16;
            this.bbiMeetingPrintInvitations.Name = "bbiMeetingPrintInvitations";
            this.bbiMeetingPrintInvitations.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiMeetingPrintInvitations_ItemClick);
            // 
            // bbiMeetingArchive
            // 
            this.bbiMeetingArchive.Caption = "MeetingArchive";
            this.bbiMeetingArchive.Id = 45;
            this.bbiMeetingArchive.ImageOptions.Image = global::iMeetingX.Properties.Resources.Archive16;
            this.bbiMeetingArchive.Name = "bbiMeetingArchive";
            this.bbiMeetingArchive.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiMeetingArchive_ItemClick);
            // 
            // standaloneBarDockMeetings
            // 
            this.standaloneBarDockMeetings.Appearance.BackColor = System.Drawing.Color.White;
            this.standaloneBarDockMeetings.Appearance.Options.UseBackColor = true;
            this.standaloneBarDockMeetings.CausesValidation = false;
            this.standaloneBarDockMeetings.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.standaloneBarDockMeetings.Location = new System.Drawing.Point(0, 251);
            this.standaloneBarDockMeetings.Manager = this.barManager1;
            this.standaloneBarDockMeetings.Margin = new System.Windows.Forms.Padding(0);
            this.standaloneBarDockMeetings.Name = "standaloneBarDockMeetings";
            this.standaloneBarDockMeetings.Size = new System.Drawing.Size(200, 27);
            this.standaloneBarDockMeetings.Text = "standaloneBarDockControl1";
            // 
            // bar6
            // 
            this.bar6.BarItemHorzIndent = 1;
            this.bar6.BarItemVertIndent = 1;
            this.bar6.BarName = "TemplatesCommands";
            this.bar6.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Standalone;
            this.bar6.DockCol = 0;
            this.bar6.DockRow = 0;
            this.bar6.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar6.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiTemplateAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiTemplateDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiTemplateOptions)});
            this.bar6.OptionsBar.AllowQuickCustomization = false;
            this.bar6.OptionsBar.AllowRename = true;
            this.bar6.OptionsBar.DrawBorder = false;
            this.bar6.OptionsBar.DrawDragBorder = false;
            this.bar6.StandaloneBarDockControl = this.standaloneBarDockTemplates;
            this.bar6.Text = "TemplatesCommands";
            // 
            // bbiTemplateAdd
            // 
            this.bbiTemplateAdd.Caption = "TemplateAdd";
            this.bbiTemplateAdd.Id = 13;
            this.bbiTemplateAdd.ImageOptions.Image = global::iMeetingX.Properties.Resources.Add_thin_10x_16x;
            this.bbiTemplateAdd.Name = "bbiTemplateAdd";
            this.bbiTemplateAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiTemplateAdd_ItemClick);
            // 
            // bbiTemplateDelete
            // 
            this.bbiTemplateDelete.Caption = "TemplateDelete";
            this.bbiTemplateDelete.Id = 14;
            this.bbiTemplateDelete.ImageOptions.Image = global::iMeetingX.Properties.Resources.Remove_thin_10x_16x;
            this.bbiTemplateDelete.Name = "bbiTemplateDelete";
            this.bbiTemplateDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiTemplateDelete_ItemClick);
            // 
            // bbiTemplateOptions
            // 
            this.bbiTemplateOptions.ActAsDropDown = true;
            this.bbiTemplateOptions.AllowDrawArrow = false;
            this.bbiTemplateOptions.AllowDrawArrowInMenu = false;
            this.bbiTemplateOptions.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.bbiTemplateOptions.Caption = "TemplateOptions";
            this.bbiTemplateOptions.DropDownControl = this.pmTemplateOptions;
            this.bbiTemplateOptions.Id = 15;
            this.bbiTemplateOptions.ImageOptions.Image = global::iMeetingX.Properties.Resources.Ellipsis_16x;
            this.bbiTemplateOptions.Name = "bbiTemplateOptions";
            // 
            // pmTemplateOptions
            // 
            this.pmTemplateOptions.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiTemplateAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiTemplateCreateMeeting),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiTemplateDelete, true)});
            this.pmTemplateOptions.Manager = this.barManager1;
            this.pmTemplateOptions.Name = "pmTemplateOptions";
            // 
            // bbiTemplateCreateMeeting
            // 
            this.bbiTemplateCreateMeeting.Caption = "TemplateCreateMeeting";
            this.bbiTemplateCreateMeeting.Id = 34;
            this.bbiTemplateCreateMeeting.Name = "bbiTemplateCreateMeeting";
            this.bbiTemplateCreateMeeting.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiTemplateCreateMeeting_ItemClick);
            // 
            // standaloneBarDockTemplates
            // 
            this.standaloneBarDockTemplates.Appearance.BackColor = System.Drawing.Color.White;
            this.standaloneBarDockTemplates.Appearance.Options.UseBackColor = true;
            this.standaloneBarDockTemplates.CausesValidation = false;
            this.standaloneBarDockTemplates.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.standaloneBarDockTemplates.Location = new System.Drawing.Point(0, 193);
            this.standaloneBarDockTemplates.Manager = this.barManager1;
            this.standaloneBarDockTemplates.Name = "standaloneBarDockTemplates";
            this.standaloneBarDockTemplates.Size = new System.Drawing.Size(200, 27);
            this.standaloneBarDockTemplates.Text = "standaloneBarDockControl2";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(876, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 498);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(876, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 498);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(876, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 498);
            // 
            // bbiMeetingExecute
            // 
            this.bbiMeetingExecute.Caption = "Complete Planning";
            this.bbiMeetingExecute.Id = 20;
            this.bbiMeetingExecute.ImageOptions.Image = global::iMeetingX.Properties.Resources.Forward16;
            this.bbiMeetingExecute.Name = "bbiMeetingExecute";
            this.bbiMeetingExecute.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiMeetingExecute_ItemClick);
            // 
            // barCheckItem1
            // 
            this.barCheckItem1.BindableChecked = true;
            this.barCheckItem1.Caption = "Plan";
            this.barCheckItem1.Checked = true;
            this.barCheckItem1.GroupIndex = 1;
            this.barCheckItem1.Id = 22;
            this.barCheckItem1.Name = "barCheckItem1";
            // 
            // barCheckItem2
            // 
            this.barCheckItem2.Caption = "Perform";
            this.barCheckItem2.GroupIndex = 1;
            this.barCheckItem2.Id = 23;
            this.barCheckItem2.Name = "barCheckItem2";
            // 
            // bbiParticipantShow
            // 
            this.bbiParticipantShow.Caption = "ParticipantShow";
            this.bbiParticipantShow.Id = 35;
            this.bbiParticipantShow.Name = "bbiParticipantShow";
            this.bbiParticipantShow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiParticipantShow_ItemClick);
            // 
            // bbiParticipantSendInvitation
            // 
            this.bbiParticipantSendInvitation.Caption = "ParticipantSendInvitation";
            this.bbiParticipantSendInvitation.Id = 36;
            this.bbiParticipantSendInvitation.ImageOptions.Image = global::iMeetingX.Properties.Resources.Send16;
            this.bbiParticipantSendInvitation.Name = "bbiParticipantSendInvitation";
            this.bbiParticipantSendInvitation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiParticipantSendInvitation_ItemClick);
            // 
            // bsiParticipantState
            // 
            this.bsiParticipantState.Caption = "ParticipantState";
            this.bsiParticipantState.Id = 46;
            this.bsiParticipantState.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiParticipantStatePresent),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiParticipantStateAbsent),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiParticipantStateAbsentUnexcused)});
            this.bsiParticipantState.Name = "bsiParticipantState";
            // 
            // bbiParticipantStatePresent
            // 
            this.bbiParticipantStatePresent.Caption = "Present";
            this.bbiParticipantStatePresent.Id = 47;
            this.bbiParticipantStatePresent.ImageOptions.Image = global::iMeetingX.Properties.Resources.IMParticipantStatePresent;
            this.bbiParticipantStatePresent.Name = "bbiParticipantStatePresent";
            this.bbiParticipantStatePresent.Tag = 0;
            this.bbiParticipantStatePresent.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.participantStateChanged);
            // 
            // bbiParticipantStateAbsent
            // 
            this.bbiParticipantStateAbsent.Caption = "Absent";
            this.bbiParticipantStateAbsent.Id = 48;
            this.bbiParticipantStateAbsent.ImageOptions.Image = global::iMeetingX.Properties.Resources.IMParticipantStateAbsentExcused;
            this.bbiParticipantStateAbsent.Name = "bbiParticipantStateAbsent";
            this.bbiParticipantStateAbsent.Tag = 1;
            this.bbiParticipantStateAbsent.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.participantStateChanged);
            // 
            // bbiParticipantStateAbsentUnexcused
            // 
            this.bbiParticipantStateAbsentUnexcused.Caption = "Absent Unexcused";
            this.bbiParticipantStateAbsentUnexcused.Id = 49;
            this.bbiParticipantStateAbsentUnexcused.ImageOptions.Image = global::iMeetingX.Properties.Resources.IMParticipantStateAbsentUnexcused;
            this.bbiParticipantStateAbsentUnexcused.Name = "bbiParticipantStateAbsentUnexcused";
            this.bbiParticipantStateAbsentUnexcused.Tag = 2;
            this.bbiParticipantStateAbsentUnexcused.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.participantStateChanged);
            // 
            // bbiObjectiveEdit
            // 
            this.bbiObjectiveEdit.Caption = "ObjectiveEdit";
            this.bbiObjectiveEdit.Id = 50;
            this.bbiObjectiveEdit.Name = "bbiObjectiveEdit";
            this.bbiObjectiveEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiObjectiveEdit_ItemClick);
            // 
            // panelLeft
            // 
            this.panelLeft.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelLeft.Controls.Add(this.splitter2);
            this.panelLeft.Controls.Add(this.pnlMeetings);
            this.panelLeft.Controls.Add(this.panelControl4);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft.Location = new System.Drawing.Point(0, 0);
            this.panelLeft.MaximumSize = new System.Drawing.Size(350, 0);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(200, 498);
            this.panelLeft.TabIndex = 0;
            // 
            // splitter2
            // 
            this.splitter2.BackColor = System.Drawing.SystemColors.Window;
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter2.Location = new System.Drawing.Point(0, 275);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(200, 3);
            this.splitter2.TabIndex = 1;
            this.splitter2.TabStop = false;
            this.splitter2.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter2_SplitterMoved);
            // 
            // pnlMeetings
            // 
            this.pnlMeetings.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlMeetings.Controls.Add(this.popupContainerControl1);
            this.pnlMeetings.Controls.Add(this.standaloneBarDockMeetings);
            this.pnlMeetings.Controls.Add(this.gcMeetings);
            this.pnlMeetings.Controls.Add(this.panelControl1);
            this.pnlMeetings.Controls.Add(this.panelControl2);
            this.pnlMeetings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMeetings.Location = new System.Drawing.Point(0, 0);
            this.pnlMeetings.Name = "pnlMeetings";
            this.pnlMeetings.Size = new System.Drawing.Size(200, 278);
            this.pnlMeetings.TabIndex = 0;
            // 
            // popupContainerControl1
            // 
            this.popupContainerControl1.AlwaysScrollActiveControlIntoView = false;
            this.popupContainerControl1.AutoSize = true;
            this.popupContainerControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.popupContainerControl1.Controls.Add(this.imMeetingFilterPanel1);
            this.popupContainerControl1.Location = new System.Drawing.Point(4, 53);
            this.popupContainerControl1.Margin = new System.Windows.Forms.Padding(0);
            this.popupContainerControl1.Name = "popupContainerControl1";
            this.popupContainerControl1.Size = new System.Drawing.Size(181, 108);
            this.popupContainerControl1.TabIndex = 13;
            // 
            // imMeetingFilterPanel1
            // 
            this.imMeetingFilterPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.imMeetingFilterPanel1.FilterData = null;
            this.imMeetingFilterPanel1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.imMeetingFilterPanel1.Location = new System.Drawing.Point(0, 0);
            this.imMeetingFilterPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.imMeetingFilterPanel1.Name = "imMeetingFilterPanel1";
            this.imMeetingFilterPanel1.Size = new System.Drawing.Size(181, 108);
            this.imMeetingFilterPanel1.TabIndex = 0;
            this.imMeetingFilterPanel1.FilterDataChanged += new System.EventHandler(this.imMeetingFilterPanel1_FilterDataChanged);
            // 
            // gcMeetings
            // 
            this.gcMeetings.AllowDrop = true;
            this.gcMeetings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.gcMeetings.Location = new System.Drawing.Point(0, 53);
            this.gcMeetings.MainView = this.gridViewMeetings;
            this.gcMeetings.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.gcMeetings.Name = "gcMeetings";
            this.gcMeetings.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit2});
            this.gcMeetings.ShowOnlyPredefinedDetails = true;
            this.gcMeetings.Size = new System.Drawing.Size(200, 198);
            this.gcMeetings.TabIndex = 0;
            this.gcMeetings.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewMeetings});
            this.gcMeetings.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.gcMeetings_ProcessGridKey);
            this.gcMeetings.Enter += new System.EventHandler(this.gcMeetings_Enter);
            // 
            // gridViewMeetings
            // 
            this.gridViewMeetings.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gridViewMeetings.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnMeetingState,
            this.gridColumnMeetingName});
            this.gridViewMeetings.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridViewMeetings.GridControl = this.gcMeetings;
            this.gridViewMeetings.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.gridViewMeetings.LevelIndent = 6;
            this.gridViewMeetings.Name = "gridViewMeetings";
            this.gridViewMeetings.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewMeetings.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewMeetings.OptionsBehavior.Editable = false;
            this.gridViewMeetings.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDownFocused;
            this.gridViewMeetings.OptionsBehavior.ReadOnly = true;
            this.gridViewMeetings.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewMeetings.OptionsCustomization.AllowColumnResizing = false;
            this.gridViewMeetings.OptionsMenu.EnableColumnMenu = false;
            this.gridViewMeetings.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewMeetings.OptionsSelection.MultiSelect = true;
            this.gridViewMeetings.OptionsSelection.UseIndicatorForSelection = false;
            this.gridViewMeetings.OptionsView.ShowColumnHeaders = false;
            this.gridViewMeetings.OptionsView.ShowGroupPanel = false;
            this.gridViewMeetings.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewMeetings.OptionsView.ShowIndicator = false;
            this.gridViewMeetings.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewMeetings.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewMeetings.PreviewFieldName = "Start";
            this.gridViewMeetings.PreviewIndent = 0;
            this.gridViewMeetings.RowHeight = 40;
            this.gridViewMeetings.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridViewMeetings_CustomDrawCell);
            this.gridViewMeetings.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView_PopupMenuShowing);
            this.gridViewMeetings.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridViewMeetings_SelectionChanged);
            // 
            // gridColumnMeetingState
            // 
            this.gridColumnMeetingState.Caption = "gridColumn3";
            this.gridColumnMeetingState.FieldName = "StateImage";
            this.gridColumnMeetingState.MaxWidth = 24;
            this.gridColumnMeetingState.MinWidth = 24;
            this.gridColumnMeetingState.Name = "gridColumnMeetingState";
            this.gridColumnMeetingState.Visible = true;
            this.gridColumnMeetingState.VisibleIndex = 0;
            this.gridColumnMeetingState.Width = 24;
            // 
            // gridColumnMeetingName
            // 
            this.gridColumnMeetingName.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.gridColumnMeetingName.Caption = "Title";
            this.gridColumnMeetingName.FieldName = "Name";
            this.gridColumnMeetingName.Name = "gridColumnMeetingName";
            this.gridColumnMeetingName.Visible = true;
            this.gridColumnMeetingName.VisibleIndex = 1;
            // 
            // repositoryItemPictureEdit2
            // 
            this.repositoryItemPictureEdit2.Name = "repositoryItemPictureEdit2";
            this.repositoryItemPictureEdit2.PictureAlignment = System.Drawing.ContentAlignment.TopRight;
            this.repositoryItemPictureEdit2.ReadOnly = true;
            this.repositoryItemPictureEdit2.ShowMenu = false;
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.edtSearchMeetings);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 25);
            this.panelControl1.Margin = new System.Windows.Forms.Padding(0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(200, 22);
            this.panelControl1.TabIndex = 3;
            // 
            // edtSearchMeetings
            // 
            this.edtSearchMeetings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edtSearchMeetings.EditValue = "";
            this.edtSearchMeetings.Location = new System.Drawing.Point(4, 1);
            this.edtSearchMeetings.MenuManager = this.barManager1;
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
            serializableAppearanceObject9.BackColor = System.Drawing.SystemColors.Window;
            serializableAppearanceObject9.Options.UseBackColor = true;
            serializableAppearanceObject9.Options.UseFont = true;
            serializableAppearanceObject18.BackColor = System.Drawing.SystemColors.Window;
            serializableAppearanceObject18.Options.UseBackColor = true;
            serializableAppearanceObject18.Options.UseFont = true;
            serializableAppearanceObject19.BackColor = System.Drawing.SystemColors.Window;
            serializableAppearanceObject19.Options.UseBackColor = true;
            serializableAppearanceObject19.Options.UseFont = true;
            serializableAppearanceObject24.BackColor = System.Drawing.SystemColors.Window;
            serializableAppearanceObject24.Options.UseBackColor = true;
            serializableAppearanceObject24.Options.UseFont = true;
            serializableAppearanceObject25.BackColor = System.Drawing.SystemColors.Window;
            serializableAppearanceObject25.Options.UseBackColor = true;
            serializableAppearanceObject25.Options.UseFont = true;
            serializableAppearanceObject32.BackColor = System.Drawing.SystemColors.Window;
            serializableAppearanceObject32.Options.UseBackColor = true;
            serializableAppearanceObject32.Options.UseFont = true;
            this.edtSearchMeetings.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, DevExpress.Utils.KeyShortcut.Empty, serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject9, serializableAppearanceObject18, "", null, null),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, true, false, editorButtonImageOptions2, DevExpress.Utils.KeyShortcut.Empty, serializableAppearanceObject19, serializableAppearanceObject24, serializableAppearanceObject25, serializableAppearanceObject32, "", null, null)});
            this.edtSearchMeetings.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.edtSearchMeetings.Properties.PopupControl = this.popupContainerControl1;
            this.edtSearchMeetings.Properties.PopupSizeable = false;
            this.edtSearchMeetings.Properties.ShowPopupCloseButton = false;
            this.edtSearchMeetings.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.edtSearchMeetings.Properties.ValidateOnEnterKey = true;
            this.edtSearchMeetings.Properties.BeforeShowMenu += new DevExpress.XtraEditors.Controls.BeforeShowMenuEventHandler(this.textEdit_Properties_BeforeShowMenu);
            this.edtSearchMeetings.Size = new System.Drawing.Size(192, 20);
            this.edtSearchMeetings.TabIndex = 0;
            this.edtSearchMeetings.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.edtSearchMeetings_QueryPopUp);
            this.edtSearchMeetings.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.edtSearchMeetings_ButtonClick);
            this.edtSearchMeetings.TextChanged += new System.EventHandler(this.edtSearchMeetings_TextChanged);
            this.edtSearchMeetings.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edtSearchMeetings_KeyDown);
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.lblMeetingsTableHeader);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(200, 25);
            this.panelControl2.TabIndex = 2;
            // 
            // lblMeetingsTableHeader
            // 
            this.lblMeetingsTableHeader.Appearance.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblMeetingsTableHeader.Appearance.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblMeetingsTableHeader.Appearance.Options.UseFont = true;
            this.lblMeetingsTableHeader.Appearance.Options.UseForeColor = true;
            this.lblMeetingsTableHeader.Location = new System.Drawing.Point(5, 3);
            this.lblMeetingsTableHeader.Name = "lblMeetingsTableHeader";
            this.lblMeetingsTableHeader.Size = new System.Drawing.Size(61, 20);
            this.lblMeetingsTableHeader.TabIndex = 0;
            this.lblMeetingsTableHeader.Text = "Meetings";
            // 
            // panelControl4
            // 
            this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl4.Controls.Add(this.standaloneBarDockTemplates);
            this.panelControl4.Controls.Add(this.gcTemplates);
            this.panelControl4.Controls.Add(this.panelControl5);
            this.panelControl4.Controls.Add(this.panelControl6);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl4.Location = new System.Drawing.Point(0, 278);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(200, 220);
            this.panelControl4.TabIndex = 2;
            // 
            // gcTemplates
            // 
            this.gcTemplates.AllowDrop = true;
            this.gcTemplates.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.gcTemplates.Location = new System.Drawing.Point(0, 53);
            this.gcTemplates.MainView = this.gridViewTemplates;
            this.gcTemplates.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.gcTemplates.Name = "gcTemplates";
            this.gcTemplates.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit1});
            this.gcTemplates.ShowOnlyPredefinedDetails = true;
            this.gcTemplates.Size = new System.Drawing.Size(200, 140);
            this.gcTemplates.TabIndex = 0;
            this.gcTemplates.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewTemplates});
            this.gcTemplates.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.gcTemplates_ProcessGridKey);
            this.gcTemplates.Enter += new System.EventHandler(this.gcTemplates_Enter);
            // 
            // gridViewTemplates
            // 
            this.gridViewTemplates.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gridViewTemplates.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn2,
            this.gridColumn1});
            this.gridViewTemplates.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridViewTemplates.GridControl = this.gcTemplates;
            this.gridViewTemplates.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.gridViewTemplates.Name = "gridViewTemplates";
            this.gridViewTemplates.OptionsBehavior.Editable = false;
            this.gridViewTemplates.OptionsBehavior.ReadOnly = true;
            this.gridViewTemplates.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewTemplates.OptionsCustomization.AllowColumnResizing = false;
            this.gridViewTemplates.OptionsMenu.EnableColumnMenu = false;
            this.gridViewTemplates.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewTemplates.OptionsSelection.MultiSelect = true;
            this.gridViewTemplates.OptionsSelection.UseIndicatorForSelection = false;
            this.gridViewTemplates.OptionsView.ShowColumnHeaders = false;
            this.gridViewTemplates.OptionsView.ShowGroupPanel = false;
            this.gridViewTemplates.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewTemplates.OptionsView.ShowIndicator = false;
            this.gridViewTemplates.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.True;
            this.gridViewTemplates.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewTemplates.RowHeight = 25;
            this.gridViewTemplates.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView_PopupMenuShowing);
            this.gridViewTemplates.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridViewTemplates_SelectionChanged);
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "gridColumn2";
            this.gridColumn2.ColumnEdit = this.repositoryItemPictureEdit1;
            this.gridColumn2.FieldName = "StateImage";
            this.gridColumn2.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gridColumn2.MaxWidth = 24;
            this.gridColumn2.MinWidth = 24;
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            this.gridColumn2.Width = 24;
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            this.repositoryItemPictureEdit1.PictureAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.repositoryItemPictureEdit1.ReadOnly = true;
            this.repositoryItemPictureEdit1.ShowMenu = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Title";
            this.gridColumn1.FieldName = "Name";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.ReadOnly = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            // 
            // panelControl5
            // 
            this.panelControl5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl5.Controls.Add(this.edtSearchTemplates);
            this.panelControl5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl5.Location = new System.Drawing.Point(0, 25);
            this.panelControl5.Margin = new System.Windows.Forms.Padding(0);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Size = new System.Drawing.Size(200, 22);
            this.panelControl5.TabIndex = 5;
            // 
            // edtSearchTemplates
            // 
            this.edtSearchTemplates.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edtSearchTemplates.Location = new System.Drawing.Point(5, 1);
            this.edtSearchTemplates.Margin = new System.Windows.Forms.Padding(0);
            this.edtSearchTemplates.Name = "edtSearchTemplates";
            this.edtSearchTemplates.Properties.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            this.edtSearchTemplates.Properties.Appearance.Options.UseBorderColor = true;
            this.edtSearchTemplates.Properties.AutoHeight = false;
            this.edtSearchTemplates.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            editorButtonImageOptions3.Image = global::iMeetingX.Properties.Resources.Search_glyph71GrayNoHalo_16x;
            serializableAppearanceObject49.BackColor = System.Drawing.SystemColors.ControlLightLight;
            serializableAppearanceObject49.Options.UseBackColor = true;
            serializableAppearanceObject49.Options.UseFont = true;
            serializableAppearanceObject52.BackColor = System.Drawing.SystemColors.ControlLightLight;
            serializableAppearanceObject52.Options.UseBackColor = true;
            serializableAppearanceObject52.Options.UseFont = true;
            serializableAppearanceObject53.BackColor = System.Drawing.SystemColors.ControlLightLight;
            serializableAppearanceObject53.Options.UseBackColor = true;
            serializableAppearanceObject53.Options.UseFont = true;
            serializableAppearanceObject56.BackColor = System.Drawing.SystemColors.ControlLightLight;
            serializableAppearanceObject56.Options.UseBackColor = true;
            serializableAppearanceObject56.Options.UseFont = true;
            this.edtSearchTemplates.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions3, DevExpress.Utils.KeyShortcut.Empty, serializableAppearanceObject49, serializableAppearanceObject52, serializableAppearanceObject53, serializableAppearanceObject56, "", null, null)});
            this.edtSearchTemplates.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.edtSearchTemplates.Properties.BeforeShowMenu += new DevExpress.XtraEditors.Controls.BeforeShowMenuEventHandler(this.textEdit_Properties_BeforeShowMenu);
            this.edtSearchTemplates.Size = new System.Drawing.Size(192, 20);
            this.edtSearchTemplates.TabIndex = 0;
            this.edtSearchTemplates.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.edtSearchTemplates_ButtonClick);
            this.edtSearchTemplates.TextChanged += new System.EventHandler(this.edtSearchTemplates_TextChanged);
            this.edtSearchTemplates.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edtSearchTemplates_KeyDown);
            // 
            // panelControl6
            // 
            this.panelControl6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl6.Controls.Add(this.lblTemplatesTableHeader);
            this.panelControl6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl6.Location = new System.Drawing.Point(0, 0);
            this.panelControl6.Name = "panelControl6";
            this.panelControl6.Size = new System.Drawing.Size(200, 25);
            this.panelControl6.TabIndex = 4;
            // 
            // lblTemplatesTableHeader
            // 
            this.lblTemplatesTableHeader.Appearance.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblTemplatesTableHeader.Appearance.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblTemplatesTableHeader.Appearance.Options.UseFont = true;
            this.lblTemplatesTableHeader.Appearance.Options.UseForeColor = true;
            this.lblTemplatesTableHeader.Location = new System.Drawing.Point(5, 3);
            this.lblTemplatesTableHeader.Name = "lblTemplatesTableHeader";
            this.lblTemplatesTableHeader.Size = new System.Drawing.Size(69, 20);
            this.lblTemplatesTableHeader.TabIndex = 0;
            this.lblTemplatesTableHeader.Text = "Templates";
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.SystemColors.Window;
            this.splitter1.Location = new System.Drawing.Point(200, 0);
            this.splitter1.MinExtra = 100;
            this.splitter1.MinSize = 100;
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 498);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            this.splitter1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter1_SplitterMoved);
            // 
            // floPanel
            // 
            this.floPanel.AutoScroll = true;
            this.floPanel.Controls.Add(this.pnlProps);
            this.floPanel.Controls.Add(this.pnlParticipants);
            this.floPanel.Controls.Add(this.pnlObjectives);
            this.floPanel.Controls.Add(this.pnlAgenda);
            this.floPanel.Controls.Add(this.pnlAttachments);
            this.floPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.floPanel.InLayout = false;
            this.floPanel.Location = new System.Drawing.Point(0, 0);
            this.floPanel.Name = "floPanel";
            this.floPanel.Size = new System.Drawing.Size(673, 498);
            this.floPanel.TabIndex = 16;
            this.floPanel.Visible = false;
            this.floPanel.Resize += new System.EventHandler(this.floPanel_Resize);
            // 
            // pnlProps
            // 
            this.pnlProps.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlProps.Controls.Add(this.pcLocations);
            this.pnlProps.Controls.Add(this.ddbLocations);
            this.pnlProps.Controls.Add(this.edtMeetingLocation);
            this.pnlProps.Controls.Add(this.flpMeetingState);
            this.pnlProps.Controls.Add(this.lblMeetingType);
            this.pnlProps.Controls.Add(this.lblMeetingFinish);
            this.pnlProps.Controls.Add(this.lblMeetingLocation);
            this.pnlProps.Controls.Add(this.lblMeetingStart);
            this.pnlProps.Controls.Add(this.lblMeetingName);
            this.pnlProps.Controls.Add(this.edtMeetingType);
            this.pnlProps.Controls.Add(this.edtMeetingFinish);
            this.pnlProps.Controls.Add(this.edtMeetingStart);
            this.pnlProps.Controls.Add(this.edtMeetingName);
            this.pnlProps.ExpandedHeight = 0;
            this.pnlProps.IsExpanded = true;
            this.pnlProps.Location = new System.Drawing.Point(15, 0);
            this.pnlProps.Margin = new System.Windows.Forms.Padding(15, 0, 15, 0);
            this.pnlProps.Name = "pnlProps";
            this.pnlProps.Size = new System.Drawing.Size(626, 181);
            this.pnlProps.TabIndex = 0;
            this.pnlProps.Text = "Meeting Data";
            this.pnlProps.UseAnimation = true;
            // 
            // pcLocations
            // 
            this.pcLocations.AutoSize = true;
            this.pcLocations.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pcLocations.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcLocations.Controls.Add(this.lbcLocations);
            this.pcLocations.FormMinimumSize = new System.Drawing.Size(50, 2);
            this.pcLocations.Location = new System.Drawing.Point(372, 153);
            this.pcLocations.Manager = this.barManager1;
            this.pcLocations.Name = "pcLocations";
            this.pcLocations.Size = new System.Drawing.Size(300, 17);
            this.pcLocations.TabIndex = 12;
            this.pcLocations.Visible = false;
            this.pcLocations.Popup += new System.EventHandler(this.pcLocations_Popup);
            // 
            // lbcLocations
            // 
            this.lbcLocations.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lbcLocations.Cursor = System.Windows.Forms.Cursors.Default;
            this.lbcLocations.HotTrackItems = true;
            this.lbcLocations.Items.AddRange(new object[] {
            "Item1",
            "Item2",
            "Item3",
            "Item4"});
            this.lbcLocations.Location = new System.Drawing.Point(0, 0);
            this.lbcLocations.Margin = new System.Windows.Forms.Padding(0);
            this.lbcLocations.MaximumSize = new System.Drawing.Size(400, 170);
            this.lbcLocations.MinimumSize = new System.Drawing.Size(300, 0);
            this.lbcLocations.Name = "lbcLocations";
            this.lbcLocations.ShowFocusRect = false;
            this.lbcLocations.Size = new System.Drawing.Size(300, 17);
            this.lbcLocations.TabIndex = 0;
            this.lbcLocations.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbcLocations_MouseClick);
            // 
            // ddbLocations
            // 
            this.ddbLocations.AllowFocus = false;
            this.ddbLocations.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ddbLocations.DropDownControl = this.pcLocations;
            this.ddbLocations.Location = new System.Drawing.Point(609, 127);
            this.ddbLocations.MenuManager = this.barManager1;
            this.ddbLocations.Name = "ddbLocations";
            this.ddbLocations.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ddbLocations.Size = new System.Drawing.Size(17, 20);
            this.ddbLocations.TabIndex = 10;
            // 
            // edtMeetingLocation
            // 
            this.edtMeetingLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edtMeetingLocation.Location = new System.Drawing.Point(17, 127);
            this.edtMeetingLocation.MenuManager = this.barManager1;
            this.edtMeetingLocation.MinimumSize = new System.Drawing.Size(0, 20);
            this.edtMeetingLocation.Name = "edtMeetingLocation";
            this.edtMeetingLocation.Properties.MaxLength = 32000;
            this.edtMeetingLocation.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.edtMeetingLocation.Properties.BeforeShowMenu += new DevExpress.XtraEditors.Controls.BeforeShowMenuEventHandler(this.textEdit_Properties_BeforeShowMenu);
            this.edtMeetingLocation.Size = new System.Drawing.Size(593, 20);
            this.edtMeetingLocation.TabIndex = 4;
            this.edtMeetingLocation.TextChanged += new System.EventHandler(this.memoEdit_TextChanged);
            this.edtMeetingLocation.Enter += new System.EventHandler(this.gridView_Enter);
            this.edtMeetingLocation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.memoEdit_KeyDown);
            this.edtMeetingLocation.Resize += new System.EventHandler(this.edtMeetingLocation_Resize);
            this.edtMeetingLocation.Validated += new System.EventHandler(this.edtMeetingLocation_Validated);
            // 
            // flpMeetingState
            // 
            this.flpMeetingState.Controls.Add(this.lblMeetingStateLabel);
            this.flpMeetingState.Controls.Add(this.imgMeetingState);
            this.flpMeetingState.Controls.Add(this.lblMeetingState);
            this.flpMeetingState.Location = new System.Drawing.Point(17, 152);
            this.flpMeetingState.Name = "flpMeetingState";
            this.flpMeetingState.Size = new System.Drawing.Size(513, 16);
            this.flpMeetingState.TabIndex = 11;
            // 
            // lblMeetingStateLabel
            // 
            this.lblMeetingStateLabel.Location = new System.Drawing.Point(0, 1);
            this.lblMeetingStateLabel.Margin = new System.Windows.Forms.Padding(0, 1, 3, 0);
            this.lblMeetingStateLabel.Name = "lblMeetingStateLabel";
            this.lblMeetingStateLabel.Size = new System.Drawing.Size(26, 13);
            this.lblMeetingStateLabel.TabIndex = 9;
            this.lblMeetingStateLabel.Text = "State";
            // 
            // imgMeetingState
            // 
            this.imgMeetingState.CausesValidation = false;
            this.imgMeetingState.Cursor = System.Windows.Forms.Cursors.Default;
            this.imgMeetingState.Location = new System.Drawing.Point(32, 0);
            this.imgMeetingState.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.imgMeetingState.Name = "imgMeetingState";
            this.imgMeetingState.Properties.AllowFocused = false;
            this.imgMeetingState.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.imgMeetingState.Properties.ReadOnly = true;
            this.imgMeetingState.Properties.ShowMenu = false;
            this.imgMeetingState.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.imgMeetingState.Size = new System.Drawing.Size(16, 16);
            this.imgMeetingState.TabIndex = 10;
            // 
            // lblMeetingState
            // 
            this.lblMeetingState.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblMeetingState.Appearance.Options.UseForeColor = true;
            this.lblMeetingState.Location = new System.Drawing.Point(54, 1);
            this.lblMeetingState.Margin = new System.Windows.Forms.Padding(3, 1, 3, 0);
            this.lblMeetingState.Name = "lblMeetingState";
            this.lblMeetingState.Size = new System.Drawing.Size(42, 13);
            this.lblMeetingState.TabIndex = 11;
            this.lblMeetingState.Text = "Planned";
            // 
            // lblMeetingType
            // 
            this.lblMeetingType.Location = new System.Drawing.Point(307, 69);
            this.lblMeetingType.Name = "lblMeetingType";
            this.lblMeetingType.Size = new System.Drawing.Size(23, 13);
            this.lblMeetingType.TabIndex = 6;
            this.lblMeetingType.Text = "Type";
            // 
            // lblMeetingFinish
            // 
            this.lblMeetingFinish.Location = new System.Drawing.Point(163, 69);
            this.lblMeetingFinish.Name = "lblMeetingFinish";
            this.lblMeetingFinish.Size = new System.Drawing.Size(31, 13);
            this.lblMeetingFinish.TabIndex = 4;
            this.lblMeetingFinish.Text = "Finish";
            // 
            // lblMeetingLocation
            // 
            this.lblMeetingLocation.Location = new System.Drawing.Point(17, 111);
            this.lblMeetingLocation.Name = "lblMeetingLocation";
            this.lblMeetingLocation.Size = new System.Drawing.Size(44, 13);
            this.lblMeetingLocation.TabIndex = 8;
            this.lblMeetingLocation.Text = "Location";
            // 
            // lblMeetingStart
            // 
            this.lblMeetingStart.Location = new System.Drawing.Point(17, 69);
            this.lblMeetingStart.Name = "lblMeetingStart";
            this.lblMeetingStart.Size = new System.Drawing.Size(24, 13);
            this.lblMeetingStart.TabIndex = 2;
            this.lblMeetingStart.Text = "Start";
            // 
            // lblMeetingName
            // 
            this.lblMeetingName.Location = new System.Drawing.Point(17, 27);
            this.lblMeetingName.Name = "lblMeetingName";
            this.lblMeetingName.Size = new System.Drawing.Size(29, 13);
            this.lblMeetingName.TabIndex = 0;
            this.lblMeetingName.Text = "Name";
            // 
            // edtMeetingType
            // 
            this.edtMeetingType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edtMeetingType.Location = new System.Drawing.Point(307, 85);
            this.edtMeetingType.Name = "edtMeetingType";
            this.edtMeetingType.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.edtMeetingType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edtMeetingType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.edtMeetingType.Properties.ValidateOnEnterKey = true;
            this.edtMeetingType.Size = new System.Drawing.Size(319, 20);
            this.edtMeetingType.TabIndex = 3;
            this.edtMeetingType.EditValueChanged += new System.EventHandler(this.comboBox_EditValueChanged);
            this.edtMeetingType.Enter += new System.EventHandler(this.gridView_Enter);
            this.edtMeetingType.Validated += new System.EventHandler(this.edtMeetingType_Validated);
            // 
            // edtMeetingFinish
            // 
            this.edtMeetingFinish.EditValue = null;
            this.edtMeetingFinish.Location = new System.Drawing.Point(162, 85);
            this.edtMeetingFinish.Name = "edtMeetingFinish";
            this.edtMeetingFinish.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.edtMeetingFinish.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edtMeetingFinish.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            this.edtMeetingFinish.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtMeetingFinish.Properties.CalendarTimeProperties.ValidateOnEnterKey = true;
            this.edtMeetingFinish.Properties.DisplayFormat.FormatString = "g";
            this.edtMeetingFinish.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.edtMeetingFinish.Properties.Mask.EditMask = "g";
            this.edtMeetingFinish.Properties.ValidateOnEnterKey = true;
            this.edtMeetingFinish.Properties.BeforeShowMenu += new DevExpress.XtraEditors.Controls.BeforeShowMenuEventHandler(this.textEdit_Properties_BeforeShowMenu);
            this.edtMeetingFinish.Size = new System.Drawing.Size(139, 20);
            this.edtMeetingFinish.TabIndex = 2;
            this.edtMeetingFinish.Enter += new System.EventHandler(this.gridView_Enter);
            this.edtMeetingFinish.Validated += new System.EventHandler(this.edtMeetingFinish_Validated);
            // 
            // edtMeetingStart
            // 
            this.edtMeetingStart.EditValue = null;
            this.edtMeetingStart.Location = new System.Drawing.Point(17, 85);
            this.edtMeetingStart.Name = "edtMeetingStart";
            this.edtMeetingStart.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.edtMeetingStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edtMeetingStart.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            this.edtMeetingStart.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtMeetingStart.Properties.CalendarTimeProperties.ValidateOnEnterKey = true;
            this.edtMeetingStart.Properties.DisplayFormat.FormatString = "g";
            this.edtMeetingStart.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.edtMeetingStart.Properties.Mask.EditMask = "g";
            this.edtMeetingStart.Properties.ValidateOnEnterKey = true;
            this.edtMeetingStart.Properties.BeforeShowMenu += new DevExpress.XtraEditors.Controls.BeforeShowMenuEventHandler(this.textEdit_Properties_BeforeShowMenu);
            this.edtMeetingStart.Size = new System.Drawing.Size(139, 20);
            this.edtMeetingStart.TabIndex = 1;
            this.edtMeetingStart.Enter += new System.EventHandler(this.gridView_Enter);
            this.edtMeetingStart.Validated += new System.EventHandler(this.edtMeetingStart_Validated);
            // 
            // edtMeetingName
            // 
            this.edtMeetingName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edtMeetingName.Location = new System.Drawing.Point(17, 43);
            this.edtMeetingName.Name = "edtMeetingName";
            this.edtMeetingName.Properties.ValidateOnEnterKey = true;
            this.edtMeetingName.Properties.BeforeShowMenu += new DevExpress.XtraEditors.Controls.BeforeShowMenuEventHandler(this.textEdit_Properties_BeforeShowMenu);
            this.edtMeetingName.Size = new System.Drawing.Size(609, 20);
            this.edtMeetingName.TabIndex = 0;
            this.edtMeetingName.Enter += new System.EventHandler(this.gridView_Enter);
            this.edtMeetingName.Validated += new System.EventHandler(this.edtMeetingName_Validated);
            // 
            // pnlParticipants
            // 
            this.pnlParticipants.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlParticipants.Controls.Add(this.standaloneBarDockParticipants);
            this.pnlParticipants.Controls.Add(this.gcParticipants);
            this.pnlParticipants.ExpandedHeight = 0;
            this.pnlParticipants.IsExpanded = true;
            this.pnlParticipants.Location = new System.Drawing.Point(15, 181);
            this.pnlParticipants.Margin = new System.Windows.Forms.Padding(15, 0, 15, 0);
            this.pnlParticipants.Name = "pnlParticipants";
            this.pnlParticipants.Size = new System.Drawing.Size(626, 146);
            this.pnlParticipants.TabIndex = 1;
            this.pnlParticipants.Text = "Participants";
            this.pnlParticipants.UseAnimation = true;
            // 
            // gcParticipants
            // 
            this.gcParticipants.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.gcParticipants.Location = new System.Drawing.Point(17, 35);
            this.gcParticipants.MainView = this.gridViewParticipants;
            this.gcParticipants.Margin = new System.Windows.Forms.Padding(0);
            this.gcParticipants.MinimumSize = new System.Drawing.Size(0, 93);
            this.gcParticipants.Name = "gcParticipants";
            this.gcParticipants.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPresence});
            this.gcParticipants.Size = new System.Drawing.Size(608, 93);
            this.gcParticipants.TabIndex = 0;
            this.gcParticipants.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewParticipants});
            this.gcParticipants.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.gcParticipants_ProcessGridKey);
            this.gcParticipants.Enter += new System.EventHandler(this.gridView_Enter);
            this.gcParticipants.Resize += new System.EventHandler(this.gcParticipants_Resize);
            // 
            // gridViewParticipants
            // 
            this.gridViewParticipants.ActiveFilterEnabled = false;
            this.gridViewParticipants.Appearance.Row.Options.UseTextOptions = true;
            this.gridViewParticipants.Appearance.Row.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.gridViewParticipants.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcParticipantsPresence,
            this.gcParticipantsName,
            this.gcParticipantCompany,
            this.gcParticipantNotes});
            this.gridViewParticipants.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridViewParticipants.GridControl = this.gcParticipants;
            this.gridViewParticipants.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.gridViewParticipants.Name = "gridViewParticipants";
            this.gridViewParticipants.OptionsBehavior.Editable = false;
            this.gridViewParticipants.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewParticipants.OptionsCustomization.AllowFilter = false;
            this.gridViewParticipants.OptionsCustomization.AllowGroup = false;
            this.gridViewParticipants.OptionsCustomization.AllowSort = false;
            this.gridViewParticipants.OptionsMenu.EnableColumnMenu = false;
            this.gridViewParticipants.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewParticipants.OptionsSelection.MultiSelect = true;
            this.gridViewParticipants.OptionsSelection.UseIndicatorForSelection = false;
            this.gridViewParticipants.OptionsView.RowAutoHeight = true;
            this.gridViewParticipants.OptionsView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedRow;
            this.gridViewParticipants.OptionsView.ShowFooter = true;
            this.gridViewParticipants.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gridViewParticipants.OptionsView.ShowGroupPanel = false;
            this.gridViewParticipants.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewParticipants.OptionsView.ShowIndicator = false;
            this.gridViewParticipants.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewParticipants.RowSeparatorHeight = 4;
            this.gridViewParticipants.ScrollStyle = DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.None;
            this.gridViewParticipants.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.gridViewParticipants.CustomDrawColumnHeader += new DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler(this.gridView_CustomDrawColumnHeader);
            this.gridViewParticipants.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView_CustomDrawCell);
            this.gridViewParticipants.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView_PopupMenuShowing);
            this.gridViewParticipants.CalcRowHeight += new DevExpress.XtraGrid.Views.Grid.RowHeightEventHandler(this.gridView_CalcRowHeight);
            this.gridViewParticipants.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridView_CustomUnboundColumnData);
            this.gridViewParticipants.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.gridView_MouseWheel);
            this.gridViewParticipants.DoubleClick += new System.EventHandler(this.gridViewParticipants_DoubleClick);
            // 
            // gcParticipantsPresence
            // 
            this.gcParticipantsPresence.ColumnEdit = this.repositoryItemPresence;
            this.gcParticipantsPresence.FieldName = "State";
            this.gcParticipantsPresence.Name = "gcParticipantsPresence";
            this.gcParticipantsPresence.OptionsColumn.AllowSize = false;
            this.gcParticipantsPresence.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedRow;
            this.gcParticipantsPresence.Visible = true;
            this.gcParticipantsPresence.VisibleIndex = 0;
            this.gcParticipantsPresence.Width = 36;
            // 
            // repositoryItemPresence
            // 
            this.repositoryItemPresence.Appearance.Options.UseTextOptions = true;
            this.repositoryItemPresence.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.repositoryItemPresence.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemPresence.ImmediatePopup = true;
            this.repositoryItemPresence.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Presence", 0, 2),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Absent Excused", 1, 3),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Absent Unexcused", 2, 4)});
            this.repositoryItemPresence.Name = "repositoryItemPresence";
            this.repositoryItemPresence.SmallImages = this.imageList1;
            // 
            // imageList1
            // 
            for (int i = 0; i < 5; i++) this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "IMParticipantStatePresent.png");
            this.imageList1.Images.SetKeyName(3, "IMParticipantStateAbsentExcused.png");
            this.imageList1.Images.SetKeyName(4, "IMParticipantStateAbsentUnexcused.png");
            // 
            // gcParticipantsName
            // 
            this.gcParticipantsName.Caption = "Name";
            this.gcParticipantsName.FieldName = "Name";
            this.gcParticipantsName.Name = "gcParticipantsName";
            this.gcParticipantsName.OptionsColumn.AllowEdit = false;
            this.gcParticipantsName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcParticipantsName.OptionsColumn.ReadOnly = true;
            this.gcParticipantsName.Visible = true;
            this.gcParticipantsName.VisibleIndex = 1;
            this.gcParticipantsName.Width = 189;
            // 
            // gcParticipantCompany
            // 
            this.gcParticipantCompany.Caption = "Company";
            this.gcParticipantCompany.FieldName = "Company";
            this.gcParticipantCompany.Name = "gcParticipantCompany";
            this.gcParticipantCompany.OptionsColumn.AllowEdit = false;
            this.gcParticipantCompany.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gcParticipantCompany.OptionsColumn.ReadOnly = true;
            this.gcParticipantCompany.Visible = true;
            this.gcParticipantCompany.VisibleIndex = 2;
            this.gcParticipantCompany.Width = 189;
            // 
            // gcParticipantNotes
            // 
            this.gcParticipantNotes.AppearanceCell.Options.UseTextOptions = true;
            this.gcParticipantNotes.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gcParticipantNotes.Caption = "Notes";
            this.gcParticipantNotes.FieldName = "Notes";
            this.gcParticipantNotes.Name = "gcParticipantNotes";
            this.gcParticipantNotes.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcParticipantNotes.Visible = true;
            this.gcParticipantNotes.VisibleIndex = 3;
            this.gcParticipantNotes.Width = 192;
            // 
            // pnlObjectives
            // 
            this.pnlObjectives.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlObjectives.Controls.Add(this.standaloneBarDockObjectives);
            this.pnlObjectives.Controls.Add(this.gcObjectives);
            this.pnlObjectives.ExpandedHeight = 0;
            this.pnlObjectives.IsExpanded = true;
            this.pnlObjectives.Location = new System.Drawing.Point(15, 327);
            this.pnlObjectives.Margin = new System.Windows.Forms.Padding(15, 0, 15, 0);
            this.pnlObjectives.Name = "pnlObjectives";
            this.pnlObjectives.Size = new System.Drawing.Size(626, 146);
            this.pnlObjectives.TabIndex = 2;
            this.pnlObjectives.Text = "Objectives and Non-Objectives";
            this.pnlObjectives.UseAnimation = true;
            // 
            // gcObjectives
            // 
            this.gcObjectives.AllowDrop = true;
            this.gcObjectives.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.gcObjectives.Location = new System.Drawing.Point(17, 35);
            this.gcObjectives.MainView = this.gridViewObjectives;
            this.gcObjectives.Margin = new System.Windows.Forms.Padding(0);
            this.gcObjectives.MinimumSize = new System.Drawing.Size(0, 93);
            this.gcObjectives.Name = "gcObjectives";
            this.gcObjectives.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riObjectivesType});
            this.gcObjectives.Size = new System.Drawing.Size(608, 93);
            this.gcObjectives.TabIndex = 0;
            this.gcObjectives.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewObjectives});
            this.gcObjectives.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.gcObjectives_ProcessGridKey);
            this.gcObjectives.DragDrop += new System.Windows.Forms.DragEventHandler(this.gcObjectives_DragDrop);
            this.gcObjectives.DragEnter += new System.Windows.Forms.DragEventHandler(this.gcObjectives_DragEnter);
            this.gcObjectives.DragOver += new System.Windows.Forms.DragEventHandler(this.gcObjectives_DragOver);
            this.gcObjectives.DragLeave += new System.EventHandler(this.gcObjectives_DragLeave);
            this.gcObjectives.Paint += new System.Windows.Forms.PaintEventHandler(this.gcObjectives_Paint);
            this.gcObjectives.Enter += new System.EventHandler(this.gridView_Enter);
            this.gcObjectives.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gcObjectives_MouseDown);
            this.gcObjectives.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gcObjectives_MouseMove);
            this.gcObjectives.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gcObjectives_MouseUp);
            this.gcObjectives.Resize += new System.EventHandler(this.gcObjectives_Resize);
            // 
            // gridViewObjectives
            // 
            this.gridViewObjectives.ActiveFilterEnabled = false;
            this.gridViewObjectives.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcObjectivesId,
            this.gcObjectiveType,
            this.gcObjectiveTitle});
            this.gridViewObjectives.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridViewObjectives.GridControl = this.gcObjectives;
            this.gridViewObjectives.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.gridViewObjectives.Name = "gridViewObjectives";
            this.gridViewObjectives.OptionsBehavior.Editable = false;
            this.gridViewObjectives.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewObjectives.OptionsCustomization.AllowFilter = false;
            this.gridViewObjectives.OptionsCustomization.AllowGroup = false;
            this.gridViewObjectives.OptionsCustomization.AllowSort = false;
            this.gridViewObjectives.OptionsMenu.EnableColumnMenu = false;
            this.gridViewObjectives.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewObjectives.OptionsSelection.MultiSelect = true;
            this.gridViewObjectives.OptionsSelection.UseIndicatorForSelection = false;
            this.gridViewObjectives.OptionsView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowOnlyInEditor;
            this.gridViewObjectives.OptionsView.ShowFooter = true;
            this.gridViewObjectives.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gridViewObjectives.OptionsView.ShowGroupPanel = false;
            this.gridViewObjectives.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewObjectives.OptionsView.ShowIndicator = false;
            this.gridViewObjectives.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewObjectives.RowSeparatorHeight = 4;
            this.gridViewObjectives.ScrollStyle = DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.None;
            this.gridViewObjectives.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.gridViewObjectives.CustomDrawColumnHeader += new DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler(this.gridView_CustomDrawColumnHeader);
            this.gridViewObjectives.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView_CustomDrawCell);
            this.gridViewObjectives.ColumnWidthChanged += new DevExpress.XtraGrid.Views.Base.ColumnEventHandler(this.gridView_ColumnWidthChanged);
            this.gridViewObjectives.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView_PopupMenuShowing);
            this.gridViewObjectives.CalcRowHeight += new DevExpress.XtraGrid.Views.Grid.RowHeightEventHandler(this.gridView_CalcRowHeight);
            this.gridViewObjectives.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridView_CustomUnboundColumnData);
            this.gridViewObjectives.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.gridView_MouseWheel);
            this.gridViewObjectives.DoubleClick += new System.EventHandler(this.gridViewObjectives_DoubleClick);
            // 
            // gcObjectivesId
            // 
            this.gcObjectivesId.AppearanceCell.Options.UseTextOptions = true;
            this.gcObjectivesId.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.gcObjectivesId.Caption = "#";
            this.gcObjectivesId.FieldName = "gcObjectivesId";
            this.gcObjectivesId.MaxWidth = 35;
            this.gcObjectivesId.MinWidth = 35;
            this.gcObjectivesId.Name = "gcObjectivesId";
            this.gcObjectivesId.OptionsColumn.AllowEdit = false;
            this.gcObjectivesId.OptionsColumn.AllowSize = false;
            this.gcObjectivesId.OptionsColumn.FixedWidth = true;
            this.gcObjectivesId.OptionsColumn.ReadOnly = true;
            this.gcObjectivesId.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
            this.gcObjectivesId.Visible = true;
            this.gcObjectivesId.VisibleIndex = 0;
            this.gcObjectivesId.Width = 35;
            // 
            // gcObjectiveType
            // 
            this.gcObjectiveType.AppearanceCell.Options.UseTextOptions = true;
            this.gcObjectiveType.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.gcObjectiveType.Caption = "Type";
            this.gcObjectiveType.ColumnEdit = this.riObjectivesType;
            this.gcObjectiveType.FieldName = "Type";
            this.gcObjectiveType.Name = "gcObjectiveType";
            this.gcObjectiveType.OptionsColumn.AllowSize = false;
            this.gcObjectiveType.OptionsColumn.FixedWidth = true;
            this.gcObjectiveType.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.gcObjectiveType.Visible = true;
            this.gcObjectiveType.VisibleIndex = 1;
            this.gcObjectiveType.Width = 156;
            // 
            // riObjectivesType
            // 
            this.riObjectivesType.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.riObjectivesType.AutoHeight = false;
            this.riObjectivesType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riObjectivesType.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
            this.riObjectivesType.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Objective", 0, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("NonObjective", 1, 1)});
            this.riObjectivesType.Name = "riObjectivesType";
            this.riObjectivesType.SmallImages = this.imageList1;
            // 
            // gcObjectiveTitle
            // 
            this.gcObjectiveTitle.AppearanceCell.Options.UseTextOptions = true;
            this.gcObjectiveTitle.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.gcObjectiveTitle.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gcObjectiveTitle.Caption = "Title";
            this.gcObjectiveTitle.FieldName = "Title";
            this.gcObjectiveTitle.Name = "gcObjectiveTitle";
            this.gcObjectiveTitle.Visible = true;
            this.gcObjectiveTitle.VisibleIndex = 2;
            this.gcObjectiveTitle.Width = 399;
            // 
            // pnlAgenda
            // 
            this.pnlAgenda.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlAgenda.Controls.Add(this.standaloneBarDockAgenda);
            this.pnlAgenda.Controls.Add(this.edtAgendaNotes);
            this.pnlAgenda.Controls.Add(this.lblAgendaNotes);
            this.pnlAgenda.Controls.Add(this.gcAgenda);
            this.pnlAgenda.ExpandedHeight = 0;
            this.pnlAgenda.IsExpanded = true;
            this.pnlAgenda.Location = new System.Drawing.Point(15, 473);
            this.pnlAgenda.Margin = new System.Windows.Forms.Padding(15, 0, 15, 0);
            this.pnlAgenda.Name = "pnlAgenda";
            this.pnlAgenda.Size = new System.Drawing.Size(626, 185);
            this.pnlAgenda.TabIndex = 3;
            this.pnlAgenda.Text = "Agenda";
            this.pnlAgenda.UseAnimation = true;
            // 
            // edtAgendaNotes
            // 
            this.edtAgendaNotes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edtAgendaNotes.Location = new System.Drawing.Point(17, 147);
            this.edtAgendaNotes.MinimumSize = new System.Drawing.Size(0, 20);
            this.edtAgendaNotes.Name = "edtAgendaNotes";
            this.edtAgendaNotes.Properties.MaxLength = 32000;
            this.edtAgendaNotes.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.edtAgendaNotes.Properties.ValidateOnEnterKey = true;
            this.edtAgendaNotes.Properties.BeforeShowMenu += new DevExpress.XtraEditors.Controls.BeforeShowMenuEventHandler(this.textEdit_Properties_BeforeShowMenu);
            this.edtAgendaNotes.Size = new System.Drawing.Size(609, 20);
            this.edtAgendaNotes.TabIndex = 12;
            this.edtAgendaNotes.TextChanged += new System.EventHandler(this.memoEdit_TextChanged);
            this.edtAgendaNotes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.memoEdit_KeyDown);
            this.edtAgendaNotes.Resize += new System.EventHandler(this.edtAgendaNotes_Resize);
            this.edtAgendaNotes.Validated += new System.EventHandler(this.edtAgendaNotes_Validated);
            // 
            // lblAgendaNotes
            // 
            this.lblAgendaNotes.Location = new System.Drawing.Point(17, 131);
            this.lblAgendaNotes.Name = "lblAgendaNotes";
            this.lblAgendaNotes.Size = new System.Drawing.Size(30, 13);
            this.lblAgendaNotes.TabIndex = 11;
            this.lblAgendaNotes.Text = "Notes";
            // 
            // gcAgenda
            // 
            this.gcAgenda.AllowDrop = true;
            this.gcAgenda.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.gcAgenda.Location = new System.Drawing.Point(17, 35);
            this.gcAgenda.MainView = this.gridViewAgenda;
            this.gcAgenda.Margin = new System.Windows.Forms.Padding(0);
            this.gcAgenda.MinimumSize = new System.Drawing.Size(0, 93);
            this.gcAgenda.Name = "gcAgenda";
            this.gcAgenda.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTimeEdit1,
            this.repositoryItemTimeSpanEdit2});
            this.gcAgenda.Size = new System.Drawing.Size(608, 93);
            this.gcAgenda.TabIndex = 0;
            this.gcAgenda.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewAgenda});
            this.gcAgenda.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.gcAgenda_ProcessGridKey);
            this.gcAgenda.DragDrop += new System.Windows.Forms.DragEventHandler(this.gcAgenda_DragDrop);
            this.gcAgenda.DragEnter += new System.Windows.Forms.DragEventHandler(this.gcAgenda_DragEnter);
            this.gcAgenda.DragOver += new System.Windows.Forms.DragEventHandler(this.gcAgenda_DragOver);
            this.gcAgenda.DragLeave += new System.EventHandler(this.gcAgenda_DragLeave);
            this.gcAgenda.Paint += new System.Windows.Forms.PaintEventHandler(this.gcAgenda_Paint);
            this.gcAgenda.Enter += new System.EventHandler(this.gridView_Enter);
            this.gcAgenda.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gcAgenda_MouseDown);
            this.gcAgenda.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gcAgenda_MouseMove);
            this.gcAgenda.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gcAgenda_MouseUp);
            this.gcAgenda.Resize += new System.EventHandler(this.gcAgenda_Resize);
            // 
            // gridViewAgenda
            // 
            this.gridViewAgenda.ActiveFilterEnabled = false;
            this.gridViewAgenda.Appearance.Row.Options.UseTextOptions = true;
            this.gridViewAgenda.Appearance.Row.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.gridViewAgenda.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcAgendaId,
            this.gcAgendaTitle,
            this.gcAgendaStart,
            this.gcAgendaDuration,
            this.gcAgendaFinish,
            this.gcAgendaResponsible});
            this.gridViewAgenda.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridViewAgenda.GridControl = this.gcAgenda;
            this.gridViewAgenda.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.gridViewAgenda.Name = "gridViewAgenda";
            this.gridViewAgenda.OptionsBehavior.Editable = false;
            this.gridViewAgenda.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewAgenda.OptionsCustomization.AllowFilter = false;
            this.gridViewAgenda.OptionsCustomization.AllowGroup = false;
            this.gridViewAgenda.OptionsCustomization.AllowSort = false;
            this.gridViewAgenda.OptionsMenu.EnableColumnMenu = false;
            this.gridViewAgenda.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewAgenda.OptionsSelection.MultiSelect = true;
            this.gridViewAgenda.OptionsSelection.UseIndicatorForSelection = false;
            this.gridViewAgenda.OptionsView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowOnlyInEditor;
            this.gridViewAgenda.OptionsView.ShowFooter = true;
            this.gridViewAgenda.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gridViewAgenda.OptionsView.ShowGroupPanel = false;
            this.gridViewAgenda.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewAgenda.OptionsView.ShowIndicator = false;
            this.gridViewAgenda.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewAgenda.RowSeparatorHeight = 4;
            this.gridViewAgenda.ScrollStyle = DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.None;
            this.gridViewAgenda.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.gridViewAgenda.CustomDrawColumnHeader += new DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler(this.gridView_CustomDrawColumnHeader);
            this.gridViewAgenda.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView_CustomDrawCell);
            this.gridViewAgenda.ColumnWidthChanged += new DevExpress.XtraGrid.Views.Base.ColumnEventHandler(this.gridView_ColumnWidthChanged);
            this.gridViewAgenda.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView_PopupMenuShowing);
            this.gridViewAgenda.CalcRowHeight += new DevExpress.XtraGrid.Views.Grid.RowHeightEventHandler(this.gridView_CalcRowHeight);
            this.gridViewAgenda.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridView_CustomUnboundColumnData);
            this.gridViewAgenda.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.gridView_MouseWheel);
            this.gridViewAgenda.Click += new System.EventHandler(this.gridViewAgenda_Click);
            this.gridViewAgenda.DoubleClick += new System.EventHandler(this.gridViewAgenda_DoubleClick);
            // 
            // gcAgendaId
            // 
            this.gcAgendaId.Caption = "#";
            this.gcAgendaId.FieldName = "gcAgendaId";
            this.gcAgendaId.MaxWidth = 35;
            this.gcAgendaId.MinWidth = 35;
            this.gcAgendaId.Name = "gcAgendaId";
            this.gcAgendaId.OptionsColumn.AllowEdit = false;
            this.gcAgendaId.OptionsColumn.AllowSize = false;
            this.gcAgendaId.OptionsColumn.FixedWidth = true;
            this.gcAgendaId.OptionsColumn.ReadOnly = true;
            this.gcAgendaId.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
            this.gcAgendaId.Visible = true;
            this.gcAgendaId.VisibleIndex = 0;
            this.gcAgendaId.Width = 35;
            // 
            // gcAgendaTitle
            // 
            this.gcAgendaTitle.AppearanceCell.Options.UseTextOptions = true;
            this.gcAgendaTitle.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.gcAgendaTitle.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gcAgendaTitle.Caption = "Title";
            this.gcAgendaTitle.FieldName = "Title";
            this.gcAgendaTitle.Name = "gcAgendaTitle";
            this.gcAgendaTitle.OptionsColumn.AllowSize = false;
            this.gcAgendaTitle.Visible = true;
            this.gcAgendaTitle.VisibleIndex = 1;
            this.gcAgendaTitle.Width = 345;
            // 
            // gcAgendaStart
            // 
            this.gcAgendaStart.Caption = "Start";
            this.gcAgendaStart.ColumnEdit = this.repositoryItemTimeEdit1;
            this.gcAgendaStart.DisplayFormat.FormatString = "t";
            this.gcAgendaStart.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gcAgendaStart.FieldName = "Start";
            this.gcAgendaStart.MaxWidth = 67;
            this.gcAgendaStart.MinWidth = 67;
            this.gcAgendaStart.Name = "gcAgendaStart";
            this.gcAgendaStart.OptionsColumn.AllowSize = false;
            this.gcAgendaStart.OptionsColumn.FixedWidth = true;
            this.gcAgendaStart.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowOnlyInEditor;
            this.gcAgendaStart.Visible = true;
            this.gcAgendaStart.VisibleIndex = 2;
            this.gcAgendaStart.Width = 67;
            // 
            // repositoryItemTimeEdit1
            // 
            this.repositoryItemTimeEdit1.AutoHeight = false;
            this.repositoryItemTimeEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemTimeEdit1.Mask.EditMask = "t";
            this.repositoryItemTimeEdit1.Name = "repositoryItemTimeEdit1";
            this.repositoryItemTimeEdit1.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.repositoryItemTimeEdit1_Spin);
            this.repositoryItemTimeEdit1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.repositoryItemTimeEdit1_KeyDown);
            // 
            // gcAgendaDuration
            // 
            this.gcAgendaDuration.Caption = "Duration";
            this.gcAgendaDuration.ColumnEdit = this.repositoryItemTimeSpanEdit2;
            this.gcAgendaDuration.FieldName = "Duration";
            this.gcAgendaDuration.MaxWidth = 67;
            this.gcAgendaDuration.MinWidth = 67;
            this.gcAgendaDuration.Name = "gcAgendaDuration";
            this.gcAgendaDuration.OptionsColumn.AllowSize = false;
            this.gcAgendaDuration.OptionsColumn.FixedWidth = true;
            this.gcAgendaDuration.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowOnlyInEditor;
            this.gcAgendaDuration.Visible = true;
            this.gcAgendaDuration.VisibleIndex = 3;
            this.gcAgendaDuration.Width = 67;
            // 
            // repositoryItemTimeSpanEdit2
            // 
            this.repositoryItemTimeSpanEdit2.AllowEditDays = false;
            this.repositoryItemTimeSpanEdit2.AllowEditSeconds = false;
            this.repositoryItemTimeSpanEdit2.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.repositoryItemTimeSpanEdit2.AutoHeight = false;
            this.repositoryItemTimeSpanEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemTimeSpanEdit2.Mask.EditMask = "HH:mm";
            this.repositoryItemTimeSpanEdit2.Mask.UseMaskAsDisplayFormat = true;
            this.repositoryItemTimeSpanEdit2.Name = "repositoryItemTimeSpanEdit2";
            this.repositoryItemTimeSpanEdit2.TimeEditStyle = DevExpress.XtraEditors.Repository.TimeEditStyle.SpinButtons;
            this.repositoryItemTimeSpanEdit2.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.repositoryItemTimeSpanEdit2_Spin);
            this.repositoryItemTimeSpanEdit2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.repositoryItemTimeSpanEdit2_KeyDown);
            // 
            // gcAgendaFinish
            // 
            this.gcAgendaFinish.Caption = "Finish";
            this.gcAgendaFinish.ColumnEdit = this.repositoryItemTimeEdit1;
            this.gcAgendaFinish.DisplayFormat.FormatString = "t";
            this.gcAgendaFinish.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gcAgendaFinish.FieldName = "Finish";
            this.gcAgendaFinish.MaxWidth = 67;
            this.gcAgendaFinish.MinWidth = 67;
            this.gcAgendaFinish.Name = "gcAgendaFinish";
            this.gcAgendaFinish.OptionsColumn.AllowSize = false;
            this.gcAgendaFinish.OptionsColumn.FixedWidth = true;
            this.gcAgendaFinish.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowOnlyInEditor;
            this.gcAgendaFinish.Visible = true;
            this.gcAgendaFinish.VisibleIndex = 4;
            this.gcAgendaFinish.Width = 67;
            // 
            // gcAgendaResponsible
            // 
            this.gcAgendaResponsible.Caption = "Responsible";
            this.gcAgendaResponsible.FieldName = "ResponsibleName";
            this.gcAgendaResponsible.ImageIndex = 7;
            this.gcAgendaResponsible.Name = "gcAgendaResponsible";
            this.gcAgendaResponsible.OptionsColumn.AllowEdit = false;
            this.gcAgendaResponsible.OptionsColumn.AllowSize = false;
            this.gcAgendaResponsible.OptionsColumn.FixedWidth = true;
            this.gcAgendaResponsible.OptionsColumn.ReadOnly = true;
            this.gcAgendaResponsible.Visible = true;
            this.gcAgendaResponsible.VisibleIndex = 5;
            this.gcAgendaResponsible.Width = 20;
            // 
            // pnlAttachments
            // 
            this.pnlAttachments.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlAttachments.Controls.Add(this.standaloneBarDockAttachments);
            this.pnlAttachments.Controls.Add(this.gcAttachments);
            this.pnlAttachments.ExpandedHeight = 0;
            this.pnlAttachments.IsExpanded = true;
            this.pnlAttachments.Location = new System.Drawing.Point(15, 658);
            this.pnlAttachments.Margin = new System.Windows.Forms.Padding(15, 0, 15, 0);
            this.pnlAttachments.Name = "pnlAttachments";
            this.pnlAttachments.Size = new System.Drawing.Size(626, 146);
            this.pnlAttachments.TabIndex = 4;
            this.pnlAttachments.Text = "Attachments";
            this.pnlAttachments.UseAnimation = true;
            // 
            // gcAttachments
            // 
            this.gcAttachments.AllowDrop = true;
            this.gcAttachments.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.gcAttachments.Location = new System.Drawing.Point(17, 35);
            this.gcAttachments.MainView = this.gridViewAttachments;
            this.gcAttachments.Margin = new System.Windows.Forms.Padding(0);
            this.gcAttachments.MinimumSize = new System.Drawing.Size(0, 93);
            this.gcAttachments.Name = "gcAttachments";
            this.gcAttachments.ShowOnlyPredefinedDetails = true;
            this.gcAttachments.Size = new System.Drawing.Size(608, 93);
            this.gcAttachments.TabIndex = 0;
            this.gcAttachments.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewAttachments});
            this.gcAttachments.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.gcAttachments_ProcessGridKey);
            this.gcAttachments.DragDrop += new System.Windows.Forms.DragEventHandler(this.gcAttachments_DragDrop);
            this.gcAttachments.DragEnter += new System.Windows.Forms.DragEventHandler(this.gcAttachments_DragEnter);
            this.gcAttachments.DragOver += new System.Windows.Forms.DragEventHandler(this.gcAttachments_DragOver);
            this.gcAttachments.DragLeave += new System.EventHandler(this.gcAttachments_DragLeave);
            this.gcAttachments.Enter += new System.EventHandler(this.gridView_Enter);
            this.gcAttachments.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gcAttachments_MouseDown);
            this.gcAttachments.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gcAttachments_MouseMove);
            this.gcAttachments.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gcAttachments_MouseUp);
            this.gcAttachments.Resize += new System.EventHandler(this.gcAttachments_Resize);
            // 
            // gridViewAttachments
            // 
            this.gridViewAttachments.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcAttachmentId,
            this.gcAttachmentName,
            this.gcAttachmentLastChange,
            this.gcAttachmentType,
            this.gcAttachmentSize});
            this.gridViewAttachments.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridViewAttachments.GridControl = this.gcAttachments;
            this.gridViewAttachments.Name = "gridViewAttachments";
            this.gridViewAttachments.OptionsBehavior.Editable = false;
            this.gridViewAttachments.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDown;
            this.gridViewAttachments.OptionsCustomization.AllowFilter = false;
            this.gridViewAttachments.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewAttachments.OptionsSelection.MultiSelect = true;
            this.gridViewAttachments.OptionsView.AutoCalcPreviewLineCount = true;
            this.gridViewAttachments.OptionsView.RowAutoHeight = true;
            this.gridViewAttachments.OptionsView.ShowFooter = true;
            this.gridViewAttachments.OptionsView.ShowGroupPanel = false;
            this.gridViewAttachments.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewAttachments.OptionsView.ShowIndicator = false;
            this.gridViewAttachments.OptionsView.ShowPreview = true;
            this.gridViewAttachments.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewAttachments.PreviewFieldName = "Description";
            this.gridViewAttachments.RowHeight = 20;
            this.gridViewAttachments.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcAttachmentName, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridViewAttachments.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridViewAttachments_CustomDrawCell);
            this.gridViewAttachments.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView_PopupMenuShowing);
            this.gridViewAttachments.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridView_CustomUnboundColumnData);
            this.gridViewAttachments.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.gridView_MouseWheel);
            this.gridViewAttachments.DoubleClick += new System.EventHandler(this.gridViewAttachments_DoubleClick);
            // 
            // gcAttachmentId
            // 
            this.gcAttachmentId.Caption = "#";
            this.gcAttachmentId.FieldName = "gcAttachmentId";
            this.gcAttachmentId.Name = "gcAttachmentId";
            this.gcAttachmentId.OptionsColumn.AllowEdit = false;
            this.gcAttachmentId.OptionsColumn.AllowSize = false;
            this.gcAttachmentId.OptionsColumn.FixedWidth = true;
            this.gcAttachmentId.OptionsColumn.ReadOnly = true;
            this.gcAttachmentId.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
            this.gcAttachmentId.Visible = true;
            this.gcAttachmentId.VisibleIndex = 0;
            this.gcAttachmentId.Width = 35;
            // 
            // gcAttachmentName
            // 
            this.gcAttachmentName.AppearanceCell.Options.UseTextOptions = true;
            this.gcAttachmentName.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.gcAttachmentName.Caption = "Name";
            this.gcAttachmentName.FieldName = "Title";
            this.gcAttachmentName.Name = "gcAttachmentName";
            this.gcAttachmentName.Visible = true;
            this.gcAttachmentName.VisibleIndex = 1;
            this.gcAttachmentName.Width = 276;
            // 
            // gcAttachmentLastChange
            // 
            this.gcAttachmentLastChange.Caption = "Date modified";
            this.gcAttachmentLastChange.DisplayFormat.FormatString = "g";
            this.gcAttachmentLastChange.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gcAttachmentLastChange.FieldName = "LastChange";
            this.gcAttachmentLastChange.Name = "gcAttachmentLastChange";
            this.gcAttachmentLastChange.OptionsColumn.AllowEdit = false;
            this.gcAttachmentLastChange.OptionsColumn.AllowSize = false;
            this.gcAttachmentLastChange.OptionsColumn.FixedWidth = true;
            this.gcAttachmentLastChange.OptionsColumn.ReadOnly = true;
            this.gcAttachmentLastChange.Visible = true;
            this.gcAttachmentLastChange.VisibleIndex = 2;
            this.gcAttachmentLastChange.Width = 115;
            // 
            // gcAttachmentType
            // 
            this.gcAttachmentType.Caption = "Type";
            this.gcAttachmentType.FieldName = "FileType";
            this.gcAttachmentType.Name = "gcAttachmentType";
            this.gcAttachmentType.OptionsColumn.AllowEdit = false;
            this.gcAttachmentType.OptionsColumn.AllowSize = false;
            this.gcAttachmentType.OptionsColumn.FixedWidth = true;
            this.gcAttachmentType.OptionsColumn.ReadOnly = true;
            this.gcAttachmentType.Visible = true;
            this.gcAttachmentType.VisibleIndex = 3;
            this.gcAttachmentType.Width = 120;
            // 
            // gcAttachmentSize
            // 
            this.gcAttachmentSize.AppearanceCell.Options.UseTextOptions = true;
            this.gcAttachmentSize.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gcAttachmentSize.Caption = "Size";
            this.gcAttachmentSize.FieldName = "FileSize";
            this.gcAttachmentSize.FieldNameSortGroup = "FileSizeInt";
            this.gcAttachmentSize.Name = "gcAttachmentSize";
            this.gcAttachmentSize.OptionsColumn.AllowEdit = false;
            this.gcAttachmentSize.OptionsColumn.AllowSize = false;
            this.gcAttachmentSize.OptionsColumn.FixedWidth = true;
            this.gcAttachmentSize.OptionsColumn.ReadOnly = true;
            this.gcAttachmentSize.Visible = true;
            this.gcAttachmentSize.VisibleIndex = 4;
            this.gcAttachmentSize.Width = 60;
            // 
            // repositoryItemIMMemoExEdit1
            // 
            this.repositoryItemIMMemoExEdit1.AutoHeight = false;
            this.repositoryItemIMMemoExEdit1.IsHeightAdaptable = false;
            this.repositoryItemIMMemoExEdit1.Memo = this.repositoryItemMemoEdit2;
            this.repositoryItemIMMemoExEdit1.Name = "repositoryItemIMMemoExEdit1";
            // 
            // panelRight
            // 
            this.panelRight.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelRight.Controls.Add(this.floPanel);
            this.panelRight.Controls.Add(this.lblMeetingsStatus);
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRight.Location = new System.Drawing.Point(203, 0);
            this.panelRight.Margin = new System.Windows.Forms.Padding(0);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(673, 498);
            this.panelRight.TabIndex = 3;
            // 
            // lblMeetingsStatus
            // 
            this.lblMeetingsStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMeetingsStatus.Appearance.Options.UseTextOptions = true;
            this.lblMeetingsStatus.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblMeetingsStatus.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblMeetingsStatus.AutoEllipsis = true;
            this.lblMeetingsStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblMeetingsStatus.Location = new System.Drawing.Point(20, 20);
            this.lblMeetingsStatus.Margin = new System.Windows.Forms.Padding(20);
            this.lblMeetingsStatus.Name = "lblMeetingsStatus";
            this.lblMeetingsStatus.Size = new System.Drawing.Size(633, 458);
            this.lblMeetingsStatus.TabIndex = 17;
            this.lblMeetingsStatus.Text = "labelControl11";
            // 
            // editTimer
            // 
            this.editTimer.Interval = 400;
            this.editTimer.Tick += new System.EventHandler(this.editTimer_Tick);
            // 
            // pmObjectivesOptions
            // 
            this.pmObjectivesOptions.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAddObjective),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAddNoneObjective),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiObjectiveEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiObjectivesMoveUp, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiObjectivesMoveDown),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiObjectiveDelete, true)});
            this.pmObjectivesOptions.Manager = this.barManager1;
            this.pmObjectivesOptions.Name = "pmObjectivesOptions";
            // 
            // pmParticipantsOptions
            // 
            this.pmParticipantsOptions.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiParticipantAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiParticipantShow),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiParticipantState, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiParticipantSendInvitation),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiParticipantDelete, true)});
            this.pmParticipantsOptions.Manager = this.barManager1;
            this.pmParticipantsOptions.Name = "pmParticipantsOptions";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // toolTipControllerAttachments
            // 
            this.toolTipControllerAttachments.ToolTipLocation = DevExpress.Utils.ToolTipLocation.RightTop;
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "AttachmentAdd";
            this.barButtonItem1.Id = 6;
            this.barButtonItem1.ImageOptions.Image = global::iMeetingX.Properties.Resources.Add_thin_10x_16x;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // UCPlan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelRight);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panelLeft);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.DoubleBuffered = true;
            this.Name = "UCPlan";
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmObjectives)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmAgendaOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmAttachmentOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmMeetingsOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmTemplateOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelLeft)).EndInit();
            this.panelLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlMeetings)).EndInit();
            this.pnlMeetings.ResumeLayout(false);
            this.pnlMeetings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).EndInit();
            this.popupContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcMeetings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMeetings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edtSearchMeetings.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcTemplates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewTemplates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edtSearchTemplates.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            this.panelControl6.ResumeLayout(false);
            this.panelControl6.PerformLayout();
            this.floPanel.ResumeLayout(false);
            this.pnlProps.ResumeLayout(false);
            this.pnlProps.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcLocations)).EndInit();
            this.pcLocations.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lbcLocations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMeetingLocation.Properties)).EndInit();
            this.flpMeetingState.ResumeLayout(false);
            this.flpMeetingState.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgMeetingState.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMeetingType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMeetingFinish.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMeetingFinish.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMeetingStart.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMeetingStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMeetingName.Properties)).EndInit();
            this.pnlParticipants.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcParticipants)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewParticipants)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPresence)).EndInit();
            this.pnlObjectives.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcObjectives)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewObjectives)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riObjectivesType)).EndInit();
            this.pnlAgenda.ResumeLayout(false);
            this.pnlAgenda.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtAgendaNotes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcAgenda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAgenda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTimeEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTimeSpanEdit2)).EndInit();
            this.pnlAttachments.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcAttachments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAttachments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemIMMemoExEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelRight)).EndInit();
            this.panelRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pmObjectivesOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmParticipantsOptions)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
