namespace MessageAssist {
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Runtime.InteropServices;
    using AddinExpress.MSO;
    using Microsoft.Office.Interop.Outlook;
    using System.Windows.Forms;
    using System.Drawing;
    using Xceed.Zip;
    using Xceed.FileSystem;
    using Xceed.Compression;
    using Microsoft.Win32;
    using Word = Microsoft.Office.Interop.Word;

    [ProgId("MessageAssist.AddinModule")]
    [Guid("7E70FA47-02DE-4D76-8843-5968642BF707")]
    public partial class AddinModule : ADXAddinModule {
        public const string PRODCODE = "180";
        /// <summary>
        /// Subject that LicenseCheck uses to find the hidden storage item in the Inbox that holds
        /// the license properties.
        /// </summary>
        public const string HMESSAGE = "PS.MS.Outlook.InboxProperties.40";

        /// <summary>
        /// LicenseCheck produces one of these values. Only licExpired changes behaviour, because
        /// LicenseReminder then shows the license dialog before each guarded command.
        /// </summary>
        public enum AddinLicenseStatus { licExpired, licTrial, licActivated };

        private AddinLicenseStatus _licstatus;
        private EZLogger _logger;
        /// <summary>
        /// Defaults to Info and is passed to the EZLogger constructor in Startup. Later changes go
        /// through the LogLevel setter.
        /// </summary>
        private EZLogger.Level _loglevel = EZLogger.Level.Info;
        private string _datafolder;
        /// <summary>
        /// Armed by NewInspector when the new window holds unsent mail, turned into
        /// _inspectorActivated by the next InspectorActivate, and cleared by ExecuteReply and
        /// ExecuteForward before they open a window.
        /// </summary>
        private bool _flagInspectorActivate;
        /// <summary>
        /// One of the three conditions that lets ServiceReplyTimer stop waiting and insert the
        /// article into the active inspector.
        /// </summary>
        private bool _inspectorActivated;
        /// <summary>
        /// Exposed through MailItemOpened so code outside this class can signal that the reply
        /// window is ready. ServiceReplyTimer treats a true value as permission to insert.
        /// </summary>
        private bool _mailitemopened;
        /// <summary>
        /// The article row currently in use. Reply, forward and compose clicks load it,
        /// NewInspector replaces it when an article opens, and the insertion and attachment-copy
        /// code reads its FilePath, EntryID and StoreID.
        /// </summary>
        private MsgAssistReply _reply;
        /// <summary>
        /// Word interop methods take optional arguments by ref, so the missing and false values are
        /// kept in object fields that can be passed as ref arguments.
        /// </summary>
        private object _missing = Type.Missing;
        private object _false = false;
        private long _taskPaneDataID;
        private DlgMain _dlgMain;
        /// <summary>
        /// Two-element array (first, last) from GetFirstLast. ServiceReplyTimer uses it to replace
        /// [First], [Last] and [FullName].
        /// </summary>
        private string[] _replynames;
        /// <summary>
        /// Created once in Startup and enabled by ExecuteReply and ExecuteForward with a 100 ms
        /// interval. It keeps ticking until ServiceReplyTimer sees the new window is ready or gives
        /// up.
        /// </summary>
        private System.Windows.Forms.Timer _replytimer;
        /// <summary>
        /// Counts ticks spent waiting. At 100 ticks of 100 ms, about ten seconds, ServiceReplyTimer
        /// reports failure and stops the timer.
        /// </summary>
        private int _replycounter;
        private string _dllfolder;
        private ItemEvents _itemEvents;
        private PostItemEvents _postitemEvents;
        /// <summary>
        /// Holds 120x120 thumbnails for the Insert Image gallery. RefreshImageRibbon clears and
        /// refills it, and gallery buttons index into it.
        /// </summary>
        private ImageList _imlImages;
        /// <summary>
        /// Keeps every gallery button built by RefreshImageRibbon in a list, next to the gallery's
        /// own item collection.
        /// </summary>
        private ArrayList _imageButtons;
        /// <summary>
        /// 16x16, 32-bit icon list for the Attach File menu. IconListManager adds one file-type
        /// icon per attached file and returns its index.
        /// </summary>
        private ImageList _smallImageList = new ImageList();
        private IconListManager _iconListManager;
        /// <summary>
        /// The "Message Assist" folder beside the Inbox that holds article post items. Startup
        /// finds it or creates it, and it stays null when Startup stops before that step.
        /// </summary>
        private MAPIFolder _articlefolder;
        private OutlookFolderEvents _folderEvents;
        private System.Windows.Forms.Timer _uitimer;
        /// <summary>
        /// Trial start date decrypted by LicenseCheck and passed to DlgLicense.
        /// </summary>
        private DateTime _idate;
        /// <summary>
        /// Addresses edited through Set Addresses for the open article. InspectorClose clears it
        /// when an article window closes.
        /// </summary>
        private AddressWrapper _forwardaddresses;
        /// <summary>
        /// EntryID of the last article opened in an inspector (null for a new, unsaved one).
        /// btnRibbonForwardSettings_OnClick compares it with _reply.EntryID.
        /// </summary>
        private string _entryid = "";
        private string _storeid = "";
        private bool _ignorepostevents = false;
        #region Visual Studio IDE ADX Component Variables 
        private AddinExpress.MSO.ADXOlExplorerCommandBar adxOlExplorerCommandBar1;
        private AddinExpress.MSO.ADXOutlookAppEvents adxOutlookEvents;
        private AddinExpress.MSO.ADXCommandBarButton btnMain;
        private System.Windows.Forms.ImageList imlRibbonLarge;
        private System.Windows.Forms.ImageList imlRibbonSmall;
        private System.Windows.Forms.ImageList imlExplorer;
        private AddinExpress.MSO.ADXRibbonTab adxRibbonTabRead;
        private AddinExpress.MSO.ADXRibbonGroup adxRibbonGroup6;
        private AddinExpress.MSO.ADXRibbonButton btnRibbonCreateArticle;
        private AddinExpress.MSO.ADXRibbonGroup adxRibbonGroup2;
        private AddinExpress.MSO.ADXRibbonMenu mnuRibbonReply;
        private AddinExpress.MSO.ADXRibbonMenu mnuRibbonForward;
        private AddinExpress.MSO.ADXRibbonButton btnRibbonCompressRead;
        private AddinExpress.MSO.ADXRibbonButton btnRibbonUnattach;
        private AddinExpress.MSO.ADXRibbonButton btnRibbonCreateArticleFromSel;
        private AddinExpress.MSO.ADXRibbonTab adxRibbonTabCompose;
        private AddinExpress.MSO.ADXRibbonGroup adxRibbonGroup1;
        private AddinExpress.MSO.ADXRibbonButton rbbComposeFind;
        private AddinExpress.MSO.ADXRibbonGroup adxRibbonGroup3;
        private AddinExpress.MSO.ADXRibbonMenu rbmAttachFile;
        private AddinExpress.MSO.ADXRibbonMenu rbmPhrases;
        private AddinExpress.MSO.ADXRibbonButton rbbCompressCompose;
        private AddinExpress.MSO.ADXRibbonGallery rbgInsertImage;
        private AddinExpress.MSO.ADXTaskPane adxTaskOLRead;
        private AddinExpress.MSO.ADXRibbonGroup adxRibbonGroup4;
        private AddinExpress.MSO.ADXRibbonTab adxRibbonTabPost;
        private AddinExpress.MSO.ADXRibbonGroup grpRibbonPostRead;
        private AddinExpress.MSO.ADXRibbonButton btnRibbonSave;
        private AddinExpress.MSO.ADXRibbonTab adxRibbonTabArticle;
        private AddinExpress.MSO.ADXRibbonGroup adxRibbonGroup7;
        private AddinExpress.MSO.ADXRibbonButton btnRibbonRevise;
        private AddinExpress.MSO.ADXRibbonGroup grpRibbonArticleSettings;
        public AddinExpress.MSO.ADXRibbonButton btnRibbonReplySelect;
        public AddinExpress.MSO.ADXRibbonButton btnRibbonForwardSelect;
        private AddinExpress.MSO.ADXRibbonGroup adxRibbonGroup9;
        private AddinExpress.MSO.ADXRibbonMenu mnuRibbonInsertField;
        private AddinExpress.MSO.ADXRibbonButton btnRibbonForwardSettings;
        public AddinExpress.MSO.ADXRibbonCheckBox chkRibbonQuickMenu;
        public AddinExpress.MSO.ADXRibbonButton btnRibbonComposeSelect;
        private AddinExpress.MSO.ADXRibbonMenu mnuRibbonInsertArticle;
        private AddinExpress.MSO.ADXRibbonGroup adxRibbonGroup5;
        private AddinExpress.MSO.ADXRibbonButton btnRibbonAssist;
        private AddinExpress.MSO.ADXRibbonButton btnRibbonReplyAll;
        private AddinExpress.MSO.ADXRibbonMenu mnuRibbonInsertAddresses;
        private AddinExpress.MSO.ADXRibbonButton rbbFirstName;
        private AddinExpress.MSO.ADXRibbonButton rbbLastName;
        private AddinExpress.MSO.ADXRibbonButton rbbFullName;
        private AddinExpress.MSO.ADXRibbonMenuSeparator adxRibbonMenuSeparator1;
        private AddinExpress.MSO.ADXRibbonButton rbbMyFirstName;
        private AddinExpress.MSO.ADXRibbonButton rbbMyLastName;
        private AddinExpress.MSO.ADXRibbonButton rbbMyFullName;
        private AddinExpress.MSO.ADXRibbonMenuSeparator adxRibbonMenuSeparator2;
        private AddinExpress.MSO.ADXRibbonButton btnRibbonFile;
        private System.ComponentModel.IContainer components;
        #endregion
        /// <summary>
        /// Visual styles are enabled and pending messages pumped before InitializeComponent creates
        /// the designer components, so dialogs and controls made later use themed rendering.
        /// </summary>
        public AddinModule() {
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.DoEvents();
            InitializeComponent();
        }

