/*
 * Declares the fields and child controls of the main ribbon window, a DevExpress RibbonForm. A few
 * private fields hold IMProject objects, two backstage tab references, three flags, a command
 * string, an array of UCBase views and two strings for drag text and the entry name. None of these
 * has an initializer, so the references start out null and the flags start out false until
 * something assigns them. The designer region lists the ribbon pages, bar items, popup menus,
 * backstage tabs, license and version labels, timers, updater, splash manager, file dialogs and a
 * background worker. Some of those are public, so other classes can reach them directly. A final
 * group holds the controls of a popup panel that sets sorting and display options for entry lists.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using Microsoft.Win32;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraSplashScreen;
using iMeetingX.DataModel;
using iMeetingX.Gui;
using Chilkat;
using iMeetingX.Gui.Controls;
using iMeetingX.Gui.Forms;
using iMeetingX.Gui.Views;
using Timer = System.Windows.Forms.Timer;

namespace iMeetingX
{
  public partial class FormMain : RibbonForm
  {
    /// <summary>
    /// Stays null until a list is assigned, so code reading it before then must check for null;
    /// once assigned, the list can still be empty.
    /// </summary>
    private List<IMProject>       _projects;
    /// <summary>
    /// Both tab references are null until set, which may happen before any backstage tab has been
    /// chosen.
    /// </summary>
    private BackstageViewTabItem  _tabToSelect;
    private BackstageViewTabItem  _currentTab;
    /// <summary>
    /// These flags default to false; nothing in this declaration sets them.
    /// </summary>
    private bool                  _needNewWindow;
    private bool                  _forceClose;
    private bool                  _closeForUpdate;
    /// <summary>
    /// Null by default, which is distinct from an empty string when it is tested.
    /// </summary>
    private string                _commandToExecute;
    //---------------------------------------------------------------------------------------------------------------------------
    private UCBase[] _views;
    /// <summary>
    /// These two views are declared above the designer region rather than inside it with ucOpen1,
    /// the other backstage view.
    /// </summary>
    private UCPrint ucPrint1;
    private UCDocuments ucDocuments1;
    //---------------------------------------------------------------------------------------------------------------------------
    private string _defaultDragDescription;
    private string _currentEntryName;
    //---------------------------------------------------------------------------------------------------------------------------

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #region Windows Form Designer generated code

    /// <summary>
    /// The fields from here to the end of the region belong to the Windows Forms designer. Their
    /// declaration order is how the designer wrote them and does not reflect layout or tab order.
    /// </summary>
    private iMeetingX.Gui.Controls.IMChangeDefaultFontControl imChangeDefaultFontControl1;
    private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
    private DevExpress.XtraBars.BarAndDockingController barAndDockingController1;
    private DevExpress.XtraEditors.PanelControl panelControl1;
    private DevExpress.XtraEditors.LabelControl lblProjectTitle;
    private DevExpress.XtraBars.PopupMenu pmNew;
    private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
    private DevExpress.XtraBars.Ribbon.RibbonPage rpHome;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
    private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar1;
    private DevExpress.XtraTab.XtraTabControl tcFiles;
    private DevExpress.XtraTab.XtraTabPage tpFile;
    /// <summary>
    /// Each BackstageViewTabItem shows its page in a BackstageViewClientControl, such as the print,
    /// open, info and documents clients declared here. The BackstageViewButtonItem entries are
    /// plain commands with no page of their own.
    /// </summary>
    private DevExpress.XtraBars.Ribbon.BackstageViewControl backstageViewControl1;
    private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem bvtiNew;
    private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem bvtiSave;
    private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem bvtiSaveAs;
    private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem bvtiClose;
    private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControlPrint;
    private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bvtiPrint;
    private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl2;
    private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bvtiOpen;
    private iMeetingX.Gui.Views.UCOpen ucOpen1;
    private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl5;
    private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bvtiInfo;
    private DevExpress.XtraBars.Ribbon.RecentItemControl recentItemControl1;
    private DevExpress.XtraBars.Ribbon.RecentStackPanel recentStackPanel2;
    private DevExpress.XtraBars.Ribbon.RecentStackPanel recentStackPanel1;
    private DevExpress.XtraBars.Ribbon.RecentHyperlinkItem hlHelp;
    private DevExpress.XtraBars.Ribbon.RecentSeparatorItem recentSeparatorItem1;
    private DevExpress.XtraBars.Ribbon.RecentHyperlinkItem rlFAQs;
    private DevExpress.XtraBars.Ribbon.RecentHyperlinkItem rlWhatsNew;
    private DevExpress.XtraBars.Ribbon.RecentSeparatorItem recentSeparatorItem2;
    private DevExpress.XtraBars.Ribbon.RecentHyperlinkItem hlServiceAndSupport;
    private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControlDocuments;
    private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bvtiDocuments;
    /// <summary>
    /// Uses the fully qualified Windows Forms timer. Its Tick event is raised on the UI thread
    /// through the message loop, so handlers may touch controls without marshalling.
    /// </summary>
    private System.Windows.Forms.Timer commandTimer;
    /// <summary>
    /// These four check items use the DevExpress BarCheckItem type, which keeps a Checked state
    /// that toggles on each click.
    /// </summary>
    private DevExpress.XtraBars.BarCheckItem bciInitiate;
    private DevExpress.XtraBars.BarCheckItem bciPlan;
    private DevExpress.XtraBars.BarCheckItem bciPerform;
    private DevExpress.XtraBars.BarCheckItem bciArchive;
    private DevExpress.XtraBars.BarButtonItem bbiPaste;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
    private DevExpress.XtraBars.BarButtonItem bbiCut;
    private DevExpress.XtraBars.BarButtonItem bbiCopy;
    /// <summary>
    /// Declared public, unlike most designer fields, so code outside this form can reach this
    /// ribbon group, as it can the other public groups and items below.
    /// </summary>
    public DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupPlan;
    private DevExpress.XtraBars.BarButtonItem bbiExecute;
    public DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupPerform;
    private DevExpress.XtraBars.BarButtonItem bbiNewProject;
    private DevExpress.XtraBars.BarButtonItem bbiNewProjectInNewWindow;
    private DevExpress.XtraBars.BarButtonItem bbiCollectWindows;
    private DevExpress.XtraBars.Ribbon.RibbonPage rpWindow;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
    /// <summary>
    /// A BarListItem displays its Strings collection as a clickable list inside the ribbon.
    /// </summary>
    private DevExpress.XtraBars.BarListItem bliWindows;
    private DevExpress.XtraBars.BarButtonItem bbiSave;
    private DevExpress.XtraBars.BarButtonItem bbiUndo;
    private DevExpress.XtraBars.BarButtonItem bbiRedo;
    private DevExpress.XtraBars.BarButtonItem bbiOpenFile;
    private DevExpress.XtraBars.BarButtonItem bbiOpenFileInNewWindow;
    private DevExpress.XtraBars.BarButtonItem bbiPerformAddItem;
    /// <summary>
    /// PopupMenu instances such as this one appear as dropdowns from bar items or at a given screen
    /// point. They do not appear as ribbon groups.
    /// </summary>
    private DevExpress.XtraBars.PopupMenu pmPerformNew;
    private DevExpress.XtraBars.BarButtonItem bbiPerformAddActionItem;
    private DevExpress.XtraBars.BarButtonItem bbiPerformAddDecision;
    private DevExpress.XtraBars.BarButtonItem bbiPerformAddNote;
    private DevExpress.XtraBars.BarButtonItem bbiPerformAddFilter;
    private DevExpress.XtraBars.BarButtonItem bbiPlanAddItem;
    private DevExpress.XtraBars.BarButtonItem bbiPlanAddMeeting;
    private DevExpress.XtraBars.BarButtonItem bbiPlanAddTemplate;
    private DevExpress.XtraBars.PopupMenu pmPlanNew;
    private DevExpress.XtraBars.BarButtonItem bbiInitiateAddItem;
    private DevExpress.XtraBars.PopupMenu pmInitiateNew;
    private DevExpress.XtraBars.BarButtonItem bbiInitAddParticipant;
    private DevExpress.XtraBars.BarButtonItem bbiInitAddGroup;
    private DevExpress.XtraBars.BarButtonItem bbiInitAddMeetingType;
    private DevExpress.XtraBars.BarButtonItem bbiInitAddAttachment;
    public DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupInitiateAdd;
    public DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupView;
    public DevExpress.XtraBars.BarCheckItem bciNavAreaVisible;
    public DevExpress.XtraBars.BarButtonItem bbiPlanAddMeetingParticipant;
    public DevExpress.XtraBars.BarButtonItem bbiPlanAddMeetingObjective;
    public DevExpress.XtraBars.BarButtonItem bbiPlanAddMeetingAgendaItem;
    public DevExpress.XtraBars.BarButtonItem bbiPlanAddMeetingAttachment;
    public DevExpress.XtraBars.BarCheckItem bciShowEntryDetails;
    public DevExpress.XtraBars.BarCheckItem bciGroupByDate;
    public DevExpress.XtraBars.BarButtonItem bbiFind;
    public DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupFind;
    /// <summary>
    /// These two repository items are editor settings, one a normal progress bar and one a marquee.
    /// They have no UI of their own until a BarEditItem such as beiActivity hosts one of them.
    /// </summary>
    private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
    private DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar repositoryItemMarqueeProgressBar1;
    public DevExpress.XtraBars.BarEditItem beiActivity;
    public DevExpress.XtraBars.BarButtonItem bbiPrintInvitations;
    public DevExpress.XtraBars.BarButtonItem bbiSendInvitations;
    public DevExpress.XtraBars.BarButtonItem bbiArchive;
    public DevExpress.XtraBars.BarButtonItem bbiPrintMeetingMinutes;
    public DevExpress.XtraBars.BarButtonItem bbiSendMeetingMinutes;
    private DevExpress.XtraBars.BarButtonItem bbiPerformAddRequirement;
    private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem bvtiOptions;
    /// <summary>
    /// The name Timer here resolves through the file's using alias to the Windows Forms timer, so
    /// it behaves like commandTimer and ticks on the UI thread.
    /// </summary>
    private Timer optionsTimer;
    /// <summary>
    /// Each RecentControlItemControlContainer lets ordinary controls, such as the label and
    /// table-layout groups that follow, sit inside a RecentItemControl panel through a
    /// RecentControlContainerItem.
    /// </summary>
    private DevExpress.XtraBars.Ribbon.RecentControlItemControlContainer recentControlItemControlContainer1;
    private DevExpress.XtraEditors.LabelControl lblInfo;
    private DevExpress.XtraEditors.LabelControl lblVersion;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraBars.Ribbon.RecentControlContainerItem recentControlContainerItem1;
    private DevExpress.XtraBars.Ribbon.RecentHyperlinkItem hlLicenseAgreement;
    private DevExpress.XtraBars.Ribbon.RecentControlItemControlContainer recentControlItemControlContainer2;
    private DevExpress.XtraEditors.LabelControl lblLicenseInfoHeader;
    private DevExpress.XtraBars.Ribbon.RecentControlContainerItem recentControlContainerItem2;
    private DevExpress.XtraEditors.LabelControl lblLicenseInfoTitle;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    private DevExpress.XtraEditors.SimpleButton btnGetFreeTrial;
    private DevExpress.XtraBars.BarSubItem barSubItem1;
    private DevExpress.XtraBars.BarButtonItem bbiFeedbackHappy;
    private DevExpress.XtraBars.BarButtonItem bbiFeedbackSad;
    private DevExpress.XtraEditors.SimpleButton btnUnregistered;
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private DevExpress.XtraEditors.LabelControl lblLicenseInfoTypeLabel;
    private DevExpress.XtraEditors.LabelControl lblLicenseInfoInfoLabel;
    private DevExpress.XtraEditors.LabelControl lblLicenseInfoExpiresLabel;
    private DevExpress.XtraEditors.LabelControl lblLicenseInfoType;
    private DevExpress.XtraEditors.LabelControl lblLicenseInfoInfo;
    private DevExpress.XtraEditors.LabelControl lblLicenseInfoExpires;
    private DevExpress.XtraBars.BarButtonItem bbiBuyLicense;
    private DevExpress.XtraBars.BarButtonItem bbiResendLicense;
    private DevExpress.XtraBars.BarButtonItem bbiLoadLicense;
    private DevExpress.XtraBars.BarButtonItem bbiExportLicense;
    private DevExpress.XtraBars.BarButtonItem bbiDeleteLicense;
    /// <summary>
    /// This popup menu collects the license commands: buy, resend, load, export and delete.
    /// </summary>
    private DevExpress.XtraBars.PopupMenu pmLicense;
    private DevExpress.XtraEditors.LabelControl lblLicenseInstallInfo;
    /// <summary>
    /// DropDownButton is a DevExpress button that can open a dropdown control or menu in addition
    /// to its own click.
    /// </summary>
    private DevExpress.XtraEditors.DropDownButton btnBuyLicense;
    private DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator backstageViewItemSeparator1;
    private DevExpress.XtraBars.BarButtonItem bbiFeedbackSupport;
    private DevExpress.XtraBars.Ribbon.RecentHyperlinkItem hlResendLicense;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
    private DevExpress.XtraEditors.HyperlinkLabelControl hlblVersionCommand;
    /// <summary>
    /// The wyDay AutomaticUpdater component checks for, downloads and installs application updates,
    /// and it raises events the form can respond to.
    /// </summary>
    private wyDay.Controls.AutomaticUpdater automaticUpdater1;
    private DevExpress.XtraBars.BarButtonItem bbiSaveWorkspace;
    private DevExpress.XtraBars.BarButtonItem bbiResetWorkspace;
    private DevExpress.XtraBars.BarButtonItem bbiOpenTabInNewWindow;
    private DevExpress.XtraBars.PopupMenu pmTabs;
    /// <summary>
    /// Declared public so other code can show or close splash and wait forms through this manager.
    /// </summary>
    public DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1;
    private DevExpress.XtraBars.Ribbon.RecentControlItemControlContainer recentControlItemControlContainer3;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
    private DevExpress.XtraEditors.LabelControl lblAttachmentsInfoLabel;
    private DevExpress.XtraEditors.LabelControl lblAttachmentsInfoData;
    private DevExpress.XtraEditors.LabelControl lblAttachmentsInfoTitle;
    private DevExpress.XtraBars.Ribbon.RecentControlContainerItem recentControlContainerItem3;
    /// <summary>
    /// Both file dialogs are public, so other views can reuse the form's dialogs and the settings
    /// held on them.
    /// </summary>
    public System.Windows.Forms.SaveFileDialog saveFileDialog1;
    public System.Windows.Forms.OpenFileDialog openFileDialog1;
    /// <summary>
    /// DoWork on a BackgroundWorker runs on a thread-pool thread, so it must not touch controls.
    /// ProgressChanged and RunWorkerCompleted return to the thread that started the worker when
    /// that is the UI thread.
    /// </summary>
    private System.ComponentModel.BackgroundWorker sumFilesWorker;
    private DevExpress.XtraEditors.CheckEdit cbClearAttachmentFolder;
    /// <summary>
    /// The ProgressPanel is a DevExpress wait indicator that shows an animated spinner with caption
    /// and description text.
    /// </summary>
    private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;

    #endregion

    /// <summary>
    /// The fields below sit outside the designer region. Clicking this public bar item can open
    /// pccEntriesAppearance as a dropdown panel of entry-list options.
    /// </summary>
    public DevExpress.XtraBars.BarButtonItem bbiEntriesAppearance;
    /// <summary>
    /// A PopupControlContainer hosts any child controls, here the combo boxes, check edits and spin
    /// edits that follow, and shows them as a popup.
    /// </summary>
    private DevExpress.XtraBars.PopupControlContainer pccEntriesAppearance;
    /// <summary>
    /// One combo box picks the sort field and the other picks the sort direction. A ComboBoxEdit's
    /// items are plain objects, so the stored values depend on how the lists are filled.
    /// </summary>
    private DevExpress.XtraEditors.ComboBoxEdit cbEntriesAppearanceSortField;
    private DevExpress.XtraEditors.ComboBoxEdit cbEntriesAppearanceSortDirection;
    private DevExpress.XtraEditors.CheckEdit cbEntriesAppearanceGroupByDate;
    private DevExpress.XtraEditors.CheckEdit cbEntriesAppearanceShowWholeTitle;
    private DevExpress.XtraEditors.CheckEdit cbEntriesAppearanceShowDescription;
    private DevExpress.XtraEditors.CheckEdit cbEntriesAppearanceShowMeetings;
    /// <summary>
    /// A SpinEdit holds a decimal value, bounded only if its Properties set MinValue and MaxValue.
    /// Each spin edit sits in a flow panel next to its label.
    /// </summary>
    private DevExpress.XtraEditors.SpinEdit edtEntriesAppearanceMaxLinesDescription;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    private DevExpress.XtraEditors.LabelControl lblEntriesAppearanceMaxLines1;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
    private DevExpress.XtraEditors.LabelControl lblEntriesAppearanceMaxLines2;
    private DevExpress.XtraEditors.SpinEdit edtEntriesAppearanceMaxLinesMeeting;
    /// <summary>
    /// This table layout arranges the sort and options sections of the popup under the two label
    /// captions that follow.
    /// </summary>
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
    private DevExpress.XtraEditors.LabelControl lblEntriesAppearanceSort;
    private DevExpress.XtraEditors.LabelControl lblEntriesAppearanceOptions;
  }
}
