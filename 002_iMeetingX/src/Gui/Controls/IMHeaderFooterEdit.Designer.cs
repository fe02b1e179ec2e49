namespace iMeetingX.Gui.Controls
{
    partial class IMHeaderFooterEdit
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.bbiImage = new DevExpress.XtraBars.BarCheckItem();
            this.bbiLeft = new DevExpress.XtraBars.BarCheckItem();
            this.bbiMiddle = new DevExpress.XtraBars.BarCheckItem();
            this.bbiRight = new DevExpress.XtraBars.BarCheckItem();
            this.bbiLoadImage = new DevExpress.XtraBars.BarButtonItem();
            this.bbiClearImage = new DevExpress.XtraBars.BarButtonItem();
            this.bbiBold = new DevExpress.XtraBars.BarButtonItem();
            this.bbiItalic = new DevExpress.XtraBars.BarButtonItem();
            this.bbiUnderline = new DevExpress.XtraBars.BarButtonItem();
            this.bbiFontBigger = new DevExpress.XtraBars.BarButtonItem();
            this.bbiFontSmaller = new DevExpress.XtraBars.BarButtonItem();
            this.bbiAlignLeft = new DevExpress.XtraBars.BarButtonItem();
            this.bbiAlignCenter = new DevExpress.XtraBars.BarButtonItem();
            this.bbiAlignRight = new DevExpress.XtraBars.BarButtonItem();
            this.bliSmartFields = new DevExpress.XtraBars.BarListItem();
            this.standaloneBarDockControl2 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.bbiCut = new DevExpress.XtraBars.BarButtonItem();
            this.bbiCopy = new DevExpress.XtraBars.BarButtonItem();
            this.bbiPaste = new DevExpress.XtraBars.BarButtonItem();
            this.bbiDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.tcHeaderFooter = new DevExpress.XtraTab.XtraTabControl();
            this.tpImage = new DevExpress.XtraTab.XtraTabPage();
            this.peImage = new DevExpress.XtraEditors.PictureEdit();
            this.tpText = new DevExpress.XtraTab.XtraTabPage();
            this.edtText = new System.Windows.Forms.RichTextBox();
            this.editTimer = new System.Windows.Forms.Timer(this.components);
            this.btnDone = new DevExpress.XtraEditors.SimpleButton();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblHeaderHeight = new DevExpress.XtraEditors.LabelControl();
            this.edtHeight = new DevExpress.XtraEditors.SpinEdit();
            this.lblMetric = new DevExpress.XtraEditors.LabelControl();
            this.pmText = new DevExpress.XtraBars.PopupMenu(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcHeaderFooter)).BeginInit();
            this.tcHeaderFooter.SuspendLayout();
            this.tpImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.peImage.Properties)).BeginInit();
            this.tpText.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmText)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            new DevExpress.XtraBars.BarManagerCategory("Text", new System.Guid("16739ca6-e3fd-4ab1-a80d-66c2e7ff9a32")),
            new DevExpress.XtraBars.BarManagerCategory("Image", new System.Guid("1568ea14-be1d-4ac1-b32c-8b8e18d24139")),
            new DevExpress.XtraBars.BarManagerCategory("Common", new System.Guid("c6efe607-6787-45f6-826d-003187eb5ea0"))});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.DockControls.Add(this.standaloneBarDockControl2);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbiLeft,
            this.bbiMiddle,
            this.bbiRight,
            this.bbiBold,
            this.bbiImage,
            this.bbiItalic,
            this.bbiUnderline,
            this.bbiFontBigger,
            this.bbiFontSmaller,
            this.bbiAlignLeft,
            this.bbiAlignCenter,
            this.bbiAlignRight,
            this.bliSmartFields,
            this.bbiLoadImage,
            this.bbiClearImage,
            this.bbiCut,
            this.bbiCopy,
            this.bbiPaste,
            this.bbiDelete,
            this.barSubItem1});
            this.barManager1.MaxItemId = 29;
            // 
            // bar1
            // 
            this.bar1.BarName = "HeaderFooter";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiImage),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiLeft),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiMiddle),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiRight),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, false, this.bbiLoadImage, true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, false, this.bbiClearImage, false),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiBold, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiItalic),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiUnderline),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiFontBigger, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiFontSmaller),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAlignLeft, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAlignCenter),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAlignRight),
            new DevExpress.XtraBars.LinkPersistInfo(this.bliSmartFields, true)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DisableClose = true;
            this.bar1.OptionsBar.DisableCustomization = true;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.StandaloneBarDockControl = this.standaloneBarDockControl2;
            this.bar1.Text = "HeaderFooter";
            // 
            // bbiImage
            // 
            this.bbiImage.Caption = "Bild";
            this.bbiImage.CategoryGuid = new System.Guid("c6efe607-6787-45f6-826d-003187eb5ea0");
            this.bbiImage.CheckStyle = DevExpress.XtraBars.BarCheckStyles.Radio;
            this.bbiImage.GroupIndex = 1;
            this.bbiImage.Id = 11;
            this.bbiImage.Name = "bbiImage";
            this.bbiImage.Tag = "0";
            this.bbiImage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiImage_ItemClick);
            // 
            // bbiLeft
            // 
            this.bbiLeft.BindableChecked = true;
            this.bbiLeft.Caption = "Links";
            this.bbiLeft.CategoryGuid = new System.Guid("c6efe607-6787-45f6-826d-003187eb5ea0");
            this.bbiLeft.Checked = true;
            this.bbiLeft.CheckStyle = DevExpress.XtraBars.BarCheckStyles.Radio;
            this.bbiLeft.GroupIndex = 1;
            this.bbiLeft.Hint = "Linke Spalte";
            this.bbiLeft.Id = 6;
            this.bbiLeft.Name = "bbiLeft";
            this.bbiLeft.Tag = "1";
            this.bbiLeft.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiLeft_ItemClick);
            // 
            // bbiMiddle
            // 
            this.bbiMiddle.Caption = "Mitte";
            this.bbiMiddle.CategoryGuid = new System.Guid("c6efe607-6787-45f6-826d-003187eb5ea0");
            this.bbiMiddle.CheckStyle = DevExpress.XtraBars.BarCheckStyles.Radio;
            this.bbiMiddle.GroupIndex = 1;
            this.bbiMiddle.Hint = "Mittlere Spalte";
            this.bbiMiddle.Id = 7;
            this.bbiMiddle.Name = "bbiMiddle";
            this.bbiMiddle.Tag = "1";
            this.bbiMiddle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiMiddle_ItemClick);
            // 
            // bbiRight
            // 
            this.bbiRight.Caption = "Rechts";
            this.bbiRight.CategoryGuid = new System.Guid("c6efe607-6787-45f6-826d-003187eb5ea0");
            this.bbiRight.CheckStyle = DevExpress.XtraBars.BarCheckStyles.Radio;
            this.bbiRight.GroupIndex = 1;
            this.bbiRight.Hint = "Rechte Spalte";
            this.bbiRight.Id = 9;
            this.bbiRight.Name = "bbiRight";
            this.bbiRight.Tag = "1";
            this.bbiRight.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiRight_ItemClick);
            // 
            // bbiLoadImage
            // 
            this.bbiLoadImage.Caption = "Open Image";
            this.bbiLoadImage.CategoryGuid = new System.Guid("1568ea14-be1d-4ac1-b32c-8b8e18d24139");
            this.bbiLoadImage.Id = 22;
            this.bbiLoadImage.ImageOptions.Image = global::iMeetingX.Properties.Resources.FolderOpen16;
            this.bbiLoadImage.Name = "bbiLoadImage";
            this.bbiLoadImage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiLoadImage_ItemClick);
            // 
            // bbiClearImage
            // 
            this.bbiClearImage.Caption = "Clear Image";
            this.bbiClearImage.CategoryGuid = new System.Guid("1568ea14-be1d-4ac1-b32c-8b8e18d24139");
            this.bbiClearImage.Id = 23;
            this.bbiClearImage.ImageOptions.Image = global::iMeetingX.Properties.Resources.Delete16;
            this.bbiClearImage.Name = "bbiClearImage";
            this.bbiClearImage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiClearImage_ItemClick);
            // 
            // bbiBold
            // 
            this.bbiBold.AllowAllUp = true;
            this.bbiBold.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.bbiBold.Caption = "Bold";
            this.bbiBold.CategoryGuid = new System.Guid("16739ca6-e3fd-4ab1-a80d-66c2e7ff9a32");
            this.bbiBold.Id = 10;
            this.bbiBold.ImageOptions.Image = global::iMeetingX.Properties.Resources.EditBold;
            this.bbiBold.Name = "bbiBold";
            this.bbiBold.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiBold_ItemClick);
            // 
            // bbiItalic
            // 
            this.bbiItalic.AllowAllUp = true;
            this.bbiItalic.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.bbiItalic.Caption = "Italic";
            this.bbiItalic.CategoryGuid = new System.Guid("16739ca6-e3fd-4ab1-a80d-66c2e7ff9a32");
            this.bbiItalic.Id = 12;
            this.bbiItalic.ImageOptions.Image = global::iMeetingX.Properties.Resources.EditItalic;
            this.bbiItalic.Name = "bbiItalic";
            this.bbiItalic.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiItalic_ItemClick);
            // 
            // bbiUnderline
            // 
            this.bbiUnderline.AllowAllUp = true;
            this.bbiUnderline.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.bbiUnderline.Caption = "Underline";
            this.bbiUnderline.CategoryGuid = new System.Guid("16739ca6-e3fd-4ab1-a80d-66c2e7ff9a32");
            this.bbiUnderline.Id = 13;
            this.bbiUnderline.ImageOptions.Image = global::iMeetingX.Properties.Resources.EditUnderline;
            this.bbiUnderline.Name = "bbiUnderline";
            this.bbiUnderline.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiUnderline_ItemClick);
            // 
            // bbiFontBigger
            // 
            this.bbiFontBigger.Caption = "Bigger";
            this.bbiFontBigger.CategoryGuid = new System.Guid("16739ca6-e3fd-4ab1-a80d-66c2e7ff9a32");
            this.bbiFontBigger.Id = 14;
            this.bbiFontBigger.ImageOptions.Image = global::iMeetingX.Properties.Resources.EditFontBigger;
            this.bbiFontBigger.Name = "bbiFontBigger";
            this.bbiFontBigger.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiFontBigger_ItemClick);
            // 
            // bbiFontSmaller
            // 
            this.bbiFontSmaller.Caption = "Smaller";
            this.bbiFontSmaller.CategoryGuid = new System.Guid("16739ca6-e3fd-4ab1-a80d-66c2e7ff9a32");
            this.bbiFontSmaller.Id = 15;
            this.bbiFontSmaller.ImageOptions.Image = global::iMeetingX.Properties.Resources.EditFontSmaller;
            this.bbiFontSmaller.Name = "bbiFontSmaller";
            this.bbiFontSmaller.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiFontSmaller_ItemClick);
            // 
            // bbiAlignLeft
            // 
            this.bbiAlignLeft.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.bbiAlignLeft.Caption = "Left";
            this.bbiAlignLeft.CategoryGuid = new System.Guid("16739ca6-e3fd-4ab1-a80d-66c2e7ff9a32");
            this.bbiAlignLeft.GroupIndex = 2;
            this.bbiAlignLeft.Id = 16;
            this.bbiAlignLeft.ImageOptions.Image = global::iMeetingX.Properties.Resources.EditAlignLeft;
            this.bbiAlignLeft.Name = "bbiAlignLeft";
            this.bbiAlignLeft.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAlignLeft_ItemClick);
            // 
            // bbiAlignCenter
            // 
            this.bbiAlignCenter.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.bbiAlignCenter.Caption = "Center";
            this.bbiAlignCenter.CategoryGuid = new System.Guid("16739ca6-e3fd-4ab1-a80d-66c2e7ff9a32");
            this.bbiAlignCenter.GroupIndex = 2;
            this.bbiAlignCenter.Id = 17;
            this.bbiAlignCenter.ImageOptions.Image = global::iMeetingX.Properties.Resources.EditAlignCenter;
            this.bbiAlignCenter.Name = "bbiAlignCenter";
            this.bbiAlignCenter.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAlignCenter_ItemClick);
            // 
            // bbiAlignRight
            // 
            this.bbiAlignRight.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.bbiAlignRight.Caption = "Right";
            this.bbiAlignRight.CategoryGuid = new System.Guid("16739ca6-e3fd-4ab1-a80d-66c2e7ff9a32");
            this.bbiAlignRight.GroupIndex = 2;
            this.bbiAlignRight.Id = 18;
            this.bbiAlignRight.ImageOptions.Image = global::iMeetingX.Properties.Resources.EditAlignRight;
            this.bbiAlignRight.Name = "bbiAlignRight";
            this.bbiAlignRight.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAlignRight_ItemClick);
            // 
            // bliSmartFields
            // 
            this.bliSmartFields.Caption = "Smart Fields";
            this.bliSmartFields.CategoryGuid = new System.Guid("16739ca6-e3fd-4ab1-a80d-66c2e7ff9a32");
            this.bliSmartFields.Id = 21;
            this.bliSmartFields.ImageOptions.Image = global::iMeetingX.Properties.Resources.EditInsertField;
            this.bliSmartFields.Name = "bliSmartFields";
            this.bliSmartFields.Strings.AddRange(new object[] {
            "SmartField 1",
            "SmartField 2",
            "SmartField 3",
            "SmartField 4",
            "SmartField 5"});
            this.bliSmartFields.ListItemClick += new DevExpress.XtraBars.ListItemClickEventHandler(this.bliSmartFields_ListItemClick);
            // 
            // standaloneBarDockControl2
            // 
            this.standaloneBarDockControl2.AutoSize = true;
            this.standaloneBarDockControl2.CausesValidation = false;
            this.standaloneBarDockControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.standaloneBarDockControl2.Location = new System.Drawing.Point(6, 0);
            this.standaloneBarDockControl2.Manager = this.barManager1;
            this.standaloneBarDockControl2.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.standaloneBarDockControl2.Name = "standaloneBarDockControl2";
            this.standaloneBarDockControl2.Size = new System.Drawing.Size(620, 28);
            this.standaloneBarDockControl2.Text = "standaloneBarDockControl2";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(6, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(620, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(6, 156);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(620, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(6, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 156);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(626, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 156);
            // 
            // bbiCut
            // 
            this.bbiCut.Caption = "Cut";
            this.bbiCut.CategoryGuid = new System.Guid("16739ca6-e3fd-4ab1-a80d-66c2e7ff9a32");
            this.bbiCut.Id = 24;
            this.bbiCut.ImageOptions.Image = global::iMeetingX.Properties.Resources.Cut16;
            this.bbiCut.Name = "bbiCut";
            this.bbiCut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiCut_ItemClick);
            // 
            // bbiCopy
            // 
            this.bbiCopy.Caption = "Copy";
            this.bbiCopy.CategoryGuid = new System.Guid("16739ca6-e3fd-4ab1-a80d-66c2e7ff9a32");
            this.bbiCopy.Id = 25;
            this.bbiCopy.ImageOptions.Image = global::iMeetingX.Properties.Resources.Copy16;
            this.bbiCopy.Name = "bbiCopy";
            this.bbiCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiCopy_ItemClick);
            // 
            // bbiPaste
            // 
            this.bbiPaste.Caption = "Paste";
            this.bbiPaste.CategoryGuid = new System.Guid("16739ca6-e3fd-4ab1-a80d-66c2e7ff9a32");
            this.bbiPaste.Id = 26;
            this.bbiPaste.ImageOptions.Image = global::iMeetingX.Properties.Resources.Paste16;
            this.bbiPaste.Name = "bbiPaste";
            this.bbiPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiPaste_ItemClick);
            // 
            // bbiDelete
            // 
            this.bbiDelete.Caption = "Delete";
            this.bbiDelete.CategoryGuid = new System.Guid("16739ca6-e3fd-4ab1-a80d-66c2e7ff9a32");
            this.bbiDelete.Id = 27;
            this.bbiDelete.ImageOptions.Image = global::iMeetingX.Properties.Resources.Delete16;
            this.bbiDelete.Name = "bbiDelete";
            this.bbiDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiDelete_ItemClick);
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "Smart Fields";
            this.barSubItem1.Id = 28;
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bliSmartFields)});
            this.barSubItem1.Name = "barSubItem1";
            // 
            // tcHeaderFooter
            // 
            this.tcHeaderFooter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tcHeaderFooter.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(136)))), ((int)(((byte)(136)))));
            this.tcHeaderFooter.Appearance.Options.UseBorderColor = true;
            this.tcHeaderFooter.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tcHeaderFooter.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tcHeaderFooter.Location = new System.Drawing.Point(6, 28);
            this.tcHeaderFooter.LookAndFeel.SkinName = "iMeetingX2016_White";
            this.tcHeaderFooter.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tcHeaderFooter.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.tcHeaderFooter.Name = "tcHeaderFooter";
            this.tcHeaderFooter.SelectedTabPage = this.tpImage;
            this.tcHeaderFooter.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.tcHeaderFooter.Size = new System.Drawing.Size(620, 99);
            this.tcHeaderFooter.TabIndex = 6;
            this.tcHeaderFooter.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpImage,
            this.tpText});
            this.tcHeaderFooter.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tcHeaderFooter_SelectedPageChanged);
            // 
            // tpImage
            // 
            this.tpImage.Controls.Add(this.peImage);
            this.tpImage.Margin = new System.Windows.Forms.Padding(0);
            this.tpImage.Name = "tpImage";
            this.tpImage.Size = new System.Drawing.Size(618, 97);
            this.tpImage.Text = "xtraTabPage1";
            // 
            // peImage
            // 
            this.peImage.AllowDrop = true;
            this.peImage.Cursor = System.Windows.Forms.Cursors.Default;
            this.peImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peImage.Location = new System.Drawing.Point(0, 0);
            this.peImage.MenuManager = this.barManager1;
            this.peImage.Name = "peImage";
            this.peImage.Properties.AllowFocused = false;
            this.peImage.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peImage.Properties.PictureAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.peImage.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.peImage.Properties.ShowZoomSubMenu = DevExpress.Utils.DefaultBoolean.False;
            this.peImage.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.StretchVertical;
            this.peImage.Size = new System.Drawing.Size(618, 97);
            this.peImage.TabIndex = 1;
            this.peImage.ImageChanged += new System.EventHandler(this.peImage_ImageChanged);
            this.peImage.PopupMenuShowing += new DevExpress.XtraEditors.Events.PopupMenuShowingEventHandler(this.peImage_PopupMenuShowing);
            this.peImage.DragDrop += new System.Windows.Forms.DragEventHandler(this.peImage_DragDrop);
            this.peImage.DragEnter += new System.Windows.Forms.DragEventHandler(this.peImage_DragEnter);
            // 
            // tpText
            // 
            this.tpText.Controls.Add(this.edtText);
            this.tpText.Margin = new System.Windows.Forms.Padding(0);
            this.tpText.Name = "tpText";
            this.tpText.ShowCloseButton = DevExpress.Utils.DefaultBoolean.False;
            this.tpText.Size = new System.Drawing.Size(618, 97);
            this.tpText.Text = "Text";
            // 
            // edtText
            // 
            this.edtText.AcceptsTab = true;
            this.edtText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.edtText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtText.Location = new System.Drawing.Point(0, 0);
            this.edtText.Name = "edtText";
            this.edtText.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.edtText.Size = new System.Drawing.Size(618, 97);
            this.edtText.TabIndex = 2;
            this.edtText.Text = "";
            this.edtText.SelectionChanged += new System.EventHandler(this.edtText_SelectionChanged);
            this.edtText.TextChanged += new System.EventHandler(this.edtText_TextChanged);
            this.edtText.MouseUp += new System.Windows.Forms.MouseEventHandler(this.edtText_MouseUp);
            this.edtText.Validated += new System.EventHandler(this.edtText_Validated);
            // 
            // editTimer
            // 
            this.editTimer.Interval = 400;
            this.editTimer.Tick += new System.EventHandler(this.editTimer_Tick);
            // 
            // btnDone
            // 
            this.btnDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDone.Location = new System.Drawing.Point(551, 133);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(75, 23);
            this.btnDone.TabIndex = 12;
            this.btnDone.Text = "Done";
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.lblHeaderHeight);
            this.flowLayoutPanel1.Controls.Add(this.edtHeight);
            this.flowLayoutPanel1.Controls.Add(this.lblMetric);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(6, 134);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(132, 20);
            this.flowLayoutPanel1.TabIndex = 18;
            // 
            // lblHeaderHeight
            // 
            this.lblHeaderHeight.Location = new System.Drawing.Point(3, 3);
            this.lblHeaderHeight.Name = "lblHeaderHeight";
            this.lblHeaderHeight.Size = new System.Drawing.Size(38, 13);
            this.lblHeaderHeight.TabIndex = 0;
            this.lblHeaderHeight.Text = "Height:";
            // 
            // edtHeight
            // 
            this.edtHeight.EditValue = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.edtHeight.Location = new System.Drawing.Point(47, 0);
            this.edtHeight.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.edtHeight.MenuManager = this.barManager1;
            this.edtHeight.Name = "edtHeight";
            this.edtHeight.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.edtHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edtHeight.Properties.DisplayFormat.FormatString = "0.0";
            this.edtHeight.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.edtHeight.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.edtHeight.Properties.Mask.EditMask = "f1";
            this.edtHeight.Properties.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.edtHeight.Properties.MinValue = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.edtHeight.Properties.ValidateOnEnterKey = true;
            this.edtHeight.Properties.BeforeShowMenu += new DevExpress.XtraEditors.Controls.BeforeShowMenuEventHandler(this.textEdit_Properties_BeforeShowMenu);
            this.edtHeight.Size = new System.Drawing.Size(62, 20);
            this.edtHeight.TabIndex = 1;
            this.edtHeight.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.edtHeight_Spin);
            this.edtHeight.Validated += new System.EventHandler(this.edtHeight_Validated);
            // 
            // lblMetric
            // 
            this.lblMetric.Location = new System.Drawing.Point(115, 3);
            this.lblMetric.Name = "lblMetric";
            this.lblMetric.Size = new System.Drawing.Size(14, 13);
            this.lblMetric.TabIndex = 2;
            this.lblMetric.Text = "cm";
            // 
            // pmText
            // 
            this.pmText.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiCut),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiPaste),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiBold, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiItalic),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiUnderline),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiFontBigger, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiFontSmaller),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAlignLeft, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAlignCenter),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAlignRight),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1, true)});
            this.pmText.Manager = this.barManager1;
            this.pmText.Name = "pmText";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // IMHeaderFooterEdit
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.tcHeaderFooter);
            this.Controls.Add(this.standaloneBarDockControl2);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "IMHeaderFooterEdit";
            this.Padding = new System.Windows.Forms.Padding(6, 0, 6, 6);
            this.Size = new System.Drawing.Size(632, 162);
            this.Load += new System.EventHandler(this.IMHeaderFooterEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcHeaderFooter)).EndInit();
            this.tcHeaderFooter.ResumeLayout(false);
            this.tpImage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.peImage.Properties)).EndInit();
            this.tpText.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmText)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarCheckItem bbiImage;
        private DevExpress.XtraBars.BarCheckItem bbiLeft;
        private DevExpress.XtraBars.BarCheckItem bbiMiddle;
        private DevExpress.XtraBars.BarCheckItem bbiRight;
        private DevExpress.XtraBars.BarButtonItem bbiBold;
        private DevExpress.XtraBars.BarButtonItem bbiItalic;
        private DevExpress.XtraBars.BarButtonItem bbiUnderline;
        private DevExpress.XtraBars.BarButtonItem bbiFontBigger;
        private DevExpress.XtraBars.BarButtonItem bbiFontSmaller;
        private DevExpress.XtraBars.BarButtonItem bbiAlignLeft;
        private DevExpress.XtraBars.BarButtonItem bbiAlignCenter;
        private DevExpress.XtraBars.BarButtonItem bbiAlignRight;
        private DevExpress.XtraBars.BarListItem bliSmartFields;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraTab.XtraTabControl tcHeaderFooter;
        private DevExpress.XtraTab.XtraTabPage tpImage;
        private DevExpress.XtraEditors.PictureEdit peImage;
        private DevExpress.XtraTab.XtraTabPage tpText;
        private System.Windows.Forms.RichTextBox edtText;
        private System.Windows.Forms.Timer editTimer;
        private DevExpress.XtraEditors.SimpleButton btnDone;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl lblHeaderHeight;
        private DevExpress.XtraEditors.SpinEdit edtHeight;
        private DevExpress.XtraEditors.LabelControl lblMetric;
        private DevExpress.XtraBars.BarButtonItem bbiLoadImage;
        private DevExpress.XtraBars.BarButtonItem bbiClearImage;
        private DevExpress.XtraBars.BarButtonItem bbiCut;
        private DevExpress.XtraBars.BarButtonItem bbiCopy;
        private DevExpress.XtraBars.BarButtonItem bbiPaste;
        private DevExpress.XtraBars.BarButtonItem bbiDelete;
        private DevExpress.XtraBars.PopupMenu pmText;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
