/*
 * Keeps the user-scoped settings of the application in one shared instance built on
 * ApplicationSettingsBase, so values persist per user through the configured settings provider.
 * Every property goes through a pair of private helpers that use the calling property's own name
 * as the settings key. Each key therefore matches its property name, and each starting value comes
 * from the attribute's default text. Save walks the loaded values before handing off to the base
 * class, so values still equal to their defaults get written out in full. Callers go through
 * Default, read or assign properties, and call Save to persist them.
 */
using System;
using System.Configuration;
using System.Runtime.CompilerServices;

namespace iMeetingX.Properties
{
    /// <summary>
    /// The user's settings: window layout, view defaults, mail setup, news and the recent files.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized flags this same object so that its property access is locked, and returns
        /// it typed as SettingsBase, hence the cast back. Being static readonly, the instance is
        /// created once, when the type is first used.
        /// </summary>
        private static readonly Settings _default = (Settings)Synchronized(new Settings());

        /// <summary>
        /// All callers share this one instance, so a value assigned anywhere is seen everywhere and
        /// is persisted by a single Save.
        /// </summary>
        public static Settings Default
        {
            get { return _default; }
        }

        /// <summary>
        /// CallerMemberName fills name with the calling property's name, e.g. a read of SMTPPort
        /// looks up this["SMTPPort"]. The cast unboxes the stored object, so the stored value must
        /// be exactly of type T, or an InvalidCastException follows.
        /// </summary>
        private T get<T>([CallerMemberName] string name = null)
        {
            return (T)this[name];
        }

        /// <summary>
        /// Works the same way as get: a property's setter stores under that property's name.
        /// Renaming a property changes its key, and a value saved under the old name is then no
        /// longer read.
        /// </summary>
        private void set(object value, [CallerMemberName] string name = null)
        {
            this[name] = value;
        }

        public override void Save()
        {
            // Mono's provider writes a value still at its default as empty text, which a string setting reads back as ""
            foreach (SettingsPropertyValue value in PropertyValues)
            {
                // Assigning PropertyValue to itself looks like a no-op, but the setter marks the
                // value dirty and no longer using its default. The provider then serializes the
                // real text, e.g. "default" for DisplayLanguage, instead of treating it as an
                // untouched default.
                value.PropertyValue = value.PropertyValue;
            }
            // Runs only after every value has been marked in the loop above; calling base.Save
            // alone would skip that step.
            base.Save();
        }

        // General
        [UserScopedSetting, DefaultSettingValue("True")] public bool UpgradeRequired { get => get<bool>(); set => set(value); }
        /// <summary>
        /// Each DefaultSettingValue is text converted to the property's type when no stored value
        /// exists, so "True" becomes true and "0" becomes 0.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")] public string Identifier { get => get<string>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("default")] public string DisplayLanguage { get => get<string>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("0")] public int ParticipantsSortMode { get => get<int>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("True")] public bool AlwaysPreviewDocuments { get => get<bool>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("True")] public bool AutomaticallyCheckForUpdates { get => get<bool>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("True")] public bool AutomaticallyCheckForNews { get => get<bool>(); set => set(value); }
        /// <summary>
        /// "0001-01-01" parses to DateTime.MinValue, the earliest possible date, so any real date
        /// compares later than an unset one.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("0001-01-01")] public DateTime LastNewsfeedUpdateDate { get => get<DateTime>(); set => set(value); }
        /// <summary>
        /// Same MinValue default as the update date above, but kept under its own key.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("0001-01-01")] public DateTime LastNewsfeedItemDate { get => get<DateTime>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("https://backoffice.example/")] public string BackofficeBaseAddress { get => get<string>(); set => set(value); }

        // Mail
        [UserScopedSetting, DefaultSettingValue("True")] public bool UseSmtpServer { get => get<bool>(); set => set(value); }
        /// <summary>
        /// Defaults to false, unlike UseSmtpServer and SMTPAutoSettings, so a fresh profile starts
        /// with mail setup not marked valid.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("False")] public bool EmailSetupValid { get => get<bool>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("False")] public bool ExcludeAuthorWhenSendingMails { get => get<bool>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("False")] public bool GenerateSeparateMails { get => get<bool>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("True")] public bool SMTPAutoSettings { get => get<bool>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("")] public string SMTPFrom { get => get<string>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("")] public string SMTPFromEmail { get => get<string>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("")] public string SMTPHostName { get => get<string>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("")] public string SMTPUserName { get => get<string>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("")] public string SMTPPassword { get => get<string>(); set => set(value); }
        /// <summary>
        /// Parsed from the text "25" as an int; the setter stores any int given, with no range
        /// check here.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("25")] public int SMTPPort { get => get<int>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("False")] public bool SMTPUseSSL { get => get<bool>(); set => set(value); }