        /// <summary>
        /// Builds the explorer command bar and the ribbon tabs, groups, buttons and menus, and
        /// wires their handlers. Each control's Ribbons value decides which Outlook window type
        /// shows it. Menus marked Dynamic raise OnCreate each time they open, which is where their
        /// items are rebuilt. Image numbers index the keyed image lists filled here, so adding or
        /// reordering images in imlRibbonLarge or imlRibbonSmall shifts the icons shown on buttons.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddinModule));
            this.adxOlExplorerCommandBar1 = new AddinExpress.MSO.ADXOlExplorerCommandBar(this.components);
            this.btnMain = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.imlExplorer = new System.Windows.Forms.ImageList(this.components);
            this.adxOutlookEvents = new AddinExpress.MSO.ADXOutlookAppEvents(this.components);
            this.imlRibbonLarge = new System.Windows.Forms.ImageList(this.components);
            this.imlRibbonSmall = new System.Windows.Forms.ImageList(this.components);
            this.adxRibbonTabRead = new AddinExpress.MSO.ADXRibbonTab(this.components);
            this.adxRibbonGroup5 = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.btnRibbonAssist = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonGroup2 = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.mnuRibbonReply = new AddinExpress.MSO.ADXRibbonMenu(this.components);
            this.mnuRibbonForward = new AddinExpress.MSO.ADXRibbonMenu(this.components);
            this.btnRibbonCompressRead = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.btnRibbonUnattach = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.btnRibbonFile = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonGroup4 = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.btnRibbonReplyAll = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonGroup6 = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.btnRibbonCreateArticle = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.btnRibbonCreateArticleFromSel = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonTabCompose = new AddinExpress.MSO.ADXRibbonTab(this.components);
            this.adxRibbonGroup1 = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.rbbComposeFind = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonGroup3 = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.mnuRibbonInsertArticle = new AddinExpress.MSO.ADXRibbonMenu(this.components);
            this.mnuRibbonInsertAddresses = new AddinExpress.MSO.ADXRibbonMenu(this.components);
            this.rbmAttachFile = new AddinExpress.MSO.ADXRibbonMenu(this.components);
            this.rbbCompressCompose = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.rbmPhrases = new AddinExpress.MSO.ADXRibbonMenu(this.components);
            this.rbgInsertImage = new AddinExpress.MSO.ADXRibbonGallery(this.components);
            this.adxTaskOLRead = new AddinExpress.MSO.ADXTaskPane(this.components);
            this.adxRibbonTabPost = new AddinExpress.MSO.ADXRibbonTab(this.components);
            this.grpRibbonPostRead = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.btnRibbonSave = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonTabArticle = new AddinExpress.MSO.ADXRibbonTab(this.components);
            this.adxRibbonGroup7 = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.btnRibbonRevise = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.grpRibbonArticleSettings = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.btnRibbonComposeSelect = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.btnRibbonReplySelect = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.btnRibbonForwardSelect = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.btnRibbonForwardSettings = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.chkRibbonQuickMenu = new AddinExpress.MSO.ADXRibbonCheckBox(this.components);
            this.adxRibbonGroup9 = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.mnuRibbonInsertField = new AddinExpress.MSO.ADXRibbonMenu(this.components);
            this.adxRibbonMenuSeparator2 = new AddinExpress.MSO.ADXRibbonMenuSeparator(this.components);
            this.rbbFirstName = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.rbbLastName = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.rbbFullName = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonMenuSeparator1 = new AddinExpress.MSO.ADXRibbonMenuSeparator(this.components);
            this.rbbMyFirstName = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.rbbMyLastName = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.rbbMyFullName = new AddinExpress.MSO.ADXRibbonButton(this.components);
            // 
            // adxOlExplorerCommandBar1
            // 
            this.adxOlExplorerCommandBar1.CommandBarName = "Message Assist";
            this.adxOlExplorerCommandBar1.CommandBarTag = "ae68df3a-f155-4699-8291-6e33a13d88ce";
            this.adxOlExplorerCommandBar1.Controls.Add(this.btnMain);
            this.adxOlExplorerCommandBar1.Position = AddinExpress.MSO.ADXMsoBarPosition.adxMsoBarTop;
            this.adxOlExplorerCommandBar1.Temporary = true;
            this.adxOlExplorerCommandBar1.UpdateCounter = 30;
            // 
            // btnMain
            // 
            this.btnMain.Caption = "Message Assist";
            this.btnMain.ControlTag = "38bccf6f-06c6-4f0b-9168-525acaee8efc";
            this.btnMain.Image = 0;
            this.btnMain.ImageList = this.imlExplorer;
            this.btnMain.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.btnMain.Style = AddinExpress.MSO.ADXMsoButtonStyle.adxMsoButtonIconAndCaption;
            this.btnMain.Temporary = true;
            this.btnMain.UpdateCounter = 8;
            this.btnMain.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.btnMain_Click);
            // 
            // imlExplorer
            // 
            this.imlExplorer.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlExplorer.ImageStream")));
            this.imlExplorer.TransparentColor = System.Drawing.Color.Transparent;
            this.imlExplorer.Images.SetKeyName(0, "help.bmp");
            // 
            // adxOutlookEvents
            // 
            this.adxOutlookEvents.InspectorActivate += new AddinExpress.MSO.ADXOlInspector_EventHandler(this.adxOutlookEvents_InspectorActivate);
            this.adxOutlookEvents.Quit += new System.EventHandler(this.adxOutlookEvents_Quit);
            this.adxOutlookEvents.NewInspector += new AddinExpress.MSO.ADXOlInspector_EventHandler(this.adxOutlookEvents_NewInspector);
            this.adxOutlookEvents.InspectorClose += new AddinExpress.MSO.ADXOlInspector_EventHandler(this.adxOutlookEvents_InspectorClose);
            this.adxOutlookEvents.ItemSend += new AddinExpress.MSO.ADXOlItemSend_EventHandler(this.adxOutlookEvents_ItemSend);
            this.adxOutlookEvents.Startup += new System.EventHandler(this.adxOutlookEvents_Startup);
            // 
            // imlRibbonLarge
            // 
            this.imlRibbonLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlRibbonLarge.ImageStream")));
            this.imlRibbonLarge.TransparentColor = System.Drawing.Color.Transparent;
            this.imlRibbonLarge.Images.SetKeyName(0, "text32.png");
            this.imlRibbonLarge.Images.SetKeyName(1, "text_rich_marked32.png");
            this.imlRibbonLarge.Images.SetKeyName(2, "text_find32.png");
            this.imlRibbonLarge.Images.SetKeyName(3, "mail_forward32.png");
            this.imlRibbonLarge.Images.SetKeyName(4, "mail_out32.png");
            this.imlRibbonLarge.Images.SetKeyName(5, "mail_attachment.png");
            this.imlRibbonLarge.Images.SetKeyName(6, "paperclip.png");
            this.imlRibbonLarge.Images.SetKeyName(7, "press.png");
            this.imlRibbonLarge.Images.SetKeyName(8, "image.png");
            this.imlRibbonLarge.Images.SetKeyName(9, "text_marked.png");
            this.imlRibbonLarge.Images.SetKeyName(10, "document_edit.png");
            this.imlRibbonLarge.Images.SetKeyName(11, "text_rich_colored.png");
            this.imlRibbonLarge.Images.SetKeyName(12, "help.png");
            this.imlRibbonLarge.Images.SetKeyName(13, "group_32.gif");
            this.imlRibbonLarge.Images.SetKeyName(14, "address book.png");
            this.imlRibbonLarge.Images.SetKeyName(15, "folder_into.png");
            // 
            // imlRibbonSmall
            // 
            this.imlRibbonSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlRibbonSmall.ImageStream")));
            this.imlRibbonSmall.TransparentColor = System.Drawing.Color.Transparent;
            this.imlRibbonSmall.Images.SetKeyName(0, "text.png");
            this.imlRibbonSmall.Images.SetKeyName(1, "text_rich.png");
            this.imlRibbonSmall.Images.SetKeyName(2, "document_find.png");
            this.imlRibbonSmall.Images.SetKeyName(3, "mail_forward.png");
            this.imlRibbonSmall.Images.SetKeyName(4, "mail_out.png");
            // 
            // adxRibbonTabRead
            // 
            this.adxRibbonTabRead.Caption = "Message Assist";
            this.adxRibbonTabRead.Controls.Add(this.adxRibbonGroup5);
            this.adxRibbonTabRead.Controls.Add(this.adxRibbonGroup2);
            this.adxRibbonTabRead.Controls.Add(this.adxRibbonGroup4);
            this.adxRibbonTabRead.Controls.Add(this.adxRibbonGroup6);
            this.adxRibbonTabRead.Id = "adxRibbonTab_d0cd9d96f2fa48c4b12174bccad6d7f6";
            this.adxRibbonTabRead.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead;
            // 
            // adxRibbonGroup5
            // 
            this.adxRibbonGroup5.Caption = "Assets";
            this.adxRibbonGroup5.Controls.Add(this.btnRibbonAssist);
            this.adxRibbonGroup5.Id = "adxRibbonGroup_7d6e48b193c34ae292d90d59a00871a8";
            this.adxRibbonGroup5.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead;
            // 
            // btnRibbonAssist
            // 
            this.btnRibbonAssist.Caption = "Assist Me";
            this.btnRibbonAssist.Id = "adxRibbonButton_632c4f66fd4442efb0cabff8bea5b3b5";
            this.btnRibbonAssist.Image = 12;
            this.btnRibbonAssist.ImageList = this.imlRibbonLarge;
            this.btnRibbonAssist.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.btnRibbonAssist.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead;
            this.btnRibbonAssist.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
            this.btnRibbonAssist.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.btnRibbonAssist_OnClick);
            // 
            // adxRibbonGroup2
            // 
            this.adxRibbonGroup2.Caption = "One-Click Actions";
            this.adxRibbonGroup2.Controls.Add(this.mnuRibbonReply);
            this.adxRibbonGroup2.Controls.Add(this.mnuRibbonForward);
            this.adxRibbonGroup2.Controls.Add(this.btnRibbonCompressRead);
            this.adxRibbonGroup2.Controls.Add(this.btnRibbonUnattach);
            this.adxRibbonGroup2.Controls.Add(this.btnRibbonFile);
            this.adxRibbonGroup2.Id = "adxRibbonGroup_2c02db686f8d41e7af13a43c05b145dc";
            this.adxRibbonGroup2.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead;
            // 
            // mnuRibbonReply
            // 
            this.mnuRibbonReply.Caption = "Reply";
            this.mnuRibbonReply.Dynamic = true;
            this.mnuRibbonReply.Id = "adxRibbonMenu_28c2479d80c940f2aca79b0e562dcc3e";
            this.mnuRibbonReply.Image = 4;
            this.mnuRibbonReply.ImageList = this.imlRibbonLarge;
            this.mnuRibbonReply.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.mnuRibbonReply.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead;
            this.mnuRibbonReply.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
            this.mnuRibbonReply.OnCreate += new AddinExpress.MSO.ADXRibbonCreateMenu_EventHandler(this.mnuRibbonReply_OnCreate);
            // 
            // mnuRibbonForward
            // 
            this.mnuRibbonForward.Caption = "Forward";
            this.mnuRibbonForward.Dynamic = true;
            this.mnuRibbonForward.Id = "adxRibbonMenu_43bd07c223914167b3b735debe3c1bb0";
            this.mnuRibbonForward.Image = 3;
            this.mnuRibbonForward.ImageList = this.imlRibbonLarge;
            this.mnuRibbonForward.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.mnuRibbonForward.ItemSize = AddinExpress.MSO.ADXRibbonXItemSize.Large;
            this.mnuRibbonForward.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead;
            this.mnuRibbonForward.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
            this.mnuRibbonForward.OnCreate += new AddinExpress.MSO.ADXRibbonCreateMenu_EventHandler(this.mnuRibbonForward_OnCreate);
            // 
            // btnRibbonCompressRead
            // 
            this.btnRibbonCompressRead.Caption = "Compress Attachments";
            this.btnRibbonCompressRead.Id = "adxRibbonButton_364e740c2523475e91003df127848b2c";
            this.btnRibbonCompressRead.Image = 7;
            this.btnRibbonCompressRead.ImageList = this.imlRibbonLarge;
            this.btnRibbonCompressRead.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.btnRibbonCompressRead.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead;
            this.btnRibbonCompressRead.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
            this.btnRibbonCompressRead.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.btnRibbonCompressRead_OnClick);
            // 
            // btnRibbonUnattach
            // 
            this.btnRibbonUnattach.Caption = "Remove Attachments";
            this.btnRibbonUnattach.Id = "adxRibbonButton_4197e0acae104dc9a2ba7dbaa6522468";
            this.btnRibbonUnattach.Image = 6;
            this.btnRibbonUnattach.ImageList = this.imlRibbonLarge;
            this.btnRibbonUnattach.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.btnRibbonUnattach.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead;
            this.btnRibbonUnattach.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
            this.btnRibbonUnattach.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.btnRibbonUnattach_OnClick);
            // 
            // btnRibbonFile
            // 
            this.btnRibbonFile.Caption = "File to Folder";
            this.btnRibbonFile.Id = "adxRibbonButton_b15362bee794472da9b10fbf88360f57";
            this.btnRibbonFile.Image = 15;
            this.btnRibbonFile.ImageList = this.imlRibbonLarge;
            this.btnRibbonFile.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.btnRibbonFile.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead;
            this.btnRibbonFile.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
            this.btnRibbonFile.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.btnRibbonFile_OnClick);
            // 
            // adxRibbonGroup4
            // 
            this.adxRibbonGroup4.Caption = "Options";
            this.adxRibbonGroup4.Controls.Add(this.btnRibbonReplyAll);
            this.adxRibbonGroup4.Id = "adxRibbonGroup_a896a0ec5875491982e1e78889f71404";
            this.adxRibbonGroup4.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead;
            // 
            // btnRibbonReplyAll
            // 
            this.btnRibbonReplyAll.Caption = "Reply to All";
            this.btnRibbonReplyAll.Id = "adxRibbonButton_e39364ec28d1495597fd74ccee1e54a1";
            this.btnRibbonReplyAll.Image = 13;
            this.btnRibbonReplyAll.ImageList = this.imlRibbonLarge;
            this.btnRibbonReplyAll.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.btnRibbonReplyAll.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead;
            this.btnRibbonReplyAll.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
            this.btnRibbonReplyAll.ToggleButton = true;
            // 
            // adxRibbonGroup6
            // 
            this.adxRibbonGroup6.Caption = "Create Article";
            this.adxRibbonGroup6.Controls.Add(this.btnRibbonCreateArticle);
            this.adxRibbonGroup6.Controls.Add(this.btnRibbonCreateArticleFromSel);
            this.adxRibbonGroup6.Id = "adxRibbonGroup_32b2b0f8b6074e4cae215d4189ea0ef7";
            this.adxRibbonGroup6.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead;
            // 
            // btnRibbonCreateArticle
            // 
            this.btnRibbonCreateArticle.Caption = "New from Message";
            this.btnRibbonCreateArticle.Id = "adxRibbonButton_47e7131a410b4db4827abccf17c9804f";
            this.btnRibbonCreateArticle.Image = 0;
            this.btnRibbonCreateArticle.ImageList = this.imlRibbonLarge;
            this.btnRibbonCreateArticle.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.btnRibbonCreateArticle.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead;
            this.btnRibbonCreateArticle.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
            this.btnRibbonCreateArticle.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.btnRibbonCreateArticle_OnClick);
            // 
            // btnRibbonCreateArticleFromSel
            // 
            this.btnRibbonCreateArticleFromSel.Caption = "New from Selection";
            this.btnRibbonCreateArticleFromSel.Id = "adxRibbonButton_87433b7e96664ea2a45c9968fb11e5f0";
            this.btnRibbonCreateArticleFromSel.Image = 1;
            this.btnRibbonCreateArticleFromSel.ImageList = this.imlRibbonLarge;
            this.btnRibbonCreateArticleFromSel.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.btnRibbonCreateArticleFromSel.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead;
            this.btnRibbonCreateArticleFromSel.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
            this.btnRibbonCreateArticleFromSel.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.btnRibbonCreateArticleFromSel_OnClick);
            // 
            // adxRibbonTabCompose
            // 
            this.adxRibbonTabCompose.Caption = "Message Assist";
            this.adxRibbonTabCompose.Controls.Add(this.adxRibbonGroup1);
            this.adxRibbonTabCompose.Controls.Add(this.adxRibbonGroup3);
            this.adxRibbonTabCompose.Id = "adxRibbonTab_1e9ab957a09c4afe9ea484ae034367ae";
            this.adxRibbonTabCompose.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailCompose;
            // 
            // adxRibbonGroup1
            // 
            this.adxRibbonGroup1.Caption = "Actions";
            this.adxRibbonGroup1.Controls.Add(this.rbbComposeFind);
            this.adxRibbonGroup1.Id = "adxRibbonGroup_c45b17f9e2244b1fa3e5451902aa0567";
            this.adxRibbonGroup1.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailCompose;
            // 
            // rbbComposeFind
            // 
            this.rbbComposeFind.Caption = "Assist Me";
            this.rbbComposeFind.Id = "adxRibbonButton_b34fb3728b4d48068b1ae2e0f4747614";
            this.rbbComposeFind.Image = 12;
            this.rbbComposeFind.ImageList = this.imlRibbonLarge;
            this.rbbComposeFind.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.rbbComposeFind.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailCompose;
            this.rbbComposeFind.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
            this.rbbComposeFind.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbbComposeFind_OnClick);
            // 
            // adxRibbonGroup3
            // 
            this.adxRibbonGroup3.Caption = "One-Click Actions";
            this.adxRibbonGroup3.Controls.Add(this.mnuRibbonInsertArticle);
            this.adxRibbonGroup3.Controls.Add(this.mnuRibbonInsertAddresses);
            this.adxRibbonGroup3.Controls.Add(this.rbmAttachFile);
            this.adxRibbonGroup3.Controls.Add(this.rbbCompressCompose);
            this.adxRibbonGroup3.Controls.Add(this.rbmPhrases);
            this.adxRibbonGroup3.Controls.Add(this.rbgInsertImage);
            this.adxRibbonGroup3.Id = "adxRibbonGroup_76e7490e867745f98b6d7c15cf8edd63";
            this.adxRibbonGroup3.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailCompose;
            // 
            // mnuRibbonInsertArticle
            // 
            this.mnuRibbonInsertArticle.Caption = "Insert Article";
            this.mnuRibbonInsertArticle.Dynamic = true;
            this.mnuRibbonInsertArticle.Id = "adxRibbonMenu_4c8c029e1560422bbbbc7298d30060ae";
            this.mnuRibbonInsertArticle.Image = 10;
            this.mnuRibbonInsertArticle.ImageList = this.imlRibbonLarge;
            this.mnuRibbonInsertArticle.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.mnuRibbonInsertArticle.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailCompose;
            this.mnuRibbonInsertArticle.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
            this.mnuRibbonInsertArticle.OnCreate += new AddinExpress.MSO.ADXRibbonCreateMenu_EventHandler(this.mnuRibbonInsertArticle_OnCreate);
            // 
            // mnuRibbonInsertAddresses
            // 
            this.mnuRibbonInsertAddresses.Caption = "Insert Addresses";
            this.mnuRibbonInsertAddresses.Dynamic = true;
            this.mnuRibbonInsertAddresses.Id = "adxRibbonMenu_b6b92a3c963e4a17a30b61617d5f3c60";
            this.mnuRibbonInsertAddresses.Image = 14;
            this.mnuRibbonInsertAddresses.ImageList = this.imlRibbonLarge;
            this.mnuRibbonInsertAddresses.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.mnuRibbonInsertAddresses.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailCompose;
            this.mnuRibbonInsertAddresses.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
            this.mnuRibbonInsertAddresses.OnCreate += new AddinExpress.MSO.ADXRibbonCreateMenu_EventHandler(this.mnuRibbonInsertAddresses_OnCreate);
            // 
            // rbmAttachFile
            // 
            this.rbmAttachFile.Caption = "Attach File";
            this.rbmAttachFile.Dynamic = true;
            this.rbmAttachFile.Id = "adxRibbonMenu_a8622d92f064411ab5554a9ba824bff3";
            this.rbmAttachFile.Image = 6;
            this.rbmAttachFile.ImageList = this.imlRibbonLarge;
            this.rbmAttachFile.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.rbmAttachFile.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailCompose;
            this.rbmAttachFile.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
            this.rbmAttachFile.OnCreate += new AddinExpress.MSO.ADXRibbonCreateMenu_EventHandler(this.rbmAttachFile_OnCreate);
            // 
            // rbbCompressCompose
            // 
            this.rbbCompressCompose.Caption = "Compress Attachments";
            this.rbbCompressCompose.Id = "adxRibbonButton_e56ef168e0cb4b3b9f94c006a96a11e4";
            this.rbbCompressCompose.Image = 7;
            this.rbbCompressCompose.ImageList = this.imlRibbonLarge;
            this.rbbCompressCompose.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.rbbCompressCompose.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailCompose;
            this.rbbCompressCompose.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
            this.rbbCompressCompose.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbbCompressCompose_OnClick);
            // 
            // rbmPhrases
            // 
            this.rbmPhrases.Caption = "Insert Phrase";
            this.rbmPhrases.Dynamic = true;
            this.rbmPhrases.Id = "adxRibbonMenu_17dd181e249547f191c3f5ae03d31b77";
            this.rbmPhrases.Image = 9;
            this.rbmPhrases.ImageList = this.imlRibbonLarge;
            this.rbmPhrases.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.rbmPhrases.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailCompose;
            this.rbmPhrases.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
            this.rbmPhrases.OnCreate += new AddinExpress.MSO.ADXRibbonCreateMenu_EventHandler(this.rbmPhrases_OnCreate);
            // 
            // rbgInsertImage
            // 
            this.rbgInsertImage.Caption = "Insert Image";
            this.rbgInsertImage.Id = "adxRibbonGallery_fc2e0f43fdd34b31a71597521dd5e810";
            this.rbgInsertImage.Image = 8;
            this.rbgInsertImage.ImageList = this.imlRibbonLarge;
            this.rbgInsertImage.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.rbgInsertImage.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailCompose;
            this.rbgInsertImage.Rows = 3;
            this.rbgInsertImage.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
            this.rbgInsertImage.OnAction += new AddinExpress.MSO.ADXRibbonOnActionSelected_EventHandler(this.rbgInsertImage_OnAction);
            // 
            // adxTaskOLRead
            // 
            this.adxTaskOLRead.ControlProgID = "MessageAssist.CtlPropsRead";
            this.adxTaskOLRead.OutlookWindows = AddinExpress.MSO.ADXCTPOutlookWindow.otwInspector;
            this.adxTaskOLRead.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaOutlook;
            this.adxTaskOLRead.Title = "Message Assist";
            // 
            // adxRibbonTabPost
            // 
            this.adxRibbonTabPost.Caption = "adxRibbonTabPost";
            this.adxRibbonTabPost.Controls.Add(this.grpRibbonPostRead);
            this.adxRibbonTabPost.Id = "adxRibbonTab_894624e930574ef299b64795f3e69373";
            this.adxRibbonTabPost.IdMso = "TabReadMessage";
            this.adxRibbonTabPost.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookPostRead;
            // 
            // grpRibbonPostRead
            // 
            this.grpRibbonPostRead.Caption = "Message Assist";
            this.grpRibbonPostRead.Controls.Add(this.btnRibbonSave);
            this.grpRibbonPostRead.Id = "adxRibbonGroup_86ad4fb3c6bd40018a0e932b1a66b3e0";
            this.grpRibbonPostRead.IdMso = "GroupRespond";
            this.grpRibbonPostRead.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookPostRead;
            this.grpRibbonPostRead.Shared = true;
            // 
            // btnRibbonSave
            // 
            this.btnRibbonSave.Caption = "Save";
            this.btnRibbonSave.Id = "adxRibbonButton_f339e447c2904f3e978bfe258d3fe3b8";
            this.btnRibbonSave.IdMso = "PostReply";
            this.btnRibbonSave.ImageMso = "PostReply";
            this.btnRibbonSave.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.btnRibbonSave.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookPostRead;
            this.btnRibbonSave.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
            // 
            // adxRibbonTabArticle
            // 
            this.adxRibbonTabArticle.Caption = "Message Assist";
            this.adxRibbonTabArticle.Controls.Add(this.adxRibbonGroup7);
            this.adxRibbonTabArticle.Controls.Add(this.grpRibbonArticleSettings);
            this.adxRibbonTabArticle.Controls.Add(this.adxRibbonGroup9);
            this.adxRibbonTabArticle.Id = "adxRibbonTab_1a759ab892324d3ba8bbef1da7856f6a";
            this.adxRibbonTabArticle.KeyTip = "U";
            this.adxRibbonTabArticle.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookPostRead | AddinExpress.MSO.ADXRibbons.msrOutlookPostCompose;
            // 
            // adxRibbonGroup7
            // 
            this.adxRibbonGroup7.Caption = "Article";
            this.adxRibbonGroup7.Controls.Add(this.btnRibbonRevise);
            this.adxRibbonGroup7.Id = "adxRibbonGroup_0cca22591076410bbd480b1bec3482c2";
            this.adxRibbonGroup7.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookPostRead | AddinExpress.MSO.ADXRibbons.msrOutlookPostCompose;
            // 
            // btnRibbonRevise
            // 
            this.btnRibbonRevise.Caption = "Revise Contents";
            this.btnRibbonRevise.Id = "adxRibbonButton_cfa191ab13ec4d8683199a6cb6ae43b3";
            this.btnRibbonRevise.IdMso = "ReviseContents";
            this.btnRibbonRevise.ImageMso = "SignatureInsertMenu";
            this.btnRibbonRevise.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.btnRibbonRevise.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookPostRead | AddinExpress.MSO.ADXRibbons.msrOutlookPostCompose;
            this.btnRibbonRevise.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
            // 
            // grpRibbonArticleSettings
            // 
            this.grpRibbonArticleSettings.Caption = "Article Settings";
            this.grpRibbonArticleSettings.Controls.Add(this.btnRibbonComposeSelect);
            this.grpRibbonArticleSettings.Controls.Add(this.btnRibbonReplySelect);
            this.grpRibbonArticleSettings.Controls.Add(this.btnRibbonForwardSelect);
            this.grpRibbonArticleSettings.Controls.Add(this.btnRibbonForwardSettings);
            this.grpRibbonArticleSettings.Controls.Add(this.chkRibbonQuickMenu);
            this.grpRibbonArticleSettings.Id = "adxRibbonGroup_c570dca4e4134a82a6437a5d8b4853c8";
            this.grpRibbonArticleSettings.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookPostRead | AddinExpress.MSO.ADXRibbons.msrOutlookPostCompose;
            // 
            // btnRibbonComposeSelect
            // 
            this.btnRibbonComposeSelect.Caption = "Use For Composing";
            this.btnRibbonComposeSelect.Id = "adxRibbonButton_43b67e058cd4458a8448e4c39d153273";
            this.btnRibbonComposeSelect.Image = 10;
            this.btnRibbonComposeSelect.ImageList = this.imlRibbonLarge;
            this.btnRibbonComposeSelect.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.btnRibbonComposeSelect.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookPostRead | AddinExpress.MSO.ADXRibbons.msrOutlookPostCompose;
            this.btnRibbonComposeSelect.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
            this.btnRibbonComposeSelect.ToggleButton = true;
            // 
            // btnRibbonReplySelect
            // 
            this.btnRibbonReplySelect.Caption = "Use for Replies";
            this.btnRibbonReplySelect.Id = "adxRibbonButton_24c14a3fd9434cdb8a0d8892bb4e415e";
            this.btnRibbonReplySelect.Image = 4;
            this.btnRibbonReplySelect.ImageList = this.imlRibbonLarge;
            this.btnRibbonReplySelect.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.btnRibbonReplySelect.Pressed = true;
            this.btnRibbonReplySelect.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookPostRead | AddinExpress.MSO.ADXRibbons.msrOutlookPostCompose;
            this.btnRibbonReplySelect.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
            this.btnRibbonReplySelect.ToggleButton = true;
            // 
            // btnRibbonForwardSelect
            // 
            this.btnRibbonForwardSelect.Caption = "Use for Forwards";
            this.btnRibbonForwardSelect.Id = "adxRibbonButton_d1c3516f1e5146288cb48f302378bf51";
            this.btnRibbonForwardSelect.Image = 3;
            this.btnRibbonForwardSelect.ImageList = this.imlRibbonLarge;
            this.btnRibbonForwardSelect.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.btnRibbonForwardSelect.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookPostRead | AddinExpress.MSO.ADXRibbons.msrOutlookPostCompose;
            this.btnRibbonForwardSelect.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
            this.btnRibbonForwardSelect.ToggleButton = true;
            this.btnRibbonForwardSelect.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.btnRibbonForwardSelect_OnClick);
            // 
            // btnRibbonForwardSettings
            // 
            this.btnRibbonForwardSettings.Caption = "Set Addresses";
            this.btnRibbonForwardSettings.Enabled = false;
            this.btnRibbonForwardSettings.Id = "adxRibbonButton_3bde07f8a1294539969daae9c8a0bc76";
            this.btnRibbonForwardSettings.Image = 3;
            this.btnRibbonForwardSettings.ImageList = this.imlRibbonSmall;
            this.btnRibbonForwardSettings.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.btnRibbonForwardSettings.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookPostRead | AddinExpress.MSO.ADXRibbons.msrOutlookPostCompose;
            this.btnRibbonForwardSettings.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.btnRibbonForwardSettings_OnClick);
            // 
            // chkRibbonQuickMenu
            // 
            this.chkRibbonQuickMenu.Caption = "One-Click Action";
            this.chkRibbonQuickMenu.Id = "adxRibbonCheckBox_77c218261c944160aa9f49adf434bcd4";
            this.chkRibbonQuickMenu.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookPostRead | AddinExpress.MSO.ADXRibbons.msrOutlookPostCompose;
            // 
            // adxRibbonGroup9
            // 
            this.adxRibbonGroup9.Caption = "Fields";
            this.adxRibbonGroup9.Controls.Add(this.mnuRibbonInsertField);
            this.adxRibbonGroup9.Id = "adxRibbonGroup_41a3d327ea2a464a8cc9db2f64e2cb04";
            this.adxRibbonGroup9.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookPostRead | AddinExpress.MSO.ADXRibbons.msrOutlookPostCompose;
            // 
            // mnuRibbonInsertField
            // 
            this.mnuRibbonInsertField.Caption = "Insert Field";
            this.mnuRibbonInsertField.Controls.Add(this.adxRibbonMenuSeparator2);
            this.mnuRibbonInsertField.Controls.Add(this.rbbFirstName);
            this.mnuRibbonInsertField.Controls.Add(this.rbbLastName);
            this.mnuRibbonInsertField.Controls.Add(this.rbbFullName);
            this.mnuRibbonInsertField.Controls.Add(this.adxRibbonMenuSeparator1);
            this.mnuRibbonInsertField.Controls.Add(this.rbbMyFirstName);
            this.mnuRibbonInsertField.Controls.Add(this.rbbMyLastName);
            this.mnuRibbonInsertField.Controls.Add(this.rbbMyFullName);
            this.mnuRibbonInsertField.Id = "adxRibbonMenu_669413a04dc24a208e691dde946bb49b";
            this.mnuRibbonInsertField.Image = 11;
            this.mnuRibbonInsertField.ImageList = this.imlRibbonLarge;
            this.mnuRibbonInsertField.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.mnuRibbonInsertField.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookPostRead | AddinExpress.MSO.ADXRibbons.msrOutlookPostCompose;
            this.mnuRibbonInsertField.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
            this.mnuRibbonInsertField.OnCreate += new AddinExpress.MSO.ADXRibbonCreateMenu_EventHandler(this.mnuRibbonInsertField_OnCreate);
            // 
            // adxRibbonMenuSeparator2
            // 
            this.adxRibbonMenuSeparator2.Caption = "Forward/Reply Recipient";
            this.adxRibbonMenuSeparator2.Id = "adxRibbonMenuSeparator_c2bc3ae0331148c084bc8cee1be3f41d";
            this.adxRibbonMenuSeparator2.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookPostRead | AddinExpress.MSO.ADXRibbons.msrOutlookPostCompose;
            // 
            // rbbFirstName
            // 
            this.rbbFirstName.Caption = "First Name";
            this.rbbFirstName.Id = "adxRibbonButton_a12c9e73f1614842bcff603fae0a0c9f";
            this.rbbFirstName.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.rbbFirstName.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookPostRead | AddinExpress.MSO.ADXRibbons.msrOutlookPostCompose;
            this.rbbFirstName.SuperTip = "The first name of the reply to or forward recipient.";
            this.rbbFirstName.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbbFirstName_OnClick);
            // 
            // rbbLastName
            // 
            this.rbbLastName.Caption = "Last Name";
            this.rbbLastName.Id = "adxRibbonButton_7d0b2a392b8340778b3a446477dd2e24";
            this.rbbLastName.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.rbbLastName.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookPostRead | AddinExpress.MSO.ADXRibbons.msrOutlookPostCompose;
            this.rbbLastName.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbbLastName_OnClick);
            // 
            // rbbFullName
            // 
            this.rbbFullName.Caption = "Full Name";
            this.rbbFullName.Id = "adxRibbonButton_c5878b09c974410f913c4c3b9a8902ca";
            this.rbbFullName.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.rbbFullName.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookPostRead | AddinExpress.MSO.ADXRibbons.msrOutlookPostCompose;
            this.rbbFullName.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbbFullName_OnClick);
            // 
            // adxRibbonMenuSeparator1
            // 
            this.adxRibbonMenuSeparator1.Caption = "Myself";
            this.adxRibbonMenuSeparator1.Id = "adxRibbonMenuSeparator_c9210a36069e46468339571352c49448";
            this.adxRibbonMenuSeparator1.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookPostRead | AddinExpress.MSO.ADXRibbons.msrOutlookPostCompose;
            // 
            // rbbMyFirstName
            // 
            this.rbbMyFirstName.Caption = "My First Name";
            this.rbbMyFirstName.Id = "adxRibbonButton_9ac4f01fd8eb496f9be4f03165503d32";
            this.rbbMyFirstName.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.rbbMyFirstName.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookPostRead | AddinExpress.MSO.ADXRibbons.msrOutlookPostCompose;
            this.rbbMyFirstName.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbbMyFirstName_OnClick);
            // 
            // rbbMyLastName
            // 
            this.rbbMyLastName.Caption = "My Last Name";
            this.rbbMyLastName.Id = "adxRibbonButton_f0f1f038065544e7bf8b940e0ed93f88";
            this.rbbMyLastName.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.rbbMyLastName.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookPostRead | AddinExpress.MSO.ADXRibbons.msrOutlookPostCompose;
            this.rbbMyLastName.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbbMyLastName_OnClick);
            // 
            // rbbMyFullName
            // 
            this.rbbMyFullName.Caption = "My Full Name";
            this.rbbMyFullName.Id = "adxRibbonButton_da3456b1282f435d944bc6e32638a207";
            this.rbbMyFullName.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.rbbMyFullName.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookPostRead | AddinExpress.MSO.ADXRibbons.msrOutlookPostCompose;
            this.rbbMyFullName.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbbMyFullName_OnClick);
            // 
            // AddinModule
            // 
            this.AddinName = "MessageAssist";
            this.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaOutlook;
            this.TaskPanes.Add(this.adxTaskOLRead);
            this.OnRibbonLoaded += new AddinExpress.MSO.ADXRibbonLoaded_EventHandler(this.AddinModule_OnRibbonLoaded);

        }

        /// <summary>
        /// Creates the container lazily. RefreshImageRibbon passes it to the gallery buttons it
        /// creates at run time.
        /// </summary>
        public override IContainer GetContainer() {
            if (components == null) {
                components = new Container();
            }
            return components;
        }

        #region Add-in Express automatic code
        /// <summary>
        /// COM registration hook. Add-in Express records the add-in for Office when the assembly is
        /// registered.
        /// </summary>
        [ComRegisterFunction()]
        public static void AddinRegister(Type t) {
            ADXRegister(t);
        }

        /// <summary>
        /// COM unregistration counterpart of AddinRegister.
        /// </summary>
        [ComUnregisterFunction()]
        public static void AddinUnregister(Type t) {
            ADXUnregister(t);
        }

        public override void UninstallControls() {
            base.UninstallControls();
        }
        #endregion

        /// <summary>
        /// Host application as the Outlook interface. It is null if the host is not Outlook, and
        /// nearly every handler below dereferences it without a check.
        /// </summary>
        public Microsoft.Office.Interop.Outlook._Application OutlookApp {
            get {
                return this.HostApplication as Microsoft.Office.Interop.Outlook._Application;
            }
        }

        /// <summary>
        /// Per-user data folder returned by initializeDatabase. It holds the database, the log and
        /// the articles, files and images subfolders.
        /// </summary>
        public string DataFolder {
            get {
                return _datafolder;
            }
        }

        public EZLogger Logger {
            get {
                return _logger;
            }
        }

        /// <summary>
        /// The setter writes through Logger, so it may only be used after Startup has created the
        /// logger.
        /// </summary>
        public EZLogger.Level LogLevel {
            get {
                return _loglevel;
            }
            set {
                _loglevel = value;
                this.Logger.LoggerLevel = _loglevel;
            }
        }

        public OutlookFolderEvents FolderEvents {
            get {
                return _folderEvents;
            }
        }

        /// <summary>
        /// Set once by Startup from LicenseCheck. LicenseReminder reads it.
        /// </summary>
        public AddinLicenseStatus LicStatus {
            get { return _licstatus; }
            set { _licstatus = value; }
        }

        public long TaskPanelDataID {
            get { return _taskPaneDataID; }
            set { _taskPaneDataID = value; }
        }

        /// <summary>
        /// Folder of the running assembly, derived from its CodeBase in Startup. The article
        /// template (.oft) is read from it.
        /// </summary>
        public string DLLFolder {
            get { return _dllfolder; }
            set { _dllfolder = value; }
        }

        public bool MailItemOpened {
            get {
                return _mailitemopened;
            }
            set {
                _mailitemopened = value;
            }
        }

        public bool IgnorePostEvents {
            get {
                return _ignorepostevents;
            }
            set {
                _ignorepostevents = value;
            }
        }

        /// <summary>
        /// Null until Startup has found or created the article folder.
        /// </summary>
        public MAPIFolder ArticleFolder {
            get {
                return _articlefolder;
            }
        }

        /// <summary>
        /// Same value as _entryid, the EntryID of the article last opened in an inspector.
        /// </summary>
        public string EntryID {
            get {
                return _entryid;
            }
            set {
                _entryid = value;
            }
        }

        public string StoreID {
            get {
                return _storeid;
            }
            set {
                _storeid = value;
            }
        }

        public MsgAssistReply ActiveReply {
            get { return _reply; }
            set { _reply = value; }
        }

        /// <summary>
        /// Stores the address set that btnRibbonForwardSettings_OnClick creates and hands to
        /// DlgForwardOptions.
        /// </summary>
        public AddressWrapper ForwardAddresses {
            get { return _forwardaddresses; }
            set { _forwardaddresses = value; }
        }

        public DlgMain MainWindow {
            get { return _dlgMain; }
        }

        /// <summary>
        /// Called at the start of most command handlers. Only an expired status opens the modal
        /// license dialog. Trial and activated statuses let the command run without a prompt, and
        /// after the dialog closes the command still runs.
        /// </summary>
        public void LicenseReminder() {
            if (this.LicStatus == AddinLicenseStatus.licExpired) {
                DlgLicense dlg = new DlgLicense(_idate);
                dlg.ShowDialog();
            }
        }
        /************************************************************************************/
        /*  Outlook Events                                                                  */
        /************************************************************************************/
        private void adxOutlookEvents_Startup(object sender, EventArgs e) {
            // The zip library key is set before anything else, so CompressAttachments can use the
            // library later.
            Xceed.Zip.Licenser.LicenseKey = "YOUR_XCEED_ZIP_LICENSE_KEY";
            // The task pane stays hidden until one of the Assist Me buttons shows it.
            this.adxTaskOLRead.Visible = false;
            // When Outlook starts with no explorer window, the whole setup is skipped. _itemEvents
            // then stays null, which makes the inspector handlers return early.
            if (this.OutlookApp.Explorers != null) {
                if (this.OutlookApp.Explorers.Count == 0) {
                    return;
                }
            }

            //OL 2003 not supported; test only up to OL versions 12, 13, 14
            string majorver = OLMajorVersionNumber();
            if (((majorver != "12") && (majorver != "13") && (majorver != "14"))) {
                System.Windows.Forms.MessageBox.Show("Message Assist only supports Outlook 2007 or greater.",
                    "Message Assist: Error", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.btnMain.Enabled = false;
                return;
            }

            //Database init
            // The per-user data folder comes from initializeDatabase; null aborts startup before
            // the logger is created.
            if ((this._datafolder = this.initializeDatabase()) == null) {
                System.Windows.Forms.MessageBox.Show("Cannot initialize database. Please contact Quaroro Support",
                    "Message Assist: Error", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.btnMain.Enabled = false;
                return;
            }

            // Every dOOdads entity created after this line uses this SQLite connection string. It
            // must be set before RefreshImageRibbon runs its first query below.
            MyGeneration.dOOdads.sqlite.BusinessEntity.DefaultConnectionString = "Data Source=" + Path.Combine(this._datafolder, "messageassist.db3");

            //Logger Init
            this._logger = new EZLogger(Path.Combine(this._datafolder, "MessageAssist.log"), true, this.LogLevel);
            // A failed logger stops startup before the timer, the item event wrappers and the
            // article folder are set up, so the later inspector handlers return early.
            if (this._logger != null) {
                this._logger.Start();
                this._logger.Info("------ Message Assist started...");
                this._logger.Info("version: " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
            }
            else {
                System.Windows.Forms.MessageBox.Show("Message Assist cannot start its built-in error logging. Please contact Quaroro Support",
                    "Message Assist: Error", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //Attention!!!! -- DLL Location -- Very Important!!
            string outputpath = System.Reflection.Assembly.GetExecutingAssembly().CodeBase;
            // CodeBase is a file URI. Uri.LocalPath turns it into a normal path, whose directory
            // is kept as the add-in folder for the article template.
            FileInfo f = new FileInfo(new Uri(outputpath).LocalPath);
            this._dllfolder = f.Directory.FullName;

            // A single timer serves every reply and forward. ServiceReplyTimer is its only tick
            // handler.
            _replytimer = new System.Windows.Forms.Timer();
            _replytimer.Tick += new EventHandler(this.ServiceReplyTimer);

            //Event Handlers
            _itemEvents = new ItemEvents(this);
            // Wrapper for post-item events, connected to article items in InspectorActivate and
            // disconnected on close and send.
            _postitemEvents = new PostItemEvents(this);

            _imlImages = new ImageList();
            // Thumbnails are scaled to 120x120 in the gallery list. The list must exist before
            // RefreshImageRibbon fills it on the next line.
            _imlImages.ImageSize = new System.Drawing.Size(120, 120);
            // Loads gallery items from the database, so it depends on the connection string set
            // above.
            this.RefreshImageRibbon();
            
            //Create Small Icon List using the Helper Class
            _smallImageList.ColorDepth = ColorDepth.Depth32Bit;
            _smallImageList.ImageSize = new System.Drawing.Size(16, 16);
            // The manager adds icons to _smallImageList on demand and returns their indices for
            // the Attach File menu buttons.
            _iconListManager = new IconListManager(_smallImageList, IconReader.IconSize.Small);
        
            //Check if "Message Assist" folder exists, and if not, create it
            MAPIFolder folder = (MAPIFolder)this.OutlookApp.GetNamespace("MAPI").GetDefaultFolder(OlDefaultFolders.olFolderInbox).Parent;
            // Looking up a missing subfolder by name throws a COMException. The catch creates the
            // folder as a mail-type folder next to the Inbox instead.
            try {
                _articlefolder = folder.Folders["Message Assist"];
            }
            catch (System.Runtime.InteropServices.COMException) {
                _articlefolder = folder.Folders.Add("Message Assist", OlDefaultFolders.olFolderInbox);
            }

            // Neither the lookup nor Add returned a folder, so article features cannot work. The
            // main button is disabled and the rest of startup, including the license check, is
            // skipped.
            if (this._articlefolder == null) {
                System.Windows.Forms.MessageBox.Show("The Message Assist Article folder cannot be initialized for use. Please contact Quaroro Support for help.",
                    "Message Assist: Error", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.btnMain.Enabled = false;
                return;
            }

            //Publish the Article form if it is missing
            string templatefile = System.IO.Path.Combine(_dllfolder, "MessageAssistArticle.oft");
            // The dummy item probes whether the custom article class can be created in the folder;
            // Items.Add throws when the form is not published, which leaves dummy null and
            // triggers publishing the form from the .oft template.
            PostItem dummy = null;
            // Adding an item of the custom class only succeeds when the form is already published
            // in this folder. Failure is expected on first run and is swallowed here.
            try {
                dummy = (PostItem)this._articlefolder.Items.Add("IPM.Post.MessageAssistArticle");
            }
            catch (System.Runtime.InteropServices.COMException) {
            }
            if (dummy == null) {
                //Add form to the article folder.
                PostItem p = (PostItem)this.OutlookApp.CreateItemFromTemplate(templatefile, this._articlefolder);
                FormDescription fd = p.FormDescription;
                fd.Name = "MessageAssistArticle";
                fd.PublishForm(Microsoft.Office.Interop.Outlook.OlFormRegistry.olFolderRegistry, this._articlefolder);
                p.Close(Microsoft.Office.Interop.Outlook.OlInspectorClose.olDiscard);
                if (p != null) { ComHelper.ReleaseComObject(p); }
            }

            // The parent folder and probe item are released. _articlefolder stays referenced for
            // the life of the add-in.
            if (folder != null) { ComHelper.ReleaseComObject(folder); }
            if (dummy != null) { ComHelper.ReleaseComObject(dummy); }

            // Folder events are attached to the article folder, so changes to articles there reach
            // OutlookFolderEvents.
            _folderEvents = new OutlookFolderEvents(this);
            _folderEvents.ConnectTo(_articlefolder, true);

            // An empty reply object is set so code that checks ActiveReply or _reply.RowCount
            // before any article is loaded does not meet a null.
            this.ActiveReply = new MsgAssistReply();

            //Check License
            this.LicStatus = LicenseCheck();

            // An expired license shows the dialog once at startup. LicenseReminder repeats it for
            // each guarded command.
            if (this.LicStatus == AddinLicenseStatus.licExpired) {
                DlgLicense dlg = new DlgLicense(_idate);
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Disposes the item event wrappers and writes the closing log line before the logger is
        /// stopped.
        /// </summary>
        private void adxOutlookEvents_Quit(object sender, EventArgs e) {
            if (_itemEvents != null) { _itemEvents.Dispose(); }
            if (_postitemEvents != null) { _postitemEvents.Dispose(); }
            if (this._logger != null) {
                this._logger.Info("------ Message Assist terminated");
                this._logger.Stop();
            }
        }

        /// <summary>
        /// When a window opens, decides whether it is a new outgoing mail for the reply timer and,
        /// for a saved article, loads its database row into ActiveReply. It also syncs the article
        /// settings toggles with that row.
        /// </summary>
        private void adxOutlookEvents_NewInspector(object sender, object inspector, string folderName) {
            if (this.OutlookApp.Explorers != null) {
                if (this.OutlookApp.Explorers.Count == 0) {
                    return;
                }
            }
            // Startup stopped before the logger and item events were made (unsupported version or no database).
            if (_itemEvents == null) { return; }
            // The early return above ensures the logger exists here, because _itemEvents is
            // created after it in Startup.
            this._logger.Debug("New Inspector Entry Point");
            Inspector insp = inspector as Inspector;

            //Set activate flag
            if (insp != null) {
                MailItem m = insp.CurrentItem as MailItem;
                if (m != null) {
                    // Mail that has been sent or received reports Sent as true, so only new
                    // compose windows, such as those opened by ExecuteReply and ExecuteForward,
                    // arm the activation flag.
                    if (!m.Sent) {
                        this._logger.Debug("New Inspector (Mail Not Sent Yet)");
                        this._flagInspectorActivate = true;
                    }
                    ComHelper.ReleaseComObject(m);
                }

                Microsoft.Office.Interop.Outlook.PostItem p = insp.CurrentItem as PostItem;
                if (p != null) {
                    // The class is compared in upper case, so any letter case of the article class
                    // matches.
                    if (p.MessageClass.ToUpper() == "IPM.POST.MESSAGEASSISTARTICLE") {
                        // A new article that has not been saved yet has no EntryID and no database
                        // row, so the ribbon toggles keep their current state.
                        if (p.EntryID != null) {
                            //Setup Reply and One-Click (Article-Only)
                            MsgAssistReply r = new MsgAssistReply();
                            // When no row matches, ActiveReply keeps the previous article. When a
                            // row matches, the toggles take that article's stored flags, and Set
                            // Addresses is enabled only when the article is used for forwards.
                            if (r.LoadByEntryID(p.EntryID)) {
                                ActiveReply = r;
                                this.btnRibbonForwardSelect.Pressed = ActiveReply.UseForForwards;
                                this.btnRibbonForwardSettings.Enabled = ActiveReply.UseForForwards;
                                this.btnRibbonReplySelect.Pressed = ActiveReply.UseForReplies;
                                this.btnRibbonComposeSelect.Pressed = ActiveReply.UseForCompose;
                                this.chkRibbonQuickMenu.Pressed = ActiveReply.QuickMenu;
                            }
                        }
                        // Recorded even when null, so btnRibbonForwardSettings_OnClick only
                        // pre-fills addresses when _reply is this same saved article.
                        _entryid = p.EntryID;
                        ComHelper.ReleaseComObject(p);
                    }
                }


            }
        }

        /// <summary>
        /// Runs on every window activation. It hides the task pane, finishes the handshake started
        /// in NewInspector, connects event wrappers to the current item, and shows the article tab
        /// or the plain post tab depending on the item class.
        /// </summary>
        private void adxOutlookEvents_InspectorActivate(object sender, object inspector, string folderName) {
            if (this.OutlookApp.Explorers != null) {
                if (this.OutlookApp.Explorers.Count == 0) {
                    return;
                }
            }
            // Startup stopped before the logger and item events were made (unsupported version or no database).
            if (_itemEvents == null) { return; }

            this._logger.Debug("Inspector Activate Entry Point");
            this.adxTaskOLRead.Visible = false;
            // This is the first of the three conditions ServiceReplyTimer waits for.
            if (this._flagInspectorActivate) {
                this._logger.Debug("Inspector Activate after _flagInspectorActivate");
                this._inspectorActivated = true;
            }
            Microsoft.Office.Interop.Outlook._Inspector insp = inspector as Microsoft.Office.Interop.Outlook._Inspector;
            this._logger.Debug("Inspector Activate-" + insp.Caption);

            MailItem m = insp.CurrentItem as MailItem;
            if (m != null) {
                // ConnectTo is called again on every activation, so the wrapper follows whichever
                // mail window is in front.
                _itemEvents.ConnectTo(m, true);
            }

            Microsoft.Office.Interop.Outlook.PostItem p = insp.CurrentItem as PostItem;
            if (p != null) {
                if (p.MessageClass.ToUpper() == "IPM.POST.MESSAGEASSISTARTICLE") {
                    _postitemEvents.ConnectTo(p, true);

                    // Article items get the add-in's article tab and the post-read group. Other
                    // post items get the post tab without that group, in the else branch below.
                    this.adxRibbonTabPost.Visible = false;
                    this.adxRibbonTabArticle.Visible = true;
                    this.grpRibbonPostRead.Visible = true;

                    //If Saved Article, setup Ribbon
                    if (p.EntryID != null && insp.Caption != "Discussion") {
                        // While the built-in Revise Contents command is enabled, every settings
                        // control is disabled. Set Addresses also needs Use for Forwards to be
                        // pressed.
                        bool revisemode = this.GetRibbonControlEnabled("ReviseContents");

                        this.btnRibbonComposeSelect.Enabled = !revisemode;
                        this.btnRibbonReplySelect.Enabled = !revisemode;
                        this.btnRibbonForwardSelect.Enabled = !revisemode;
                        this.btnRibbonForwardSettings.Enabled = !revisemode && this.btnRibbonForwardSelect.Pressed;
                        this.chkRibbonQuickMenu.Enabled = !revisemode;
                        this.mnuRibbonInsertField.Enabled = !revisemode;
                    }
                }
                else {
                    this.adxRibbonTabPost.Visible = true;
                    this.grpRibbonPostRead.Visible = false;
                }
            }
        }

        private void adxOutlookEvents_InspectorClose(object sender, object inspector, string folderName) {
            if (this.OutlookApp.Explorers != null) {
                if (this.OutlookApp.Explorers.Count == 0) {
                    return;
                }
            }

            // Any closing window disconnects both item wrappers. The next activation connects them
            // again.
            if (_itemEvents != null) { _itemEvents.RemoveConnection(); }
            if (_postitemEvents != null) { _postitemEvents.RemoveConnection(); }

            Microsoft.Office.Interop.Outlook._Inspector insp = inspector as Microsoft.Office.Interop.Outlook._Inspector;
            Microsoft.Office.Interop.Outlook.PostItem p = insp.CurrentItem as PostItem;
            if (p != null) {
                if (p.MessageClass.ToUpper() == "IPM.POST.MESSAGEASSISTARTICLE") {
                    // The toggles return to their defaults for the next article: Use For Composing
                    // pressed, the others released, and Set Addresses disabled.
                    this.btnRibbonComposeSelect.Pressed = true;
                    this.btnRibbonForwardSelect.Pressed = false;
                    this.btnRibbonReplySelect.Pressed = false;
                    this.chkRibbonQuickMenu.Pressed = false;
                    this.btnRibbonForwardSettings.Enabled = false;
                    // Addresses from Set Addresses that were not saved stay with this window.
                    this._forwardaddresses = null;
                }
            }
        }

        /// <summary>
        /// Disconnects the item event wrappers before the item is sent.
        /// </summary>
        private void adxOutlookEvents_ItemSend(object sender, ADXOlItemSendEventArgs e) {
            if (this.OutlookApp.Explorers != null) {
                if (this.OutlookApp.Explorers.Count == 0) {
                    return;
                }
            }

            if (_itemEvents != null) { _itemEvents.RemoveConnection(); }
            if (_postitemEvents != null) { _postitemEvents.RemoveConnection(); }
        }

        /************************************************************************************/
        /*  Explorer Ribbon and Commandbar Buttons                                          */
        /************************************************************************************/
        private void btnMain_Click(object sender) {
            // A checked expired license shows its dialog first. The main window still opens
            // afterwards.
            LicenseReminder();

            // A visible main window is reused and brought to the front. A missing or hidden one is
            // replaced by a new DlgMain.
            if (_dlgMain == null || (_dlgMain != null && !_dlgMain.Visible)) {
                _dlgMain = new DlgMain(this);
            }
            _dlgMain.Show();
            _dlgMain.Activate();
        }

        /// <summary>
        /// Copies the whole body of the open message into a new article through the clipboard,
        /// which replaces the clipboard contents. The article opens non-modally so its Word editor
        /// exists before the paste.
        /// </summary>
        private void btnRibbonCreateArticle_OnClick(object sender, IRibbonControl control, bool pressed) {
            LicenseReminder();

            try {
                MailItem m = this.OutlookApp.ActiveInspector().CurrentItem as MailItem;
                Inspector insp = m.GetInspector;
                Microsoft.Office.Interop.Word.Document editor = (Microsoft.Office.Interop.Word.Document)insp.WordEditor;
                // WholeStory selects the entire message body, so the copy includes everything.
                editor.Application.Selection.WholeStory();
                editor.Application.Selection.Copy();
                // Collapses the selection to the start so the source message is not left fully
                // selected after the copy.
                editor.Application.Selection.SetRange(0, 0);

                //Create new Article
                PostItem p = (PostItem)this._articlefolder.Items.Add("IPM.Post.MessageAssistArticle");
                // Display(false) opens the article without blocking, and the following line can
                // reach its editor straight away.
                p.Display(false);
                Microsoft.Office.Interop.Word.Document articleeditor = (Microsoft.Office.Interop.Word.Document)p.GetInspector.WordEditor;
                articleeditor.Application.Selection.Paste();

                if (p != null) { ComHelper.ReleaseComObject(p); }
                if (m != null) { ComHelper.ReleaseComObject(m); }
                if (insp != null) { ComHelper.ReleaseComObject(insp); }
                if (editor != null) { ComHelper.ReleaseComObject(editor); }
                if (articleeditor != null) { ComHelper.ReleaseComObject(articleeditor); }
            }
            finally { }
        }

        /// <summary>
        /// Same as btnRibbonCreateArticle_OnClick, but copies only the current selection of the
        /// open message instead of the whole body.
        /// </summary>
        private void btnRibbonCreateArticleFromSel_OnClick(object sender, IRibbonControl control, bool pressed) {
            LicenseReminder();

            try {
                //Get Current Inspector
                MailItem m = this.OutlookApp.ActiveInspector().CurrentItem as MailItem;
                Inspector insp = m.GetInspector;
                Microsoft.Office.Interop.Word.Document editor = (Microsoft.Office.Interop.Word.Document)insp.WordEditor;
                editor.Application.Selection.Copy();
                editor.Application.Selection.SetRange(0, 0);

                //Create new Article
                PostItem p = (PostItem)this._articlefolder.Items.Add("IPM.Post.MessageAssistArticle");
                p.Display(false);
                Microsoft.Office.Interop.Word.Document articleeditor = (Microsoft.Office.Interop.Word.Document)p.GetInspector.WordEditor;
                articleeditor.Application.Selection.Paste();

                if (p != null) { ComHelper.ReleaseComObject(p); }
                if (m != null) { ComHelper.ReleaseComObject(m); }
                if (insp != null) { ComHelper.ReleaseComObject(insp); }
                if (editor != null) { ComHelper.ReleaseComObject(editor); }
                if (articleeditor != null) { ComHelper.ReleaseComObject(articleeditor); }
            }
            finally { }
        }

        /// <summary>
        /// Rebuilds the Insert Article menu on each open from articles marked both for composing
        /// and for the one-click menu, sorted by name. For example, ReplyID 7 becomes the button id
        /// "Custom_Compose_Item7" with Tag 7, and composeButton_OnClick reads that Tag back.
        /// </summary>
        private void mnuRibbonInsertArticle_OnCreate(object sender, ADXRibbonCreateMenuEventArgs e) {
            e.Clear();

            MsgAssistReply r = new MsgAssistReply();
            r.Where.UseForCompose.Value = true;
            r.Where.UseForCompose.Operator = MyGeneration.dOOdads.sqlite.WhereParameter.Operand.Equal;
            r.Where.QuickMenu.Value = true;
            r.Where.QuickMenu.Operator = MyGeneration.dOOdads.sqlite.WhereParameter.Operand.Equal;
            r.Where.QuickMenu.Conjuction = MyGeneration.dOOdads.sqlite.WhereParameter.Conj.And;
            r.Query.AddOrderBy(MsgAssistReply.ColumnNames.ReplyName, MyGeneration.dOOdads.sqlite.WhereParameter.Dir.ASC);

            // Load returns false when no row matches, so the do-while body runs only when a
            // current row exists. MoveNext ends the loop after the last row.
            if (r.Query.Load()) {
                do {
                    string id = "Custom_Compose_Item" + r.ReplyID.ToString();
                    // An id already in the menu is skipped, so each article appears at most once.
                    if (!e.Contains(id)) {
                        ADXRibbonButton btn = new ADXRibbonButton();
                        btn.Id = id;
                        btn.Caption = r.ReplyName;
                        btn.Tag = (int)r.ReplyID;
                        btn.OnClick += new ADXRibbonOnAction_EventHandler(this.composeButton_OnClick);
                        e.AddControl(btn);
                    }
                } while (r.MoveNext());
            }
        }

        /// <summary>
        /// Loads the article chosen from the menu into _reply by the key stored in the button's
        /// Tag, then inserts it at the cursor.
        /// </summary>
        private void composeButton_OnClick(object sender, IRibbonControl control, bool pressed) {
            LicenseReminder();

            int replyid = (sender as ADXRibbonButton).Tag;

            this._reply = new MsgAssistReply();
            this._reply.LoadByPrimaryKey(replyid);

            this.ComposeInsert();
        }

        /// <summary>
        /// Inserts the file of the article in _reply at the cursor of the active compose window.
        /// _reply must already hold a loaded row. Attachments are cloned before the editor type is
        /// checked, so a non-Word editor still receives the article's attachments but not its text.
        /// </summary>
        public void ComposeInsert() {
            //Check that the article file exists
            if (File.Exists(this._reply.FilePath) == false) {
                System.Windows.Forms.MessageBox.Show("Cannot find article in cache. Please open article, revise contents, and save.",
                    "Message Assist: Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Word.Document editor = null;
            Word.Application wordApp = null;

            //Clone Attachments
            this.cloneArticleAttachments(this.OutlookApp.ActiveInspector().CurrentItem as Microsoft.Office.Interop.Outlook.MailItem);

            Microsoft.Office.Interop.Outlook.OlEditorType etype = this.OutlookApp.ActiveInspector().EditorType;
            if (etype != Microsoft.Office.Interop.Outlook.OlEditorType.olEditorWord) {
                this._logger.Debug("Editor Type is not word");
                return;
            }

            editor = (Word.Document)this.OutlookApp.ActiveInspector().WordEditor;
            if (editor == null) {
                this._logger.Debug("Word Doc NULL");
                return;
            }
            
            wordApp = editor.Application;
            if (wordApp == null) {
                this._logger.Debug("Word Application NULL");
                return;
            }

            // Screen updates are switched off only around the insertion and restored right after
            // it.
            wordApp.ScreenUpdating = false;
            // The remaining arguments leave the range unset and pass false for
            // confirm-conversions, link and attachment, so the file is merged as text at the
            // selection.
            wordApp.Selection.InsertFile(this._reply.FilePath, ref _missing, ref _false, ref _false, ref _false);
            this._logger.Debug("Article Inserted");
            wordApp.ScreenUpdating = true;

            if (editor != null) { ComHelper.ReleaseComObject(editor); }
            if (wordApp != null) { ComHelper.ReleaseComObject(wordApp); }
        }

        /// <summary>
        /// Builds the Forward menu from articles marked for forwards and for the one-click menu,
        /// with ids of the form "Custom_Forward_Item" followed by the ReplyID.
        /// </summary>
        private void mnuRibbonForward_OnCreate(object sender, ADXRibbonCreateMenuEventArgs e) {
            e.Clear();

            MsgAssistReply r = new MsgAssistReply();
            r.Where.UseForForwards.Value = true;
            r.Where.UseForForwards.Operator = MyGeneration.dOOdads.sqlite.WhereParameter.Operand.Equal;
            r.Where.QuickMenu.Value = true;
            r.Where.QuickMenu.Operator = MyGeneration.dOOdads.sqlite.WhereParameter.Operand.Equal;
            r.Where.QuickMenu.Conjuction = MyGeneration.dOOdads.sqlite.WhereParameter.Conj.And;
            r.Query.AddOrderBy(MsgAssistReply.ColumnNames.ReplyName, MyGeneration.dOOdads.sqlite.WhereParameter.Dir.ASC);

            if (r.Query.Load()) {
                do {
                    string id = "Custom_Forward_Item" + r.ReplyID.ToString();
                    if (!e.Contains(id)) {
                        ADXRibbonButton btn = new ADXRibbonButton();
                        btn.Id = id;
                        btn.Caption = r.ReplyName;
                        btn.Tag = (int)r.ReplyID;
                        btn.OnClick += new ADXRibbonOnAction_EventHandler(this.forwardButton_OnClick);
                        e.AddControl(btn);
                    }
                } while (r.MoveNext());
            }
        }

        /// <summary>
        /// Loads the chosen article and forwards the open message only when the article's cached
        /// file exists. Otherwise the user is asked to re-save the article.
        /// </summary>
        private void forwardButton_OnClick(object sender, IRibbonControl control, bool pressed) {
            LicenseReminder();

            int replyid = (sender as ADXRibbonButton).Tag;

            this._reply = new MsgAssistReply();
            this._reply.LoadByPrimaryKey(replyid);

            if (System.IO.File.Exists(this._reply.FilePath) == true) {
                this.ExecuteForward();
            }
            else {
                System.Windows.Forms.MessageBox.Show("Cannot find article in cache. Please open article, revise contents, and save.",
                    "Message Assist: Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        /// <summary>
        /// Forwards the open message to the addresses stored with the article, and relies on
        /// ServiceReplyTimer to insert the article once the forward window is ready. An article
        /// without a To address is rejected before any flag or timer changes.
        /// </summary>
        public void ExecuteForward() {
            if (this._reply.ForwardTo.Length == 0) {
                System.Windows.Forms.MessageBox.Show("There is no forward address configured. Please configure at least one forward address.",
                "Message Assist: Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            // All wait conditions are reset and the timer is started before the window opens, so
            // only the new window's NewInspector and InspectorActivate can satisfy
            // ServiceReplyTimer.
            this._flagInspectorActivate = false;
            this._inspectorActivated = false;
            this._mailitemopened = false;
            this._replycounter = 0;
            _replytimer.Interval = 100;
            _replytimer.Enabled = true;

            MailItem m = this.OutlookApp.ActiveInspector().CurrentItem as MailItem;
            _replynames = GetFirstLast(string.IsNullOrEmpty(m.ReplyRecipientNames) ? m.SenderName : m.ReplyRecipientNames);

            MailItem mnew = m.Forward();
            if (this._reply.ForwardTo.Length > 0) { mnew.To = this._reply.ForwardTo; }
            // Cc and Bcc are set only when stored. Empty stored values leave the forward's own
            // lists as Outlook created them.
            if (this._reply.ForwardCc.Length > 0) { mnew.CC = this._reply.ForwardCc; }
            if (this._reply.ForwardBcc.Length > 0) { mnew.BCC = this._reply.ForwardBcc; }
            // Recipients are resolved so that Recipients[1].Name is a display name that
            // GetFirstLast can split.
            mnew.Recipients.ResolveAll();
            _replynames = GetFirstLast(mnew.Recipients[1].Name);
            // Display(true) opens the forward modally. The timer started above does the insertion
            // while the window is shown.
            mnew.Display(true);

            if (m != null) { ComHelper.ReleaseComObject(m); }
            if (mnew != null) { ComHelper.ReleaseComObject(mnew); }
        }

        private void mnuRibbonInsertField_OnCreate(object sender, ADXRibbonCreateMenuEventArgs e) {
            
        }

        /// <summary>
        /// Builds the Insert Addresses menu from address rows marked for one-click use, sorted by
        /// name, with ids of the form "Custom_Address_Item" followed by the AddressID.
        /// </summary>
        private void mnuRibbonInsertAddresses_OnCreate(object sender, ADXRibbonCreateMenuEventArgs e) {
            e.Clear();

            MsgAssistAddress r = new MsgAssistAddress();
            r.Where.OneClickAction.Value = true;
            r.Where.OneClickAction.Operator = MyGeneration.dOOdads.sqlite.WhereParameter.Operand.Equal;
            r.Query.AddOrderBy(MsgAssistAddress.ColumnNames.AddressName, MyGeneration.dOOdads.sqlite.WhereParameter.Dir.ASC);

            if (r.Query.Load()) {
                do {
                    string id = "Custom_Address_Item" + r.AddressID.ToString();
                    if (!e.Contains(id)) {
                        ADXRibbonButton btn = new ADXRibbonButton();
                        btn.Id = id;
                        btn.Caption = r.AddressName;
                        btn.Tag = (int)r.AddressID;
                        btn.OnClick += new ADXRibbonOnAction_EventHandler(this.addressButton_OnClick);
                        e.AddControl(btn);
                    }
                } while (r.MoveNext());
            }
        }

        /// <summary>
        /// Copies the stored address set into the open message. Only non-empty stored fields
        /// overwrite To, CC or BCC, and the rest keep their current recipients.
        /// </summary>
        private void addressButton_OnClick(object sender, IRibbonControl control, bool pressed) {
            LicenseReminder();

            int addrtableid = (sender as ADXRibbonButton).Tag;
            MsgAssistAddress addr = new MsgAssistAddress();
            addr.LoadByPrimaryKey(addrtableid);

            MailItem m = this.OutlookApp.ActiveInspector().CurrentItem as MailItem;
            if (m == null) {
                return;
            }

            if (addr.ToAddress.Length > 0) { m.To = addr.ToAddress; }
            if (addr.CcAddress.Length > 0) { m.CC = addr.CcAddress; }
            if (addr.BccAddress.Length > 0) { m.BCC = addr.BccAddress; }
            // The new recipient strings are resolved against the address book.
            m.Recipients.ResolveAll();

            if (m != null) { ComHelper.ReleaseComObject(m); }
        }

        /// <summary>
        /// Builds the Reply menu from articles marked for replies and for the one-click menu, with
        /// ids of the form "Custom_Reply_Item" followed by the ReplyID.
        /// </summary>
        private void mnuRibbonReply_OnCreate(object sender, ADXRibbonCreateMenuEventArgs e) {
            e.Clear();

            MsgAssistReply r = new MsgAssistReply();
            r.Where.UseForReplies.Value = true;
            r.Where.UseForReplies.Operator = MyGeneration.dOOdads.sqlite.WhereParameter.Operand.Equal;
            r.Where.QuickMenu.Value = true;
            r.Where.QuickMenu.Operator = MyGeneration.dOOdads.sqlite.WhereParameter.Operand.Equal;
            r.Where.QuickMenu.Conjuction = MyGeneration.dOOdads.sqlite.WhereParameter.Conj.And;
            r.Query.AddOrderBy(MsgAssistReply.ColumnNames.ReplyName, MyGeneration.dOOdads.sqlite.WhereParameter.Dir.ASC);

            if (r.Query.Load()) {
                do {
                    string id = "Custom_Reply_Item" + r.ReplyID.ToString();
                    if (!e.Contains(id)) {
                        ADXRibbonButton btn = new ADXRibbonButton();
                        btn.Id = id;
                        btn.Caption = r.ReplyName;
                        btn.Tag = (int)r.ReplyID;
                        btn.OnClick += new ADXRibbonOnAction_EventHandler(this.replyButton_OnClick);
                        e.AddControl(btn);
                    }
                } while (r.MoveNext());
            }
        }

        /// <summary>
        /// Loads the chosen article and replies only when its cached file exists, like
        /// forwardButton_OnClick.
        /// </summary>
        private void replyButton_OnClick(object sender, IRibbonControl control, bool pressed) {
            LicenseReminder();

            int replyid = (sender as ADXRibbonButton).Tag;

            this._reply = new MsgAssistReply();
            this._reply.LoadByPrimaryKey(replyid);

            if (System.IO.File.Exists(this._reply.FilePath) == true) {
                this.ExecuteReply();
            }
            else {
                System.Windows.Forms.MessageBox.Show("Cannot find article in cache. Please open article, revise contents, and save.",
                    "Message Assist: Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        /// <summary>
        /// Opens a reply, or a reply-all when the Reply to All toggle is pressed, after resetting
        /// the wait flags and starting the timer. ServiceReplyTimer then inserts the article into
        /// the new window.
        /// </summary>
        public void ExecuteReply() {
            this._flagInspectorActivate = false;
            this._inspectorActivated = false;
            this._mailitemopened = false;
            this._replycounter = 0;
            _replytimer.Interval = 100;
            _replytimer.Enabled = true;

            MailItem m = this.OutlookApp.ActiveInspector().CurrentItem as MailItem;
            // The reply-to names are used when present, and the sender name otherwise. The first
            // and last names come from that text.
            _replynames = GetFirstLast(string.IsNullOrEmpty(m.ReplyRecipientNames) ? m.SenderName : m.ReplyRecipientNames);

            MailItem mnew = null;
            if (this.btnRibbonReplyAll.Pressed) {
                mnew = m.ReplyAll();
            }
            else {
                mnew = m.Reply();
            }
            mnew.Display(true);

            if (m != null) { ComHelper.ReleaseComObject(m); }
            if (mnew != null) { ComHelper.ReleaseComObject(mnew); }
        }

        /// <summary>
        /// Polls every 100 ms until the reply or forward window is ready. It proceeds as soon as
        /// any one of these is true: the activation handshake finished, MailItemOpened was set, or
        /// the active caption is "Message". Then it stops itself, clones the article's attachments,
        /// inserts the article file and replaces the name tags.
        /// </summary>
        private void ServiceReplyTimer(object sender, EventArgs e) {
            this._logger.Debug("ServiceReplyTimer - Entry");
            if (this._inspectorActivated == false &&
                this._mailitemopened == false &&
                this.OutlookApp.ActiveInspector().Caption != "Message") {
                this._logger.Debug("ServiceReplyTimer - _inspectorActivated=" + this._inspectorActivated.ToString());
                this._logger.Debug("ServiceReplyTimer - _mailitemopened=" + this._mailitemopened.ToString());
                this._logger.Debug("ServiceReplyTimer - Caption=" + this.OutlookApp.ActiveInspector().Caption);
                this._replycounter++;
                // After 100 waiting ticks, about ten seconds, the user is told the article could
                // not be inserted and the timer stops. Returning here keeps the insertion from
                // running.
                if (this._replycounter >= 100) {
                    System.Windows.Forms.MessageBox.Show("Message Assist cannot insert the article. Please contact Quaroro Support if this error persists",
                        "Message Assist: Error", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                    _replytimer.Enabled = false;
                }
                return;
            }

            // The timer is stopped before inserting, so a later tick cannot insert the article a
            // second time.
            _replytimer.Enabled = false;

            Word.Document editor = null;
            Word.Application wordApp = null;

            //Clone Attachments
            this.cloneArticleAttachments(this.OutlookApp.ActiveInspector().CurrentItem as Microsoft.Office.Interop.Outlook.MailItem);

            // Outlook windows that do not use the Word editor get the attachments but no article
            // text or tag replacement.
            Microsoft.Office.Interop.Outlook.OlEditorType etype = this.OutlookApp.ActiveInspector().EditorType;
            if (etype != Microsoft.Office.Interop.Outlook.OlEditorType.olEditorWord) {
                this._logger.Debug("Editor Type is not word");
                return;
            }

            editor = (Word.Document)this.OutlookApp.ActiveInspector().WordEditor;
            if (editor == null) {
                this._logger.Debug("Word Doc NULL");
                return;
            }

            wordApp = editor.Application;
            if (wordApp == null) {
                this._logger.Debug("Word Application NULL");
                return;
            }

            wordApp.ScreenUpdating = false;
            try {
                wordApp.Selection.InsertFile(this._reply.FilePath, ref _missing, ref _false, ref _false, ref _false);
                this._logger.Debug("Article Inserted");
                //Do field replacements
                string first = _replynames[0];
                // The tags are replaced over the whole body, including text that was there before
                // the insert. For example, names {"Alpha", "Beta"} turn "[FullName]" into "Alpha
                // Beta".
                string last = _replynames[1];
                this.FindReplace(editor, wordApp, "[First]", first);
                this.FindReplace(editor, wordApp, "[Last]", last);
                this.FindReplace(editor, wordApp, "[FullName]", first + " " + last);
            }
            catch (Exception ex) {
                // Insertion or replacement errors are only logged, so screen updating is still
                // restored and the HTML format command still runs.
                this._logger.Error("ServiceReplyTimer - " + ex.Message);
            }
            wordApp.ScreenUpdating = true;
            // After insertion, the built-in MessageFormatHtml command switches the message to HTML
            // format.
            this.OutlookApp.ActiveInspector().CommandBars.ExecuteMso("MessageFormatHtml");

            if (editor != null) { ComHelper.ReleaseComObject(editor); }
            if (wordApp != null) { ComHelper.ReleaseComObject(wordApp); }
        }

        /// <summary>
        /// Copies every attachment of the article post item named by _reply's EntryID and StoreID
        /// into the given mail. Each file goes through a temp folder under its display name and is
        /// added by value. A failed temp delete is ignored. Any other failure shows one message and
        /// is logged, and the article item is always closed without saving.
        /// </summary>
        private void cloneArticleAttachments(Microsoft.Office.Interop.Outlook.MailItem mailitem) {
            Microsoft.Office.Interop.Outlook.PostItem p = null;
            try {
                p = (Microsoft.Office.Interop.Outlook.PostItem)this.OutlookApp.GetNamespace("MAPI").GetItemFromID(this._reply.EntryID, this._reply.StoreID);
                // An article without attachments returns at once. The finally block still closes
                // the item.
                if (p == null) { return; }
                if (p.Attachments.Count == 0) { return; }
                string tempfolder = System.IO.Path.GetTempPath() + "MessageAssist\\";
                if (System.IO.Directory.Exists(tempfolder) == false) {
                    System.IO.Directory.CreateDirectory(tempfolder);
                }
                foreach (Microsoft.Office.Interop.Outlook.Attachment a in p.Attachments) {
                    string path = System.IO.Path.Combine(tempfolder, System.IO.Path.GetFileName(a.DisplayName));
                    a.SaveAsFile(path);
                    mailitem.Attachments.Add(path, Microsoft.Office.Interop.Outlook.OlAttachmentType.olByValue, Type.Missing, Type.Missing);
                    try {
                        System.IO.File.Delete(path);
                    }
                    catch (Exception) { }
                }
            }
            catch (Exception ex) {
                System.Windows.Forms.MessageBox.Show("Message Assist cannot copy attachments from the article.",
                    "Message Assist: Error", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Logger.Error("Error opening article: " + ex.Message);
            }
            finally {
                if (p != null) {
                    p.Close(Microsoft.Office.Interop.Outlook.OlInspectorClose.olDiscard);
                    ComHelper.ReleaseComObject(p);
                }
            }
        }

        /// <summary>
        /// Upper-cases the first character when it is lower case. For example, "alpha" becomes
        /// "Alpha", and text that starts in upper case comes back unchanged.
        /// </summary>
        private static string capFirstLetter(string field) {
            if (char.IsLower(field[0])) {
                string firstletter = field.Substring(0, 1);
                firstletter = firstletter.ToUpper();
                field = field.Substring(1, field.Length - 1);
                field = field.Insert(0, firstletter);
            }

            return field;
        }

        private void btnRibbonUnattach_OnClick(object sender, IRibbonControl control, bool pressed) {
            LicenseReminder();

            this.RemoveAttachments();
        }

        private void btnRibbonCompressRead_OnClick(object sender, IRibbonControl control, bool pressed) {
            LicenseReminder();

            this.CompressAttachments();
        }

        //Ribbon Commands
        private void RemoveAttachments() {
            // Deletes every attachment of the open message and saves the item.
            Microsoft.Office.Interop.Outlook.MailItem m = (Microsoft.Office.Interop.Outlook.MailItem)this.OutlookApp.ActiveInspector().CurrentItem;
            if (m.Attachments.Count == 0) {
                System.Windows.Forms.MessageBox.Show("There are no attachments to remove.",
                    "Message Assistant: Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (m == null) { return; }

            // The collection is one-based and deleting shifts later items down, so the loop runs
            // from the highest index to 1.
            for (int i = m.Attachments.Count; i >= 1; i--) {
                m.Attachments[i].Delete();
            }
            m.Save();
        }

        private void CompressAttachments() {
            // Zips every non-zip attachment of the open message into one archive.zip attachment.
            // Each file is saved to a per-run temp subfolder and removed from the message, and the
            // subfolder is then packed into archive.zip in the add-in temp folder. Messages whose
            // attachments are all zip files are left as they are.
            Microsoft.Office.Interop.Outlook.MailItem m = (Microsoft.Office.Interop.Outlook.MailItem)this.OutlookApp.ActiveInspector().CurrentItem;
            if (m == null) { return; }
            if (m.Attachments.Count == 0) {
                System.Windows.Forms.MessageBox.Show("There are no attachments to compress.",
                    "Message Assistant: Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            //Setup the directory info
            string tempfolder = Path.GetTempPath() + "MessageAssist\\";
            string comparchive = tempfolder;
            if (Directory.Exists(tempfolder) == false) {
                Directory.CreateDirectory(tempfolder);
            }
            DateTime dt = DateTime.Now;
            // The subfolder name is the current time to the second, as fourteen digits from year
            // to second, so runs in different seconds get separate folders.
            string dname = dt.ToString("yyyyMMddHHmmss");
            tempfolder = Path.Combine(tempfolder, dname);
            if (Directory.Exists(tempfolder) == false) {
                Directory.CreateDirectory(tempfolder);
            }

            bool existingzip = false;
            // Walking from the last index down keeps the indices of unvisited attachments valid
            // while files are deleted. Existing .zip attachments are left on the message.
            for (int i = m.Attachments.Count; i >= 1; i--) {
                string ext = Path.GetExtension(m.Attachments[i].FileName);
                if (ext.ToUpper() == ".ZIP") { existingzip = true; }
                else {
                    string file = Path.Combine(tempfolder, Path.GetFileName(m.Attachments[i].FileName));
                    // A second attachment of the same name is saved as name(i) so both reach the archive.
                    if (File.Exists(file)) { file = Path.Combine(tempfolder, Path.GetFileNameWithoutExtension(file) + "(" + i + ")" + ext); }
                    m.Attachments[i].SaveAsFile(file);
                    m.Attachments[i].Delete();
                }
            }

            //If only zip files
            if (Directory.GetFiles(tempfolder).Length == 0) {
                // Nothing was extracted and only zip files were found, so the empty folder is
                // removed and the message is left unchanged.
                if (existingzip) {
                    Directory.Delete(tempfolder, true);
                    return;
                }
            }

            //Compress to archive
            Xceed.FileSystem.DiskFile ad = new Xceed.FileSystem.DiskFile(comparchive + "\\archive.zip");
            // The archive sits directly in the add-in temp folder and is created when missing. The
            // files of this run's subfolder are then copied into it.
            if (ad.Exists == false) { ad.Create(); }
            Xceed.Zip.ZipArchive zar = new Xceed.Zip.ZipArchive(ad);
            zar.DefaultCompressionMethod = Xceed.Compression.CompressionMethod.Deflated;
            zar.DefaultEncryptionMethod = Xceed.Zip.EncryptionMethod.Standard;
            zar.AllowSpanning = false;
            Xceed.FileSystem.DiskFolder fold = new Xceed.FileSystem.DiskFolder(tempfolder);
            fold.CopyFilesTo(zar, false, false, "*.*");

            //Add archive to attachments
            m.Attachments.Add(comparchive + "\\archive.zip",
                Microsoft.Office.Interop.Outlook.OlAttachmentType.olByValue, 1, "archive.zip");
            // The archive and the run subfolder are deleted once the attachment holds a copy.
            File.Delete(comparchive + "\\archive.zip");
            Directory.Delete(tempfolder, true);

            if (m != null) { ComHelper.ReleaseComObject(m); }
        }

        //RIBBONS
        private void rbbComposeFind_OnClick(object sender, IRibbonControl control, bool pressed) {
            // Shows the task pane for the compose window and points it at that window's item in
            // compose mode.
            LicenseReminder();

            try {
                // The active window's position in the Inspectors collection picks which per-window
                // instance of the task pane to use. -1 means the active inspector was not found.
                int inspectindex = this.FindCurrentInspectorIndex();
                if (inspectindex == -1) {
                    System.Windows.Forms.MessageBox.Show("There was a problem loading the Task Pane. Please contact Quaroro Support for help if this error persists",
                        "Message Assist: Error", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                CtlPropsRead ctl = this.TaskPanes[0][inspectindex].Control as CtlPropsRead;
                if (ctl != null) {
                    // If the pane instance is not a CtlPropsRead, the pane is still shown without
                    // being given an item.
                    ctl.SetCurrentItem(this, this.OutlookApp.ActiveInspector(), CtlPropsRead.InspectorTypes.inspCompose);
                }
                this.adxTaskOLRead.Visible = true;
            }
            catch (Exception ex) {
                System.Windows.Forms.MessageBox.Show("There was a problem loading the Task Pane. Please contact Quaroro Support for help if this error persists",
                    "Message Assist: Error", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                this._logger.Error("rbbComposeFind_OnClick - " + ex.Message);
            }
        }

        /// <summary>
        /// Read-window counterpart of rbbComposeFind_OnClick. It sets the pane to read mode and
        /// shows an error instead of an empty pane when the control cannot be cast.
        /// </summary>
        private void btnRibbonAssist_OnClick(object sender, IRibbonControl control, bool pressed) {
            LicenseReminder();

            try {
                int inspectindex = this.FindCurrentInspectorIndex();
                if (inspectindex == -1) {
                    System.Windows.Forms.MessageBox.Show("There was a problem loading the Task Pane. Please contact Quaroro Support for help if this error persists",
                        "Message Assist: Error", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                CtlPropsRead ctl = this.TaskPanes[0][inspectindex].Control as CtlPropsRead;
                if (ctl != null) {
                    ctl.SetCurrentItem(this, this.OutlookApp.ActiveInspector(), CtlPropsRead.InspectorTypes.inspRead);
                }
                else {
                    System.Windows.Forms.MessageBox.Show("There was a problem loading the Task Pane. Please contact Quaroro Support for help if this error persists",
                        "Message Assist: Error", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                this.adxTaskOLRead.Visible = true;
            }
            catch (Exception ex) {
                System.Windows.Forms.MessageBox.Show("There was a problem loading the Task Pane. Please contact Quaroro Support for help if this error persists",
                    "Message Assist: Error", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                this._logger.Error("btnRibbonAssist_OnClick - " + ex.Message);
            }
        }

        /// <summary>
        /// Writes the [First] tag into the article. ServiceReplyTimer replaces it with the
        /// recipient's first name when the article is used.
        /// </summary>
        private void rbbFirstName_OnClick(object sender, IRibbonControl control, bool pressed) {
            this.InsertField("[First]");
        }

        /// <summary>
        /// Writes the [Last] tag, which ServiceReplyTimer replaces with the recipient's last name.
        /// </summary>
        private void rbbLastName_OnClick(object sender, IRibbonControl control, bool pressed) {
            this.InsertField("[Last]");
        }

        /// <summary>
        /// Writes the [FullName] tag, which ServiceReplyTimer replaces with first and last name
        /// joined by a space.
        /// </summary>
        private void rbbFullName_OnClick(object sender, IRibbonControl control, bool pressed) {
            this.InsertField("[FullName]");
        }

        /// <summary>
        /// Writes the [MyFirst] tag at the cursor.
        /// </summary>
        private void rbbMyFirstName_OnClick(object sender, IRibbonControl control, bool pressed) {
            this.InsertField("[MyFirst]");
        }

        private void rbbMyLastName_OnClick(object sender, IRibbonControl control, bool pressed) {
            this.InsertField("[MyLast]");
        }

        private void rbbMyFullName_OnClick(object sender, IRibbonControl control, bool pressed) {
            this.InsertField("[MyFullName]");
        }

        /// <summary>
        /// Replaces the current selection in the Word editor with the tag text. Non-Word editors
        /// are logged and skipped.
        /// </summary>
        private void InsertField(string field) {
            Word.Document editor = null;
            Word.Application wordApp = null;

            Microsoft.Office.Interop.Outlook.OlEditorType etype = this.OutlookApp.ActiveInspector().EditorType;
            if (etype != Microsoft.Office.Interop.Outlook.OlEditorType.olEditorWord) {
                this._logger.Debug("Editor Type is not word");
                return;
            }

            editor = (Word.Document)this.OutlookApp.ActiveInspector().WordEditor;
            if (editor == null) {
                this._logger.Debug("Word Doc NULL");
                return;
            }

            wordApp = editor.Application;
            if (wordApp == null) {
                this._logger.Debug("Word Application NULL");
                return;
            }

            wordApp.ScreenUpdating = false;
            wordApp.Selection.Text = field;
            wordApp.ScreenUpdating = true;

            if (editor != null) { ComHelper.ReleaseComObject(editor); }
            if (wordApp != null) { ComHelper.ReleaseComObject(wordApp); }
        }

        /// <summary>
        /// Moves the open message to a folder chosen per sender. The first time a sender is filed,
        /// the user picks a folder and a rule is stored. Later messages from that sender move
        /// straight to the stored folder.
        /// </summary>
        private void btnRibbonFile_OnClick(object sender, IRibbonControl control, bool pressed) {
            LicenseReminder();

            Microsoft.Office.Interop.Outlook.MailItem m = (Microsoft.Office.Interop.Outlook.MailItem)this.OutlookApp.ActiveInspector().CurrentItem;
            if (m == null) {
                return;
            }

            string emailaddr = string.Empty;
            // Without a sender address type the display name is used. Exchange senders (type "EX")
            // are keyed by display name, and everyone else by their SMTP address.
            if (m.SenderEmailType == null && m.SenderName != null) {
                emailaddr = m.SenderName;
            }
            else {
                emailaddr = m.SenderEmailType == "EX" ? m.SenderName : m.SenderEmailAddress;
            }

            MsgAssistFolderRule rule = new MsgAssistFolderRule();
            rule.Where.FromAddress.Value = emailaddr;
            rule.Where.FromAddress.Operator = MyGeneration.dOOdads.sqlite.WhereParameter.Operand.Equal;
            rule.Query.Load();
            if (rule == null) {
                System.Windows.Forms.MessageBox.Show("There was a problem loading the rule from the database. Please contact Quaroro Support for help if this error persists",
                    "Message Assist: Error", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            MAPIFolder pickfolder = null;
            MAPIFolder targfolder = null;
            // No stored rule for this sender. If the folder picker is cancelled it returns null,
            // and nothing is saved or moved.
            if (rule.RowCount == 0) {
                //Create a mail rule
                pickfolder = this.OutlookApp.GetNamespace("MAPI").PickFolder();
                if (pickfolder != null) {
                    rule.AddNew();
                    rule.FromAddress = emailaddr;
                    rule.FolderEntryID = pickfolder.EntryID;
                    rule.FolderStoreID = pickfolder.StoreID;
                    rule.FolderName = pickfolder.Name;
                    // The readable path is stored with the IDs. Moving uses only the EntryID and
                    // StoreID.
                    rule.FolderPath = this.GetFolderPath(pickfolder);
                    rule.Save();
                    targfolder = this.OutlookApp.GetNamespace("MAPI").GetFolderFromID(rule.FolderEntryID, rule.FolderStoreID);
                    m.Move(targfolder);
                }
            }
            else {
                targfolder = this.OutlookApp.GetNamespace("MAPI").GetFolderFromID(rule.FolderEntryID, rule.FolderStoreID);
                m.Move(targfolder);
            }

            if (pickfolder != null) { ComHelper.ReleaseComObject(pickfolder); }
            if (targfolder != null) { ComHelper.ReleaseComObject(targfolder); }
            if (m != null) { ComHelper.ReleaseComObject(m); }
        }

        /// <summary>
        /// Defers refreshing the main window by 50 ms, so the refresh runs after the current event
        /// handler returns. Each call creates a new one-shot timer.
        /// </summary>
        public void LoadUI() {
            _uitimer = new System.Windows.Forms.Timer();
            _uitimer.Tick += new EventHandler(this.ServiceUITimer);
            _uitimer.Interval = 50;
            _uitimer.Enabled = true;       
        }

        /// <summary>
        /// Disabling the timer that fired makes this a one-shot. A main window that is missing or
        /// hidden is not refreshed.
        /// </summary>
        private void ServiceUITimer(object sender, EventArgs e) {
            ((System.Windows.Forms.Timer)sender).Enabled = false;

            if (_dlgMain == null ||
                (_dlgMain != null && !_dlgMain.Visible)) {
                return;
            }

            _dlgMain.RefreshArticles();
            _dlgMain.Show();
        }

        /// <summary>
        /// Creates the per-user folders under the roaming application data folder (vendor folder,
        /// product folder, and articles, files and images subfolders) and copies the database
        /// template from the add-in folder when no database exists. An existing database is kept as
        /// it is. Returns null after showing a message when the template is missing or cannot be
        /// copied.
        /// </summary>
        private string initializeDatabase() {
            string datafolder = null;
            string initfile = String.Empty;
            string emsg = "";
            datafolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            //Create vendor folder
            datafolder = Path.Combine(datafolder, "Quaroro Software");
            if (!Directory.Exists(datafolder)) {
                Directory.CreateDirectory(datafolder);
            }

            //Create Message Assist folder
            datafolder = Path.Combine(datafolder, "Message Assist");
            if (!Directory.Exists(datafolder)) {
                Directory.CreateDirectory(datafolder);
            }

            //Create articles folder
            initfile = Path.Combine(datafolder, "articles");
            if (!Directory.Exists(initfile)) {
                Directory.CreateDirectory(initfile);
            }

            //Create attachments folder
            initfile = Path.Combine(datafolder, "files");
            if (!Directory.Exists(initfile)) {
                Directory.CreateDirectory(initfile);
            }

            //Create images folder
            initfile = Path.Combine(datafolder, "images");
            if (!Directory.Exists(initfile)) {
                Directory.CreateDirectory(initfile);
            }

            //Copy the database template if no database exists yet
            initfile = Path.Combine(datafolder, "messageassist.db3");
            if (!File.Exists(initfile)) {
                string outputpath = System.Reflection.Assembly.GetExecutingAssembly().CodeBase;
                FileInfo f = new FileInfo(new Uri(outputpath).LocalPath);
                string dllfolder = f.Directory.FullName;
                if (File.Exists(Path.Combine(dllfolder, "_messageassist.db3"))) {
                    try {
                        File.Copy(Path.Combine(dllfolder, "_messageassist.db3"), Path.Combine(datafolder, "messageassist.db3"), true);
                    }
                    catch (System.Exception pe) {
                        emsg = pe.Message;
                        datafolder = null;
                    }
                }
                else {
                    emsg = "Cannot find the default database template in the install directory";
                    datafolder = null;
                }
            }

            //Check it exists
            if (datafolder == null) {
                System.Windows.Forms.MessageBox.Show("There was a problem configuring the Message Assist Database:\r\n\r\n" + emsg,
                   "Message Assist: Error", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return datafolder;
        }

        /// <summary>
        /// Replace-all of findText with replaceText over the whole document.
        /// </summary>
        private void FindReplace(Word.Document wordDocument, Word.Application wordApp, Object findText, Object replaceText) {
            // Searches the document's full Content range, so the whole body is covered and not
            // only the selection.
            this.ReplaceRange(wordDocument.Content, wordDocument, wordApp, findText, replaceText);
        }

        /// <summary>
        /// Activates the document and moves to its first page before clearing find formatting and
        /// running one replace-all over the given range.
        /// </summary>
        private void ReplaceRange(Word.Range range, Word.Document wordDocument, Word.Application wordApp, Object findText, Object replaceText) { 
            object missing = System.Reflection.Missing.Value;

            wordDocument.Activate();
            object what = Word.WdGoToItem.wdGoToPage;
            object which = Word.WdGoToDirection.wdGoToFirst;
            object ok = true;
            wordDocument.GoTo(ref what, ref which, ref missing, ref missing);

            object findType = Word.WdReplace.wdReplaceAll;
            object matchCase = true;

            range.Find.ClearFormatting();
            range.Find.Replacement.ClearFormatting();
            range.Find.Execute(ref findText, ref missing, ref matchCase, ref missing, ref missing, ref missing,
                ref ok, ref missing, ref missing, ref replaceText, ref findType,
                ref missing, ref missing, ref missing, ref missing);
        }

        /// <summary>
        /// Splits a display name into {first, last}. Text with a comma is read as "Last, First":
        /// "Beta, Alpha" gives {" Alpha", "Beta"}, keeping the space after the comma. Otherwise it
        /// splits on spaces and tabs. Exactly two words, "Alpha Beta", give {"Alpha", "Beta"}, and
        /// any other count repeats the first word, so "Alpha" gives {"Alpha", "Alpha"}.
        /// </summary>
        public static string[] GetFirstLast(string text) {
            ArrayList al = new ArrayList();
            char[] delimiters1, delimiters2;
            string[] name;

            delimiters1 = new char[] { ',' };
            delimiters2 = new char[] { ' ', '\t' };

            //First, see if it's name, last format
            if (text.Contains(",")) {
                name = text.Split(delimiters1, StringSplitOptions.RemoveEmptyEntries);
                //name order
                al.Add(name[1]);
                al.Add(name[0]);
            }
            //This is the first, last name format
            else {
                name = text.Split(delimiters2, StringSplitOptions.RemoveEmptyEntries);
                //name order
                if (name.Length == 2) {
                    al.Add(name[0]);
                    al.Add(name[1]);
                }
                else {
                    al.Add(name[0]);
                    al.Add(name[0]);
                }
            }
                        
            return (string[])al.ToArray(typeof(string));
        }

        /// <summary>
        /// Rebuilds the Insert Image gallery from image rows ordered by Index, adding each
        /// thumbnail to _imlImages and one button per row. Each button's image number is the row's
        /// Index, so the stored Index values must equal the positions at which thumbnails are
        /// added: 0, 1, 2 and so on in query order.
        /// </summary>
        public void RefreshImageRibbon() {
            _imageButtons = new ArrayList();

            MsgAssistImage r = new MsgAssistImage();
            r.Query.AddOrderBy(MsgAssistImage.ColumnNames.Index, MyGeneration.dOOdads.sqlite.WhereParameter.Dir.ASC);

            _imlImages.Images.Clear();
            this.rbgInsertImage.Items.Clear();
            if (r.Query.Load()) {
                if (r.RowCount == 0) { return; }
                do {
                    // The file is loaded inside a using block and copied into a new Bitmap, so the
                    // thumbnail file is closed again once it is in the list.
                    using (System.Drawing.Image thumb = System.Drawing.Image.FromFile(r.ThumbPath)) {
                        this._imlImages.Images.Add(new System.Drawing.Bitmap(thumb));
                    }
                    //Add button
                    ADXRibbonButton btn = new ADXRibbonButton(components);
                    btn.Caption = r.ImageName;
                    // The gallery passes this id back as selectedId, and rbgInsertImage_OnAction
                    // converts it to an integer key.
                    btn.Id = r.ImageID.ToString();
                    btn.ImageList = _imlImages;
                    btn.Image = r.Index;
                    btn.ImageTransparentColor = System.Drawing.Color.Transparent;
                    btn.Ribbons = ADXRibbons.msrOutlookMailCompose;
                    this.rbgInsertImage.Items.Add(btn);

                    //also add to our local arraylist
                    //because we need event handling on fly
                    _imageButtons.Add(btn);
                } while (r.MoveNext());
            }
        }

        /// <summary>
        /// Inserts the chosen image file as an inline picture at the cursor of the Word editor. An
        /// insert failure is logged and screen updating is restored either way.
        /// </summary>
        private void rbgInsertImage_OnAction(object sender, IRibbonControl Control, string selectedId, int selectedIndex) {
            LicenseReminder();

            MsgAssistImage r = new MsgAssistImage();
            r.LoadByPrimaryKey(Convert.ToInt32(selectedId));

            Word.Document editor = null;
            Word.Application wordApp = null;

            Microsoft.Office.Interop.Outlook.OlEditorType etype = this.OutlookApp.ActiveInspector().EditorType;
            if (etype != Microsoft.Office.Interop.Outlook.OlEditorType.olEditorWord) {
                this._logger.Debug("Editor Type is not word");
                return;
            }

            editor = (Word.Document)this.OutlookApp.ActiveInspector().WordEditor;
            if (editor == null) {
                this._logger.Debug("Word Doc NULL");
                return;
            }

            wordApp = editor.Application;
            if (wordApp == null) {
                this._logger.Debug("Word Application NULL");
                return;
            }

            wordApp.ScreenUpdating = false;
            try {
                wordApp.Selection.InlineShapes.AddPicture(r.FilePath, ref _missing, ref _missing, ref _missing);
            }
            catch (Exception ex) {
                this._logger.Error("rbgInsertImage_OnAction - " + ex.Message);
            }

            wordApp.ScreenUpdating = true;

            if (editor != null) { ComHelper.ReleaseComObject(editor); }
            if (wordApp != null) { ComHelper.ReleaseComObject(wordApp); }
        }

        /// <summary>
        /// Rebuilds the Attach File menu from every file row. Each row shows its description as a
        /// tooltip and the icon for its file type.
        /// </summary>
        private void rbmAttachFile_OnCreate(object sender, AddinExpress.MSO.ADXRibbonCreateMenuEventArgs e) {
            e.Clear();

            MsgAssistFile r = new MsgAssistFile();
            r.LoadAll();

            if (r.RowCount == 0) { return; }
            do {
                string id = "Custom_Attach_Item" + r.FileID.ToString();
                if (!e.Contains(id)) {
                    ADXRibbonButton btn = new ADXRibbonButton();
                    btn.Id = id;
                    btn.Caption = r.FileName;
                    btn.SuperTip = r.FileDescription;
                    btn.Tag = (int)r.FileID;
                    btn.ImageList = this._smallImageList;
                    btn.Image = this._iconListManager.AddFileIcon(r.FilePath);
                    btn.OnClick += new ADXRibbonOnAction_EventHandler(this.fileButton_OnClick);
                    e.AddControl(btn);
                }
            } while (r.MoveNext());
        }

        /// <summary>
        /// Copies the stored file to the temp folder under its original name and attaches it by
        /// value, so the attachment keeps the original name. The temp copy is removed afterwards,
        /// and a failed delete is ignored.
        /// </summary>
        private void fileButton_OnClick(object sender, IRibbonControl control, bool pressed) {
            LicenseReminder();

            int fileid = (sender as ADXRibbonButton).Tag;
            MsgAssistFile f = new MsgAssistFile();
            f.LoadByPrimaryKey(fileid);

            string tempfolder = Path.GetTempPath() + "MessageAssist\\";
            if (Directory.Exists(tempfolder) == false) {
                Directory.CreateDirectory(tempfolder);
            }
            // The file is copied to temp under its original name so the attachment shows that
            // name. A temp file of that name left from before is overwritten.
            string fpath = Path.Combine(tempfolder, Path.GetFileName(f.OriginalFileName));
            File.Copy(f.FilePath, fpath, true);

            Microsoft.Office.Interop.Outlook.MailItem m = this.OutlookApp.ActiveInspector().CurrentItem as Microsoft.Office.Interop.Outlook.MailItem;
            Microsoft.Office.Interop.Outlook.Attachments att = m.Attachments;
            att.Add(fpath, Microsoft.Office.Interop.Outlook.OlAttachmentType.olByValue, 1, f.OriginalFileName);

            try {
                File.Delete(fpath);
            }
            catch (Exception) { }

            if (att != null) { ComHelper.ReleaseComObject(att); }
            if (m != null) { ComHelper.ReleaseComObject(m); }
        }

        /// <summary>
        /// Rebuilds the Insert Phrase menu from every phrase row. The full phrase text appears as
        /// each button's tooltip.
        /// </summary>
        private void rbmPhrases_OnCreate(object sender, AddinExpress.MSO.ADXRibbonCreateMenuEventArgs e) {
            e.Clear();

            MsgAssistPhrase r = new MsgAssistPhrase();
            r.LoadAll();

            if (r.RowCount == 0) { return; }
            do {
                string id = "Custom_Phrase_Item" + r.PhraseID.ToString();
                if (!e.Contains(id)) {
                    ADXRibbonButton btn = new ADXRibbonButton();
                    btn.Id = id;
                    btn.Caption = r.PhraseName;
                    btn.SuperTip = r.PhraseText;
                    btn.Tag = (int)r.PhraseID;
                    btn.OnClick += new ADXRibbonOnAction_EventHandler(this.phraseButton_OnClick);
                    e.AddControl(btn);
                }
            } while (r.MoveNext());
        }

        /// <summary>
        /// Replaces the current selection with the chosen phrase's text. Non-Word editors are
        /// logged and skipped.
        /// </summary>
        private void phraseButton_OnClick(object sender, IRibbonControl control, bool pressed) {
            LicenseReminder();

            int phraseid = (sender as ADXRibbonButton).Tag;
            MsgAssistPhrase r = new MsgAssistPhrase();
            r.LoadByPrimaryKey(phraseid);

            Word.Document editor = null;
            Word.Application wordApp = null;

            Microsoft.Office.Interop.Outlook.OlEditorType etype = this.OutlookApp.ActiveInspector().EditorType;
            if (etype != Microsoft.Office.Interop.Outlook.OlEditorType.olEditorWord) {
                this._logger.Debug("Editor Type is not word");
                return;
            }

            editor = (Word.Document)this.OutlookApp.ActiveInspector().WordEditor;
            if (editor == null) {
                this._logger.Debug("Word Doc NULL");
                return;
            }

            wordApp = editor.Application;
            if (wordApp == null) {
                this._logger.Debug("Word Application NULL");
                return;
            }

            wordApp.ScreenUpdating = false;
            wordApp.Selection.Text = r.PhraseText;
            wordApp.ScreenUpdating = true;

            if (editor != null) { ComHelper.ReleaseComObject(editor); }
            if (wordApp != null) { ComHelper.ReleaseComObject(wordApp); }
        }

        private void rbbCompressCompose_OnClick(object sender, IRibbonControl control, bool pressed) {
            LicenseReminder();

            this.CompressAttachments();
        }

        /// <summary>
        /// Set Addresses is only usable while Use for Forwards is pressed.
        /// </summary>
        private void btnRibbonForwardSelect_OnClick(object sender, IRibbonControl control, bool pressed) {
            this.btnRibbonForwardSettings.Enabled = pressed;
        }

        /// <summary>
        /// Opens the forward address dialog on a fresh address set. The set is pre-filled from
        /// _reply only when _reply holds a row for the article open in this window, which is
        /// checked by comparing its EntryID with _entryid.
        /// </summary>
        private void btnRibbonForwardSettings_OnClick(object sender, IRibbonControl control, bool pressed) {
            this._forwardaddresses = new AddressWrapper();
            if (this._reply != null && this._reply.RowCount > 0 && this._reply.EntryID == this._entryid) {
                this._forwardaddresses.To = this._reply.ForwardTo;
                this._forwardaddresses.Cc = this._reply.ForwardCc;
                this._forwardaddresses.Bcc = this._reply.ForwardBcc;
            }
            DlgForwardOptions dlg = new DlgForwardOptions(this, this._forwardaddresses);
            dlg.ShowDialog();
        }

        /// <summary>
        /// Shows the address book dialog with multiple selection and returns the picked entries
        /// joined by "; ". Exchange users contribute their display name, other users their address
        /// and distribution lists their name. The loop stops early and returns what it has if a
        /// recipient or its address entry is missing.
        /// </summary>
        public string SelectContact() {
            Microsoft.Office.Interop.Outlook.Recipient r = null;
            Microsoft.Office.Interop.Outlook.AddressEntry addrentry = null;
            string names = "";

            Microsoft.Office.Interop.Outlook.SelectNamesDialog snd = this.OutlookApp.Session.GetSelectNamesDialog();
            snd.AllowMultipleSelection = true;
            snd.NumberOfRecipientSelectors = Microsoft.Office.Interop.Outlook.OlRecipientSelectors.olShowTo;
            snd.Display();
            for (int i = 1; i <= snd.Recipients.Count; i++) {
                r = snd.Recipients[i];
                if (r == null) { return names; }
                addrentry = r.AddressEntry;
                if (addrentry == null) { return names; }
                if (addrentry.DisplayType == Microsoft.Office.Interop.Outlook.OlDisplayType.olUser) {
                    if (addrentry.Type == "EX") {
                        names += addrentry.Name + "; ";
                    }
                    else {
                        names += addrentry.Address + "; ";
                    }
                }
                else if (addrentry.DisplayType == Microsoft.Office.Interop.Outlook.OlDisplayType.olDistList) {
                    names += addrentry.Name + "; ";
                }
            }

            // Removes the trailing "; " left by the last entry. For example, "A; B; " becomes "A;
            // B".
            if (names.Length > 2) {
                names = names.Substring(0, names.Length - 2);
            }

            if (r != null) { ComHelper.ReleaseComObject(r); }
            if (addrentry != null) { ComHelper.ReleaseComObject(addrentry); }
            return names;
        }

        /// <summary>
        /// Splits text on the separator characters while keeping double-quoted parts together. For
        /// example, alpha "beta gamma" with the default space and tab separators gives {"alpha",
        /// "beta gamma"}. Separators are placed inside a regex character class as given, and null
        /// or empty text fails as stated above.
        /// </summary>
        public string[] SplitQuoted(string text, string seperators) {
            if (text == null) {
                throw new System.ArgumentNullException("text", "text is null.");
            }

            if (seperators == null || seperators.Length < 1) {
                // Default to the usual word delimiters.
                seperators = " \t";
            }

            System.Collections.ArrayList textList = new System.Collections.ArrayList();
            string pattern = "\"([^\"\\\\]*[\\\\.[^\"\\\\]*]*)\"" +
                "|([^" + seperators + "]+)";

            foreach (System.Text.RegularExpressions.Match m in
                System.Text.RegularExpressions.Regex.Matches(text, pattern)) {
                // Each match fills only one of the two groups. Unquoted parts are trimmed, and
                // quoted parts are added without their quotes.
                string quoted = m.Groups[1].Value;
                string unquoted = m.Groups[2].Value;
                if (unquoted != null && unquoted.Length > 0) {
                    unquoted = unquoted.Trim();
                    textList.Add(unquoted);
                }
                else {
                    textList.Add(quoted);
                }
            }

            return (string[])textList.ToArray(typeof(string));
        }

        /// <summary>
        /// Reads or creates encrypted properties on a hidden storage item in the Inbox. The first
        /// run, when the item is empty, writes the current time and the time 30 days later plus the
        /// add-in version, and returns trial. Later runs return activated when the fourth property
        /// decrypts to the fixed activation value, and expired when it holds anything else. Without
        /// it, the result is trial only while now lies strictly between the two stored times, and
        /// expired otherwise.
        /// </summary>
        private AddinLicenseStatus LicenseCheck() {
            AddinLicenseStatus rstatus = AddinLicenseStatus.licTrial;
            Microsoft.Office.Interop.Outlook.UserProperty prop1 = null;
            Microsoft.Office.Interop.Outlook.UserProperty prop2 = null;
            Microsoft.Office.Interop.Outlook.UserProperty prop3 = null;
            Microsoft.Office.Interop.Outlook.UserProperty prop4 = null;

            DateTime odate = DateTime.Now;
            DateTime tdate = odate.AddDays(30);

            bool forcereglim = false;
            Crypto dcrpt = new Crypto(Crypto.CryptoTypes.encTypeTripleDES);
            dcrpt.Password = "YOUR_LICENSE_CRYPTO_PASSWORD";

            //Check the store
            Microsoft.Office.Interop.Outlook.MAPIFolder fold = this.OutlookApp.GetNamespace("MAPI").GetDefaultFolder(Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderInbox);
            if (fold == null) {
                System.Windows.Forms.MessageBox.Show("Cannot open the default Inbox folder. Please contact Quaroro Support",
                    "Message Assist: Error", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                return AddinLicenseStatus.licExpired;
            }
            StorageItem item = fold.GetStorage(HMESSAGE, OlStorageIdentifierType.olIdentifyBySubject);
            if (item == null) {
                System.Windows.Forms.MessageBox.Show("Cannot open Message Assist properties. Please contact Quaroro Support",
                    "Message Assist: Error", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                return AddinLicenseStatus.licExpired;
            }
            // A zero size means the storage item is new, so it goes to the first-run branch that
            // writes the trial window.
            if (item.Size > 0) {
                prop1 = item.UserProperties["PGProperty1"];
                prop2 = item.UserProperties["PGProperty2"];
                prop3 = item.UserProperties["PGProperty3"];
                prop4 = item.UserProperties["PGProperty4"];
                if (prop4 != null) {
                    string pmsg = dcrpt.Decrypt(prop4.Value as string);
                    rstatus = pmsg == "5555" ? AddinLicenseStatus.licActivated : AddinLicenseStatus.licExpired;
                }
                else {
                    if (prop1 == null || prop2 == null || prop3 == null) {
                        rstatus = AddinLicenseStatus.licExpired;
                    }
                    else {
                        if (!forcereglim) {
                            //Check Time
                            string pstr1 = dcrpt.Decrypt(prop1.Value as string);
                            DateTime dt1 = new DateTime();
                            dt1 = Convert.ToDateTime(pstr1);
                            this._idate = dt1;
                            string pstr2 = dcrpt.Decrypt(prop2.Value as string);
                            DateTime dt2 = new DateTime();
                            dt2 = Convert.ToDateTime(pstr2);
                            // For example, with a start time and start plus 30 days stored, the
                            // result is trial until the 30 days have passed and expired
                            // afterwards.
                            rstatus = ((odate < dt2) && odate > dt1) ? AddinLicenseStatus.licTrial : AddinLicenseStatus.licExpired;
                        }
                    }
                }
            }
            else {
                prop1 = item.UserProperties.Add("PGProperty1", Microsoft.Office.Interop.Outlook.OlUserPropertyType.olText, false, System.Reflection.Missing.Value);
                prop1.Value = dcrpt.Encrypt(odate.ToString());
                prop2 = item.UserProperties.Add("PGProperty2", Microsoft.Office.Interop.Outlook.OlUserPropertyType.olText, false, System.Reflection.Missing.Value);
                prop2.Value = dcrpt.Encrypt(tdate.ToString());
                prop3 = item.UserProperties.Add("PGProperty3", Microsoft.Office.Interop.Outlook.OlUserPropertyType.olText, false, System.Reflection.Missing.Value);
                prop3.Value = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
                item.Save();
            }

            if (item != null) { ComHelper.ReleaseComObject(item); }
            if (prop1 != null) { ComHelper.ReleaseComObject(prop1); }
            if (prop2 != null) { ComHelper.ReleaseComObject(prop2); }
            if (prop3 != null) { ComHelper.ReleaseComObject(prop3); }
            if (prop4 != null) { ComHelper.ReleaseComObject(prop4); }

            return rstatus;
        }

        /// <summary>
        /// Returns the zero-based position of the active inspector in the Inspectors collection, or
        /// -1 when no entry matches. The caller uses the result as a task pane instance index.
        /// </summary>
        private int FindCurrentInspectorIndex() {
            int cnt = 0;
            foreach (Microsoft.Office.Interop.Outlook.Inspector insp in this.OutlookApp.Inspectors) {
                if (insp == this.OutlookApp.ActiveInspector()) {
                    return cnt;
                }
                cnt++;
            }
            return -1;
        }

        /// <summary>
        /// Returns the text before the first dot of the host version, or "0" when the version
        /// cannot be read.
        /// </summary>
        private string OLMajorVersionNumber() {
            string pret = "0";
            try {
                char[] delimiter = new char[] { '.' };
                string[] verarr = this.HostVersion.Split(delimiter);
                if (verarr.Length > 0) {
                    pret = verarr[0];
                }
            }
            catch (Exception) {
                return pret;
            }
            return pret;
        }

        /// <summary>
        /// Builds a backslash path by walking Parent upward from the folder. It stops when the
        /// parent is no longer a folder and the cast throws, or after 20 levels. For example, a
        /// folder "Projects" inside "Inbox" of store "Mailbox" gives "\Mailbox\Inbox\Projects".
        /// </summary>
        public string GetFolderPath(Microsoft.Office.Interop.Outlook.MAPIFolder folder) {
            Microsoft.Office.Interop.Outlook.MAPIFolder tmp = null;
            Microsoft.Office.Interop.Outlook.MAPIFolder root = null;
            string ret = "";
            int cnt = 0;

            if (folder == null) {
                return ret;
            }

            ret = string.Concat("\\", folder.Name);
            root = folder;
            do {
                try {
                    tmp = (Microsoft.Office.Interop.Outlook.MAPIFolder)root.Parent;
                    ret = "\\" + tmp.Name + ret;
                    root = tmp;
                    cnt++;
                }
                catch (Exception) {
                    break;
                }
            } while (cnt < 20);

            return ret;
        }

        private void AddinModule_OnRibbonLoaded(object sender, IRibbonUI ribbon) { }
    }
}
