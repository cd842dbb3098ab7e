namespace ValraZo
{
    partial class MainForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Bereinigen aller verwendeten Ressourcen.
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

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItemOutgoingQueue = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSpamQueue = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCissQueue = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemMailDepot = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemMailSealer = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemShowSpamMail = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDeleteSpamMail = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemDeliverSpamMail = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItemDeliverSpamMail = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDeliverSpamMailWhitelistAddress = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDeliverSpamMailWhitelistDomain = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSpamSelectDeputy = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemAddPassphrase = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemEditPassphrase = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDeletePassphrase = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemAdvancedSearch = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSelectDeputies = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemMailDepotDeliver = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSaveMail = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemHistory = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemStartAudit = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemFinishAudit = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCategoryVoting = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemMailDepotDeliver = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItemDeliver = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemForwardMail = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemSaveMail = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItemSaveMessage = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSaveMailSealerMail = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemShowCissMail = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDeleteCissMail = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCissSelectDeputy = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemDeliverCissMail = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItemDeliverCissMail = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDeliverCissMailWhitelistAddress = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDeliverCissMailWhitelistDomain = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemLogout = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSettings = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemShowMailDepotMail = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageModuleGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupMailDepot = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupSpamQueue = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupCissQueue = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupMailSealer = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.mainPanel = new DevExpress.XtraEditors.PanelControl();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            resources.ApplyResources(this.ribbon, "ribbon");
            this.ribbon.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("ribbon.Categories"))),
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("ribbon.Categories1"))),
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("ribbon.Categories2"))),
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("ribbon.Categories3"))),
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("ribbon.Categories4")))});
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.ribbon.SearchEditItem,
            this.barButtonItemOutgoingQueue,
            this.barButtonItemSpamQueue,
            this.barButtonItemCissQueue,
            this.barButtonItemMailDepot,
            this.barButtonItemMailSealer,
            this.barButtonItemShowSpamMail,
            this.barButtonItemDeleteSpamMail,
            this.barSubItemDeliverSpamMail,
            this.barButtonItemDeliverSpamMail,
            this.barButtonItemDeliverSpamMailWhitelistAddress,
            this.barButtonItemDeliverSpamMailWhitelistDomain,
            this.barButtonItemSpamSelectDeputy,
            this.barButtonItemAddPassphrase,
            this.barButtonItemEditPassphrase,
            this.barButtonItemDeletePassphrase,
            this.barButtonItemAdvancedSearch,
            this.barButtonItemSelectDeputies,
            this.barButtonItemMailDepotDeliver,
            this.barButtonItemSaveMail,
            this.barButtonItemHistory,
            this.barButtonItemStartAudit,
            this.barButtonItemFinishAudit,
            this.barButtonItemCategoryVoting,
            this.barSubItemMailDepotDeliver,
            this.barSubItemSaveMail,
            this.barButtonItemForwardMail,
            this.barButtonItemSaveMailSealerMail,
            this.barButtonItemShowCissMail,
            this.barButtonItemDeleteCissMail,
            this.barButtonItemCissSelectDeputy,
            this.barSubItemDeliverCissMail,
            this.barButtonItemDeliverCissMailWhitelistAddress,
            this.barButtonItemDeliverCissMailWhitelistDomain,
            this.barButtonItemDeliverCissMail,
            this.barButtonItemLogout,
            this.barButtonItemDeliver,
            this.barButtonItemSaveMessage,
            this.barButtonItemSettings,
            this.barButtonItemShowMailDepotMail});
            this.ribbon.MaxItemId = 59;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage});
            this.ribbon.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2010;
            this.ribbon.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbon.ShowToolbarCustomizeItem = false;
            this.ribbon.Toolbar.ShowCustomizeItem = false;
            this.ribbon.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItemOutgoingQueue
            // 
            resources.ApplyResources(this.barButtonItemOutgoingQueue, "barButtonItemOutgoingQueue");
            this.barButtonItemOutgoingQueue.CategoryGuid = new System.Guid("a5d2624c-d799-41ec-ac20-5ac4fd014c16");
            this.barButtonItemOutgoingQueue.Id = 1;
            this.barButtonItemOutgoingQueue.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemOutgoingQueue.ImageOptions.Image")));
            this.barButtonItemOutgoingQueue.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemOutgoingQueue.ImageOptions.LargeImage")));
            this.barButtonItemOutgoingQueue.Name = "barButtonItemOutgoingQueue";
            this.barButtonItemOutgoingQueue.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemOutgoingQueue.Tag = 10001;
            this.barButtonItemOutgoingQueue.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ItemClick);
            // 
            // barButtonItemSpamQueue
            // 
            resources.ApplyResources(this.barButtonItemSpamQueue, "barButtonItemSpamQueue");
            this.barButtonItemSpamQueue.CategoryGuid = new System.Guid("a5d2624c-d799-41ec-ac20-5ac4fd014c16");
            this.barButtonItemSpamQueue.Id = 2;
            this.barButtonItemSpamQueue.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemSpamQueue.ImageOptions.Image")));
            this.barButtonItemSpamQueue.Name = "barButtonItemSpamQueue";
            this.barButtonItemSpamQueue.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemSpamQueue.Tag = 10002;
            this.barButtonItemSpamQueue.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ItemClick);
            // 
            // barButtonItemCissQueue
            // 
            resources.ApplyResources(this.barButtonItemCissQueue, "barButtonItemCissQueue");
            this.barButtonItemCissQueue.CategoryGuid = new System.Guid("a5d2624c-d799-41ec-ac20-5ac4fd014c16");
            this.barButtonItemCissQueue.Id = 3;
            this.barButtonItemCissQueue.ImageOptions.Image = global::ValraZo.Properties.Resources.Ciss;
            this.barButtonItemCissQueue.Name = "barButtonItemCissQueue";
            this.barButtonItemCissQueue.Tag = 10003;
            this.barButtonItemCissQueue.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ItemClick);
            // 
            // barButtonItemMailDepot
            // 
            resources.ApplyResources(this.barButtonItemMailDepot, "barButtonItemMailDepot");
            this.barButtonItemMailDepot.CategoryGuid = new System.Guid("a5d2624c-d799-41ec-ac20-5ac4fd014c16");
            this.barButtonItemMailDepot.Id = 4;
            this.barButtonItemMailDepot.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemMailDepot.ImageOptions.Image")));
            this.barButtonItemMailDepot.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemMailDepot.ImageOptions.LargeImage")));
            this.barButtonItemMailDepot.Name = "barButtonItemMailDepot";
            this.barButtonItemMailDepot.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemMailDepot.Tag = 10004;
            this.barButtonItemMailDepot.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ItemClick);
            // 
            // barButtonItemMailSealer
            // 
            resources.ApplyResources(this.barButtonItemMailSealer, "barButtonItemMailSealer");
            this.barButtonItemMailSealer.CategoryGuid = new System.Guid("a5d2624c-d799-41ec-ac20-5ac4fd014c16");
            this.barButtonItemMailSealer.Id = 5;
            this.barButtonItemMailSealer.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemMailSealer.ImageOptions.Image")));
            this.barButtonItemMailSealer.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemMailSealer.ImageOptions.LargeImage")));
            this.barButtonItemMailSealer.Name = "barButtonItemMailSealer";
            this.barButtonItemMailSealer.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemMailSealer.Tag = 10005;
            this.barButtonItemMailSealer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ItemClick);
            // 
            // barButtonItemShowSpamMail
            // 
            resources.ApplyResources(this.barButtonItemShowSpamMail, "barButtonItemShowSpamMail");
            this.barButtonItemShowSpamMail.CategoryGuid = new System.Guid("afee701f-0dbf-4562-af03-6ab5f0561c3a");
            this.barButtonItemShowSpamMail.Id = 8;
            this.barButtonItemShowSpamMail.ImageOptions.Image = global::ValraZo.Properties.Resources.MailView;
            this.barButtonItemShowSpamMail.Name = "barButtonItemShowSpamMail";
            this.barButtonItemShowSpamMail.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.barButtonItemShowSpamMail.Tag = 10201;
            this.barButtonItemShowSpamMail.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ItemClick);
            // 
            // barButtonItemDeleteSpamMail
            // 
            resources.ApplyResources(this.barButtonItemDeleteSpamMail, "barButtonItemDeleteSpamMail");
            this.barButtonItemDeleteSpamMail.CategoryGuid = new System.Guid("afee701f-0dbf-4562-af03-6ab5f0561c3a");
            this.barButtonItemDeleteSpamMail.Id = 9;
            this.barButtonItemDeleteSpamMail.ImageOptions.Image = global::ValraZo.Properties.Resources.Delete;
            this.barButtonItemDeleteSpamMail.Name = "barButtonItemDeleteSpamMail";
            this.barButtonItemDeleteSpamMail.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.barButtonItemDeleteSpamMail.Tag = 10206;
            this.barButtonItemDeleteSpamMail.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ItemClick);
            // 
            // barSubItemDeliverSpamMail
            // 
            resources.ApplyResources(this.barSubItemDeliverSpamMail, "barSubItemDeliverSpamMail");
            this.barSubItemDeliverSpamMail.CategoryGuid = new System.Guid("afee701f-0dbf-4562-af03-6ab5f0561c3a");
            this.barSubItemDeliverSpamMail.Id = 11;
            this.barSubItemDeliverSpamMail.ImageOptions.Image = global::ValraZo.Properties.Resources.MailDeliver;
            this.barSubItemDeliverSpamMail.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDeliverSpamMail),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDeliverSpamMailWhitelistAddress),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDeliverSpamMailWhitelistDomain)});
            this.barSubItemDeliverSpamMail.Name = "barSubItemDeliverSpamMail";
            this.barSubItemDeliverSpamMail.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.barSubItemDeliverSpamMail.Tag = 10202;
            // 
            // barButtonItemDeliverSpamMail
            // 
            resources.ApplyResources(this.barButtonItemDeliverSpamMail, "barButtonItemDeliverSpamMail");
            this.barButtonItemDeliverSpamMail.CategoryGuid = new System.Guid("afee701f-0dbf-4562-af03-6ab5f0561c3a");
            this.barButtonItemDeliverSpamMail.Id = 12;
            this.barButtonItemDeliverSpamMail.ImageOptions.Image = global::ValraZo.Properties.Resources.MailDeliver;
            this.barButtonItemDeliverSpamMail.Name = "barButtonItemDeliverSpamMail";
            this.barButtonItemDeliverSpamMail.Tag = 10203;
            this.barButtonItemDeliverSpamMail.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ItemClick);
            // 
            // barButtonItemDeliverSpamMailWhitelistAddress
            // 
            resources.ApplyResources(this.barButtonItemDeliverSpamMailWhitelistAddress, "barButtonItemDeliverSpamMailWhitelistAddress");
            this.barButtonItemDeliverSpamMailWhitelistAddress.CategoryGuid = new System.Guid("afee701f-0dbf-4562-af03-6ab5f0561c3a");
            this.barButtonItemDeliverSpamMailWhitelistAddress.Id = 13;
            this.barButtonItemDeliverSpamMailWhitelistAddress.ImageOptions.Image = global::ValraZo.Properties.Resources.AWL;
            this.barButtonItemDeliverSpamMailWhitelistAddress.Name = "barButtonItemDeliverSpamMailWhitelistAddress";
            this.barButtonItemDeliverSpamMailWhitelistAddress.Tag = 10204;
            this.barButtonItemDeliverSpamMailWhitelistAddress.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ItemClick);
            // 
            // barButtonItemDeliverSpamMailWhitelistDomain
            // 
            resources.ApplyResources(this.barButtonItemDeliverSpamMailWhitelistDomain, "barButtonItemDeliverSpamMailWhitelistDomain");
            this.barButtonItemDeliverSpamMailWhitelistDomain.CategoryGuid = new System.Guid("afee701f-0dbf-4562-af03-6ab5f0561c3a");
            this.barButtonItemDeliverSpamMailWhitelistDomain.Id = 14;
            this.barButtonItemDeliverSpamMailWhitelistDomain.ImageOptions.Image = global::ValraZo.Properties.Resources.DWL;
            this.barButtonItemDeliverSpamMailWhitelistDomain.Name = "barButtonItemDeliverSpamMailWhitelistDomain";
            this.barButtonItemDeliverSpamMailWhitelistDomain.Tag = 10205;
            this.barButtonItemDeliverSpamMailWhitelistDomain.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ItemClick);
            // 
            // barButtonItemSpamSelectDeputy
            // 
            resources.ApplyResources(this.barButtonItemSpamSelectDeputy, "barButtonItemSpamSelectDeputy");
            this.barButtonItemSpamSelectDeputy.CategoryGuid = new System.Guid("afee701f-0dbf-4562-af03-6ab5f0561c3a");
            this.barButtonItemSpamSelectDeputy.Id = 15;
            this.barButtonItemSpamSelectDeputy.ImageOptions.LargeImage = global::ValraZo.Properties.Resources.DeputySelect;
            this.barButtonItemSpamSelectDeputy.Name = "barButtonItemSpamSelectDeputy";
            this.barButtonItemSpamSelectDeputy.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemSpamSelectDeputy.Tag = 10207;
            this.barButtonItemSpamSelectDeputy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ItemClick);
            // 
            // barButtonItemAddPassphrase
            // 
            resources.ApplyResources(this.barButtonItemAddPassphrase, "barButtonItemAddPassphrase");
            this.barButtonItemAddPassphrase.CategoryGuid = new System.Guid("997177a6-1cf4-4080-b8c8-a5f7555fb77f");
            this.barButtonItemAddPassphrase.Id = 17;
            this.barButtonItemAddPassphrase.ImageOptions.LargeImage = global::ValraZo.Properties.Resources.PassphraseAdd;
            this.barButtonItemAddPassphrase.Name = "barButtonItemAddPassphrase";
            this.barButtonItemAddPassphrase.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemAddPassphrase.Tag = 10501;
            this.barButtonItemAddPassphrase.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ItemClick);
            // 
            // barButtonItemEditPassphrase
            // 
            resources.ApplyResources(this.barButtonItemEditPassphrase, "barButtonItemEditPassphrase");
            this.barButtonItemEditPassphrase.CategoryGuid = new System.Guid("997177a6-1cf4-4080-b8c8-a5f7555fb77f");
            this.barButtonItemEditPassphrase.Id = 18;
            this.barButtonItemEditPassphrase.ImageOptions.Image = global::ValraZo.Properties.Resources.Edit;
            this.barButtonItemEditPassphrase.Name = "barButtonItemEditPassphrase";
            this.barButtonItemEditPassphrase.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.barButtonItemEditPassphrase.Tag = 10502;
            this.barButtonItemEditPassphrase.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ItemClick);
            // 
            // barButtonItemDeletePassphrase
            // 
            resources.ApplyResources(this.barButtonItemDeletePassphrase, "barButtonItemDeletePassphrase");
            this.barButtonItemDeletePassphrase.CategoryGuid = new System.Guid("997177a6-1cf4-4080-b8c8-a5f7555fb77f");
            this.barButtonItemDeletePassphrase.Id = 19;
            this.barButtonItemDeletePassphrase.ImageOptions.Image = global::ValraZo.Properties.Resources.Delete;
            this.barButtonItemDeletePassphrase.Name = "barButtonItemDeletePassphrase";
            this.barButtonItemDeletePassphrase.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.barButtonItemDeletePassphrase.Tag = 10503;
            this.barButtonItemDeletePassphrase.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ItemClick);
            // 
            // barButtonItemAdvancedSearch
            // 
            resources.ApplyResources(this.barButtonItemAdvancedSearch, "barButtonItemAdvancedSearch");
            this.barButtonItemAdvancedSearch.CategoryGuid = new System.Guid("88c3d5d6-6a33-4535-9171-c4db480c6c80");
            this.barButtonItemAdvancedSearch.Id = 22;
            this.barButtonItemAdvancedSearch.ImageOptions.LargeImage = global::ValraZo.Properties.Resources.AdvancedSearch;
            this.barButtonItemAdvancedSearch.Name = "barButtonItemAdvancedSearch";
            this.barButtonItemAdvancedSearch.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemAdvancedSearch.Tag = 10401;
            this.barButtonItemAdvancedSearch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ItemClick);
            // 
            // barButtonItemSelectDeputies
            // 
            resources.ApplyResources(this.barButtonItemSelectDeputies, "barButtonItemSelectDeputies");
            this.barButtonItemSelectDeputies.CategoryGuid = new System.Guid("88c3d5d6-6a33-4535-9171-c4db480c6c80");
            this.barButtonItemSelectDeputies.Id = 26;
            this.barButtonItemSelectDeputies.ImageOptions.LargeImage = global::ValraZo.Properties.Resources.DeputySelect;
            this.barButtonItemSelectDeputies.Name = "barButtonItemSelectDeputies";
            this.barButtonItemSelectDeputies.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemSelectDeputies.Tag = 10405;
            this.barButtonItemSelectDeputies.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ItemClick);
            // 
            // barButtonItemMailDepotDeliver
            // 
            this.barButtonItemMailDepotDeliver.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.barButtonItemMailDepotDeliver, "barButtonItemMailDepotDeliver");
            this.barButtonItemMailDepotDeliver.CategoryGuid = new System.Guid("88c3d5d6-6a33-4535-9171-c4db480c6c80");
            this.barButtonItemMailDepotDeliver.Id = 28;
            this.barButtonItemMailDepotDeliver.Name = "barButtonItemMailDepotDeliver";
            this.barButtonItemMailDepotDeliver.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // barButtonItemSaveMail
            // 
            this.barButtonItemSaveMail.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.barButtonItemSaveMail, "barButtonItemSaveMail");
            this.barButtonItemSaveMail.CategoryGuid = new System.Guid("88c3d5d6-6a33-4535-9171-c4db480c6c80");
            this.barButtonItemSaveMail.Id = 29;
            this.barButtonItemSaveMail.Name = "barButtonItemSaveMail";
            // 
            // barButtonItemHistory
            // 
            resources.ApplyResources(this.barButtonItemHistory, "barButtonItemHistory");
            this.barButtonItemHistory.CategoryGuid = new System.Guid("88c3d5d6-6a33-4535-9171-c4db480c6c80");
            this.barButtonItemHistory.Id = 30;
            this.barButtonItemHistory.ImageOptions.Image = global::ValraZo.Properties.Resources.History;
            this.barButtonItemHistory.Name = "barButtonItemHistory";
            this.barButtonItemHistory.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.barButtonItemHistory.Tag = 10410;
            this.barButtonItemHistory.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ItemClick);
            // 
            // barButtonItemStartAudit
            // 
            resources.ApplyResources(this.barButtonItemStartAudit, "barButtonItemStartAudit");
            this.barButtonItemStartAudit.CategoryGuid = new System.Guid("88c3d5d6-6a33-4535-9171-c4db480c6c80");
            this.barButtonItemStartAudit.Id = 31;
            this.barButtonItemStartAudit.ImageOptions.LargeImage = global::ValraZo.Properties.Resources.Audit;
            this.barButtonItemStartAudit.Name = "barButtonItemStartAudit";
            this.barButtonItemStartAudit.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemStartAudit.Tag = 10411;
            this.barButtonItemStartAudit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ItemClick);
            // 
            // barButtonItemFinishAudit
            // 
            resources.ApplyResources(this.barButtonItemFinishAudit, "barButtonItemFinishAudit");
            this.barButtonItemFinishAudit.CategoryGuid = new System.Guid("88c3d5d6-6a33-4535-9171-c4db480c6c80");
            this.barButtonItemFinishAudit.Id = 32;
            this.barButtonItemFinishAudit.ImageOptions.LargeImage = global::ValraZo.Properties.Resources.Audit;
            this.barButtonItemFinishAudit.Name = "barButtonItemFinishAudit";
            this.barButtonItemFinishAudit.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemFinishAudit.Tag = 10412;
            this.barButtonItemFinishAudit.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItemFinishAudit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ItemClick);
            // 
            // barButtonItemCategoryVoting
            // 
            resources.ApplyResources(this.barButtonItemCategoryVoting, "barButtonItemCategoryVoting");
            this.barButtonItemCategoryVoting.CategoryGuid = new System.Guid("88c3d5d6-6a33-4535-9171-c4db480c6c80");
            this.barButtonItemCategoryVoting.Id = 33;
            this.barButtonItemCategoryVoting.ImageOptions.LargeImage = global::ValraZo.Properties.Resources.CategoryVoting;
            this.barButtonItemCategoryVoting.Name = "barButtonItemCategoryVoting";
            this.barButtonItemCategoryVoting.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemCategoryVoting.Tag = 10413;
            this.barButtonItemCategoryVoting.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ItemClick);
            // 
            // barSubItemMailDepotDeliver
            // 
            resources.ApplyResources(this.barSubItemMailDepotDeliver, "barSubItemMailDepotDeliver");
            this.barSubItemMailDepotDeliver.CategoryGuid = new System.Guid("88c3d5d6-6a33-4535-9171-c4db480c6c80");
            this.barSubItemMailDepotDeliver.Id = 37;
            this.barSubItemMailDepotDeliver.ImageOptions.Image = global::ValraZo.Properties.Resources.MailDeliver;
            this.barSubItemMailDepotDeliver.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDeliver),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemForwardMail)});
            this.barSubItemMailDepotDeliver.Name = "barSubItemMailDepotDeliver";
            this.barSubItemMailDepotDeliver.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            // 
            // barButtonItemDeliver
            // 
            resources.ApplyResources(this.barButtonItemDeliver, "barButtonItemDeliver");
            this.barButtonItemDeliver.Id = 52;
            this.barButtonItemDeliver.ImageOptions.Image = global::ValraZo.Properties.Resources.MailDeliver;
            this.barButtonItemDeliver.Name = "barButtonItemDeliver";
            this.barButtonItemDeliver.Tag = 10406;
            this.barButtonItemDeliver.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ItemClick);
            // 
            // barButtonItemForwardMail
            // 
            resources.ApplyResources(this.barButtonItemForwardMail, "barButtonItemForwardMail");
            this.barButtonItemForwardMail.CategoryGuid = new System.Guid("88c3d5d6-6a33-4535-9171-c4db480c6c80");
            this.barButtonItemForwardMail.Id = 39;
            this.barButtonItemForwardMail.ImageOptions.Image = global::ValraZo.Properties.Resources.MailDeliver;
            this.barButtonItemForwardMail.Name = "barButtonItemForwardMail";
            this.barButtonItemForwardMail.Tag = 10407;
            this.barButtonItemForwardMail.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ItemClick);
            // 
            // barSubItemSaveMail
            // 
            resources.ApplyResources(this.barSubItemSaveMail, "barSubItemSaveMail");
            this.barSubItemSaveMail.CategoryGuid = new System.Guid("88c3d5d6-6a33-4535-9171-c4db480c6c80");
            this.barSubItemSaveMail.Id = 38;
            this.barSubItemSaveMail.ImageOptions.Image = global::ValraZo.Properties.Resources.Disk;
            this.barSubItemSaveMail.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSaveMessage),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSaveMailSealerMail)});
            this.barSubItemSaveMail.Name = "barSubItemSaveMail";
            this.barSubItemSaveMail.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            // 
            // barButtonItemSaveMessage
            // 
            resources.ApplyResources(this.barButtonItemSaveMessage, "barButtonItemSaveMessage");
            this.barButtonItemSaveMessage.Id = 53;
            this.barButtonItemSaveMessage.ImageOptions.Image = global::ValraZo.Properties.Resources.Disk;
            this.barButtonItemSaveMessage.Name = "barButtonItemSaveMessage";
            this.barButtonItemSaveMessage.Tag = 10408;
            this.barButtonItemSaveMessage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ItemClick);
            // 
            // barButtonItemSaveMailSealerMail
            // 
            resources.ApplyResources(this.barButtonItemSaveMailSealerMail, "barButtonItemSaveMailSealerMail");
            this.barButtonItemSaveMailSealerMail.CategoryGuid = new System.Guid("88c3d5d6-6a33-4535-9171-c4db480c6c80");
            this.barButtonItemSaveMailSealerMail.Id = 40;
            this.barButtonItemSaveMailSealerMail.ImageOptions.Image = global::ValraZo.Properties.Resources.Disk;
            this.barButtonItemSaveMailSealerMail.Name = "barButtonItemSaveMailSealerMail";
            this.barButtonItemSaveMailSealerMail.Tag = 10409;
            this.barButtonItemSaveMailSealerMail.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ItemClick);
            // 
            // barButtonItemShowCissMail
            // 
            resources.ApplyResources(this.barButtonItemShowCissMail, "barButtonItemShowCissMail");
            this.barButtonItemShowCissMail.CategoryGuid = new System.Guid("ba395773-c727-43af-b295-973c8b4e8ed7");
            this.barButtonItemShowCissMail.Id = 41;
            this.barButtonItemShowCissMail.ImageOptions.Image = global::ValraZo.Properties.Resources.MailView;
            this.barButtonItemShowCissMail.Name = "barButtonItemShowCissMail";
            this.barButtonItemShowCissMail.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.barButtonItemShowCissMail.Tag = 10301;
            this.barButtonItemShowCissMail.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ItemClick);
            // 
            // barButtonItemDeleteCissMail
            // 
            resources.ApplyResources(this.barButtonItemDeleteCissMail, "barButtonItemDeleteCissMail");
            this.barButtonItemDeleteCissMail.CategoryGuid = new System.Guid("ba395773-c727-43af-b295-973c8b4e8ed7");
            this.barButtonItemDeleteCissMail.Id = 42;
            this.barButtonItemDeleteCissMail.ImageOptions.Image = global::ValraZo.Properties.Resources.Delete;
            this.barButtonItemDeleteCissMail.Name = "barButtonItemDeleteCissMail";
            this.barButtonItemDeleteCissMail.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.barButtonItemDeleteCissMail.Tag = 10306;
            this.barButtonItemDeleteCissMail.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ItemClick);
            // 
            // barButtonItemCissSelectDeputy
            // 
            resources.ApplyResources(this.barButtonItemCissSelectDeputy, "barButtonItemCissSelectDeputy");
            this.barButtonItemCissSelectDeputy.CategoryGuid = new System.Guid("ba395773-c727-43af-b295-973c8b4e8ed7");
            this.barButtonItemCissSelectDeputy.Id = 43;
            this.barButtonItemCissSelectDeputy.ImageOptions.LargeImage = global::ValraZo.Properties.Resources.DeputySelect;
            this.barButtonItemCissSelectDeputy.Name = "barButtonItemCissSelectDeputy";
            this.barButtonItemCissSelectDeputy.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemCissSelectDeputy.Tag = 10307;
            this.barButtonItemCissSelectDeputy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ItemClick);
            // 
            // barSubItemDeliverCissMail
            // 
            resources.ApplyResources(this.barSubItemDeliverCissMail, "barSubItemDeliverCissMail");
            this.barSubItemDeliverCissMail.CategoryGuid = new System.Guid("ba395773-c727-43af-b295-973c8b4e8ed7");
            this.barSubItemDeliverCissMail.Id = 44;
            this.barSubItemDeliverCissMail.ImageOptions.Image = global::ValraZo.Properties.Resources.MailDeliver;
            this.barSubItemDeliverCissMail.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDeliverCissMail),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDeliverCissMailWhitelistAddress),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDeliverCissMailWhitelistDomain)});
            this.barSubItemDeliverCissMail.Name = "barSubItemDeliverCissMail";
            this.barSubItemDeliverCissMail.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.barSubItemDeliverCissMail.Tag = 10302;
            // 
            // barButtonItemDeliverCissMail
            // 
            resources.ApplyResources(this.barButtonItemDeliverCissMail, "barButtonItemDeliverCissMail");
            this.barButtonItemDeliverCissMail.CategoryGuid = new System.Guid("ba395773-c727-43af-b295-973c8b4e8ed7");
            this.barButtonItemDeliverCissMail.Id = 47;
            this.barButtonItemDeliverCissMail.ImageOptions.Image = global::ValraZo.Properties.Resources.MailDeliver;
            this.barButtonItemDeliverCissMail.Name = "barButtonItemDeliverCissMail";
            this.barButtonItemDeliverCissMail.Tag = 10303;
            this.barButtonItemDeliverCissMail.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ItemClick);
            // 
            // barButtonItemDeliverCissMailWhitelistAddress
            // 
            resources.ApplyResources(this.barButtonItemDeliverCissMailWhitelistAddress, "barButtonItemDeliverCissMailWhitelistAddress");
            this.barButtonItemDeliverCissMailWhitelistAddress.CategoryGuid = new System.Guid("ba395773-c727-43af-b295-973c8b4e8ed7");
            this.barButtonItemDeliverCissMailWhitelistAddress.Id = 45;
            this.barButtonItemDeliverCissMailWhitelistAddress.ImageOptions.Image = global::ValraZo.Properties.Resources.AWL;
            this.barButtonItemDeliverCissMailWhitelistAddress.Name = "barButtonItemDeliverCissMailWhitelistAddress";
            this.barButtonItemDeliverCissMailWhitelistAddress.Tag = 10304;
            this.barButtonItemDeliverCissMailWhitelistAddress.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ItemClick);
            // 
            // barButtonItemDeliverCissMailWhitelistDomain
            // 
            resources.ApplyResources(this.barButtonItemDeliverCissMailWhitelistDomain, "barButtonItemDeliverCissMailWhitelistDomain");
            this.barButtonItemDeliverCissMailWhitelistDomain.CategoryGuid = new System.Guid("ba395773-c727-43af-b295-973c8b4e8ed7");
            this.barButtonItemDeliverCissMailWhitelistDomain.Id = 46;
            this.barButtonItemDeliverCissMailWhitelistDomain.ImageOptions.Image = global::ValraZo.Properties.Resources.DWL;
            this.barButtonItemDeliverCissMailWhitelistDomain.Name = "barButtonItemDeliverCissMailWhitelistDomain";
            this.barButtonItemDeliverCissMailWhitelistDomain.Tag = 10305;
            this.barButtonItemDeliverCissMailWhitelistDomain.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ItemClick);
            // 
            // barButtonItemLogout
            // 
            resources.ApplyResources(this.barButtonItemLogout, "barButtonItemLogout");
            this.barButtonItemLogout.Id = 48;
            this.barButtonItemLogout.ImageOptions.LargeImage = global::ValraZo.Properties.Resources.Logout;
            this.barButtonItemLogout.Name = "barButtonItemLogout";
            this.barButtonItemLogout.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemLogout.Tag = 10007;
            this.barButtonItemLogout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ItemClick);
            // 
            // barButtonItemSettings
            // 
            resources.ApplyResources(this.barButtonItemSettings, "barButtonItemSettings");
            this.barButtonItemSettings.Id = 54;
            this.barButtonItemSettings.ImageOptions.Image = global::ValraZo.Properties.Resources.Settings1;
            this.barButtonItemSettings.ImageOptions.LargeImage = global::ValraZo.Properties.Resources.Settings;
            this.barButtonItemSettings.Name = "barButtonItemSettings";
            this.barButtonItemSettings.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemSettings.Tag = 10006;
            this.barButtonItemSettings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ItemClick);
            // 
            // barButtonItemShowMailDepotMail
            // 
            resources.ApplyResources(this.barButtonItemShowMailDepotMail, "barButtonItemShowMailDepotMail");
            this.barButtonItemShowMailDepotMail.Id = 58;
            this.barButtonItemShowMailDepotMail.ImageOptions.LargeImage = global::ValraZo.Properties.Resources.MailView_32;
            this.barButtonItemShowMailDepotMail.Name = "barButtonItemShowMailDepotMail";
            this.barButtonItemShowMailDepotMail.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemShowMailDepotMail.Tag = 10414;
            this.barButtonItemShowMailDepotMail.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ItemClick);
            // 
            // ribbonPage
            // 
            this.ribbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageModuleGroup,
            this.ribbonPageGroupMailDepot,
            this.ribbonPageGroupSpamQueue,
            this.ribbonPageGroupCissQueue,
            this.ribbonPageGroupMailSealer});
            this.ribbonPage.Name = "ribbonPage";
            resources.ApplyResources(this.ribbonPage, "ribbonPage");
            // 
            // ribbonPageModuleGroup
            // 
            this.ribbonPageModuleGroup.ItemLinks.Add(this.barButtonItemLogout);
            this.ribbonPageModuleGroup.ItemLinks.Add(this.barButtonItemOutgoingQueue, true);
            this.ribbonPageModuleGroup.ItemLinks.Add(this.barButtonItemSpamQueue);
            this.ribbonPageModuleGroup.ItemLinks.Add(this.barButtonItemMailDepot);
            this.ribbonPageModuleGroup.ItemLinks.Add(this.barButtonItemMailSealer);
            this.ribbonPageModuleGroup.ItemLinks.Add(this.barButtonItemSettings, true);
            this.ribbonPageModuleGroup.Name = "ribbonPageModuleGroup";
            this.ribbonPageModuleGroup.ShowCaptionButton = false;
            this.ribbonPageModuleGroup.State = DevExpress.XtraBars.Ribbon.RibbonPageGroupState.Expanded;
            this.ribbonPageModuleGroup.Tag = 1;
            resources.ApplyResources(this.ribbonPageModuleGroup, "ribbonPageModuleGroup");
            // 
            // ribbonPageGroupMailDepot
            // 
            this.ribbonPageGroupMailDepot.ItemLinks.Add(this.barButtonItemShowMailDepotMail);
            this.ribbonPageGroupMailDepot.ItemLinks.Add(this.barSubItemMailDepotDeliver);
            this.ribbonPageGroupMailDepot.ItemLinks.Add(this.barSubItemSaveMail);
            this.ribbonPageGroupMailDepot.ItemLinks.Add(this.barButtonItemHistory);
            this.ribbonPageGroupMailDepot.ItemLinks.Add(this.barButtonItemAdvancedSearch, true);
            this.ribbonPageGroupMailDepot.ItemLinks.Add(this.barButtonItemSelectDeputies, true);
            this.ribbonPageGroupMailDepot.ItemLinks.Add(this.barButtonItemStartAudit, true);
            this.ribbonPageGroupMailDepot.ItemLinks.Add(this.barButtonItemFinishAudit, true);
            this.ribbonPageGroupMailDepot.ItemLinks.Add(this.barButtonItemCategoryVoting, true);
            this.ribbonPageGroupMailDepot.Name = "ribbonPageGroupMailDepot";
            this.ribbonPageGroupMailDepot.ShowCaptionButton = false;
            this.ribbonPageGroupMailDepot.State = DevExpress.XtraBars.Ribbon.RibbonPageGroupState.Expanded;
            this.ribbonPageGroupMailDepot.Tag = 4;
            resources.ApplyResources(this.ribbonPageGroupMailDepot, "ribbonPageGroupMailDepot");
            // 
            // ribbonPageGroupSpamQueue
            // 
            this.ribbonPageGroupSpamQueue.ItemLinks.Add(this.barButtonItemShowSpamMail);
            this.ribbonPageGroupSpamQueue.ItemLinks.Add(this.barSubItemDeliverSpamMail);
            this.ribbonPageGroupSpamQueue.ItemLinks.Add(this.barButtonItemDeleteSpamMail);
            this.ribbonPageGroupSpamQueue.ItemLinks.Add(this.barButtonItemSpamSelectDeputy, true);
            this.ribbonPageGroupSpamQueue.Name = "ribbonPageGroupSpamQueue";
            this.ribbonPageGroupSpamQueue.ShowCaptionButton = false;
            this.ribbonPageGroupSpamQueue.State = DevExpress.XtraBars.Ribbon.RibbonPageGroupState.Expanded;
            this.ribbonPageGroupSpamQueue.Tag = 2;
            resources.ApplyResources(this.ribbonPageGroupSpamQueue, "ribbonPageGroupSpamQueue");
            // 
            // ribbonPageGroupCissQueue
            // 
            this.ribbonPageGroupCissQueue.ItemLinks.Add(this.barButtonItemShowCissMail);
            this.ribbonPageGroupCissQueue.ItemLinks.Add(this.barSubItemDeliverCissMail);
            this.ribbonPageGroupCissQueue.ItemLinks.Add(this.barButtonItemDeleteCissMail);
            this.ribbonPageGroupCissQueue.ItemLinks.Add(this.barButtonItemCissSelectDeputy, true);
            this.ribbonPageGroupCissQueue.Name = "ribbonPageGroupCissQueue";
            this.ribbonPageGroupCissQueue.ShowCaptionButton = false;
            this.ribbonPageGroupCissQueue.State = DevExpress.XtraBars.Ribbon.RibbonPageGroupState.Expanded;
            this.ribbonPageGroupCissQueue.Tag = 3;
            resources.ApplyResources(this.ribbonPageGroupCissQueue, "ribbonPageGroupCissQueue");
            // 
            // ribbonPageGroupMailSealer
            // 
            this.ribbonPageGroupMailSealer.ItemLinks.Add(this.barButtonItemAddPassphrase);
            this.ribbonPageGroupMailSealer.ItemLinks.Add(this.barButtonItemEditPassphrase);
            this.ribbonPageGroupMailSealer.ItemLinks.Add(this.barButtonItemDeletePassphrase);
            this.ribbonPageGroupMailSealer.Name = "ribbonPageGroupMailSealer";
            this.ribbonPageGroupMailSealer.ShowCaptionButton = false;
            this.ribbonPageGroupMailSealer.State = DevExpress.XtraBars.Ribbon.RibbonPageGroupState.Expanded;
            this.ribbonPageGroupMailSealer.Tag = 5;
            resources.ApplyResources(this.ribbonPageGroupMailSealer, "ribbonPageGroupMailSealer");
            // 
            // mainPanel
            // 
            resources.ApplyResources(this.mainPanel, "mainPanel");
            this.mainPanel.Name = "mainPanel";
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Manager = this.barManager;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Manager = this.barManager;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Manager = this.barManager;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Manager = this.barManager;
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainPanel);
            this.Controls.Add(this.ribbon);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "MainForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.BarButtonItem barButtonItemOutgoingQueue;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSpamQueue;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCissQueue;
        private DevExpress.XtraBars.BarButtonItem barButtonItemMailDepot;
        private DevExpress.XtraBars.BarButtonItem barButtonItemMailSealer;
        private DevExpress.XtraBars.BarButtonItem barButtonItemShowSpamMail;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDeleteSpamMail;
        private DevExpress.XtraBars.BarSubItem barSubItemDeliverSpamMail;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDeliverSpamMail;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDeliverSpamMailWhitelistAddress;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDeliverSpamMailWhitelistDomain;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSpamSelectDeputy;
        private DevExpress.XtraBars.BarButtonItem barButtonItemAddPassphrase;
        private DevExpress.XtraBars.BarButtonItem barButtonItemEditPassphrase;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDeletePassphrase;
        private DevExpress.XtraBars.BarButtonItem barButtonItemAdvancedSearch;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSelectDeputies;
        private DevExpress.XtraBars.BarButtonItem barButtonItemMailDepotDeliver;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSaveMail;
        private DevExpress.XtraBars.BarButtonItem barButtonItemHistory;
        private DevExpress.XtraBars.BarButtonItem barButtonItemStartAudit;
        private DevExpress.XtraBars.BarButtonItem barButtonItemFinishAudit;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCategoryVoting;
        private DevExpress.XtraBars.BarSubItem barSubItemMailDepotDeliver;
        private DevExpress.XtraBars.BarButtonItem barButtonItemForwardMail;
        private DevExpress.XtraBars.BarSubItem barSubItemSaveMail;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSaveMailSealerMail;
        private DevExpress.XtraBars.BarButtonItem barButtonItemShowCissMail;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDeleteCissMail;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCissSelectDeputy;
        private DevExpress.XtraBars.BarSubItem barSubItemDeliverCissMail;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDeliverCissMail;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDeliverCissMailWhitelistAddress;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDeliverCissMailWhitelistDomain;
        private DevExpress.XtraBars.BarButtonItem barButtonItemLogout;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageModuleGroup;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupSpamQueue;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupCissQueue;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupMailDepot;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupMailSealer;
        private DevExpress.XtraEditors.PanelControl mainPanel;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDeliver;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSaveMessage;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSettings;
        private DevExpress.XtraBars.BarButtonItem barButtonItemShowMailDepotMail;
    }
}