        // Layout
        [UserScopedSetting, DefaultSettingValue("True")] public bool RibbonExpanded { get => get<bool>(); set => set(value); }
        /// <summary>
        /// A plain int with default 1; nothing in this class relates it to the number of views.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("1")] public int CurrentViewIndex { get => get<int>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("True")] public bool InitiatePanel1Expanded { get => get<bool>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("True")] public bool InitiatePanel2Expanded { get => get<bool>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("True")] public bool InitiatePanel3Expanded { get => get<bool>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("140")] public int InitiateGroupsPanelWidth { get => get<int>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("150")] public int InitiateParticipantsPanelWidth { get => get<int>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("False")] public bool InitiateAttachmentListShowsDetails { get => get<bool>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("True")] public bool PlanPanel1Expanded { get => get<bool>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("True")] public bool PlanPanel2Expanded { get => get<bool>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("True")] public bool PlanPanel3Expanded { get => get<bool>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("True")] public bool PlanPanel4Expanded { get => get<bool>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("True")] public bool PlanPanel5Expanded { get => get<bool>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("True")] public bool PlanLeftPanelVisible { get => get<bool>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("230")] public int PlanLeftPanelWidth { get => get<int>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("283")] public int PlanMeetingsPanelHeight { get => get<int>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("True")] public bool PerformLeftPanelVisible { get => get<bool>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("230")] public int PerformLeftPanelWidth { get => get<int>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("False")] public bool PerformRightPanelVisible { get => get<bool>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("250")] public int PerformRightPanelWidth { get => get<int>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("283")] public int PerformSmartListPanelHeight { get => get<int>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("True")] public bool PerformInspectorSectionTitleExpanded { get => get<bool>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("True")] public bool PerformInspectorSectionDescriptionExpanded { get => get<bool>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("True")] public bool PerformInspectorSectionInformationExpanded { get => get<bool>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("True")] public bool PerformInspectorSectionMeetingsExpanded { get => get<bool>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("True")] public bool PerformInspectorSectionAttachmentsExpanded { get => get<bool>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("True")] public bool ArchiveLeftPanelVisible { get => get<bool>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("230")] public int ArchiveLeftPanelWidth { get => get<int>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("0")] public int BarHorzLocation { get => get<int>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("0")] public int BarVertLocation { get => get<int>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("300")] public int BarWidth { get => get<int>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("120")] public int EntryAttachmentThumbNailWidth { get => get<int>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("120")] public int EntryAttachmentThumbNailHeight { get => get<int>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("0")] public int AddIntervallCounter { get => get<int>(); set => set(value); }

        // Minutes entries
        [UserScopedSetting, DefaultSettingValue("uid")] public string PerformEntriesSortKey { get => get<string>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("True")] public bool PerformEntriesSortAscending { get => get<bool>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("True")] public bool PerformEntriesShowWholeTitle { get => get<bool>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("True")] public bool PerformEntriesShowMeetings { get => get<bool>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("True")] public bool PerformEntriesShowDescription { get => get<bool>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("False")] public bool PerformEntriesGroupByDate { get => get<bool>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("99")] public int PerformEntriesMaxMeetings { get => get<int>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("3")] public int PerformEntriesMaxDescriptionLines { get => get<int>(); set => set(value); }

        // Recent files, read and written by name
        [UserScopedSetting, DefaultSettingValue("")] public string MRU_File0 { get => get<string>(); set => set(value); }
        /// <summary>
        /// These slots are reached by name, so their names must keep the MRU_File-plus-digit form.
        /// Each slot starts empty.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")] public string MRU_File1 { get => get<string>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("")] public string MRU_File2 { get => get<string>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("")] public string MRU_File3 { get => get<string>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("")] public string MRU_File4 { get => get<string>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("")] public string MRU_File5 { get => get<string>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("")] public string MRU_File6 { get => get<string>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("")] public string MRU_File7 { get => get<string>(); set => set(value); }
        [UserScopedSetting, DefaultSettingValue("")] public string MRU_File8 { get => get<string>(); set => set(value); }
        /// <summary>
        /// Last of the ten slots; a name past MRU_File9 has no property, and the settings indexer
        /// throws for an unknown name.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")] public string MRU_File9 { get => get<string>(); set => set(value); }
    }
}
