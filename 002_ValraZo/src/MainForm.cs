/*
 * Hosts the program's main window. On load it sets up file and optional UDP logging, applies
 * branding, registers itself as the command bar, subscribes to App.Instance events and embeds
 * App.Instance.MainView in the main panel. Ribbon clicks are routed by each item's integer Tag to
 * CommandBarController. The controller calls back through the ICommandBar methods, which find
 * groups and items by that same Tag. Callbacks from other threads are run on the UI thread through
 * InvokeInUiThread, which depends on the thread id captured in MainForm_Load.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using Solterix.Appliance.Api;
using SolterixGuiViews;
using ValraZo.Properties;
using Serilog;
using Serilog.Sinks.Udp.TextFormatters;
using ServiceStack.Logging;
using ServiceStack.Logging.Serilog;
using Settings = SolterixGuiViews.Settings;

namespace ValraZo
{
    public partial class MainForm : XtraForm, ICommandBar
    {
        /// <summary>
        /// Folder under roaming application data that holds the log file and the brand resources;
        /// InitializeLogger and InitializeBrand both read it, so it must be set before either runs.
        /// </summary>
        private string _workingDir;
        /// <summary>
        /// Built from the global logger before it is configured; InitializeLogger rebuilds it once
        /// Log.Logger has been replaced.
        /// </summary>
        private ILogger _logger = Log.ForContext<MainForm>();

        /// <summary>
        /// Managed id of the thread that ran MainForm_Load; it stays zero until then, so earlier
        /// calls to InvokeInUiThread always take the Invoke path.
        /// </summary>
        private int _uiThreadId;

        public MainForm()
        {
            InitializeComponent();
        }

        #region Event Handlers

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Captured before any event is subscribed, so handlers raised on worker threads can be
            // told apart from the UI thread.
            _uiThreadId = Thread.CurrentThread.ManagedThreadId;
            
            var appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            _workingDir = Path.Combine(appData, @"Mailguard\User GUI");

            InitializeLogger();
            InitializeBrand();

            CommandBarController.Instance.CommandBar = this;

            // The page stays hidden until MainForm_Shown. Groups Tag 2 to 5 stay hidden until the
            // controller turns one on through RibbonGroupSetVisible.
            ribbonPage.Visible = false;
            HideAllRibbonGroups();

            // Setup Events
            HttpMessageHandlerFactory.CertificateValidationError += HandleCertificateValidationError;
            // These handlers are attached before PrepareApplianceConnection runs, so any of these
            // events raised during that call are handled.
            App.Instance.ClientSessionInitialized += HandleClientSessionInitialized;
            App.Instance.AuthenticationRequired += HandleAuthenticationRequired;
            App.Instance.LoggedOut += HandleLoggedOut;

            App.Instance.HostWindow = this;

            mainPanel.Controls.Add(App.Instance.MainView);

            Text = @"Mailguard User GUI - Version: " + Application.ProductVersion;
            // Sets localized captions for the ribbon items, groups and page, and assigns Text
            // again from I18n.
            ml_UpdateControls();

            // The designer starts the window minimized. It is maximized only when connection
            // preparation succeeds; otherwise the form is closed from inside Load.
            if (App.Instance.PrepareApplianceConnection())
            {
                WindowState = FormWindowState.Maximized;
            }
            else
            {
                Close();
            }
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            // Shown fires after Load, so the ribbon page appears only once loading has finished.
            RibbonPageSetVisible(true);
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The main view is closed before the log is flushed, so anything it logs while closing
            // is still written.
            App.Instance.MainView.OnClose();
            Log.CloseAndFlush();
        }

        #endregion

        #region Private Methods

        private void InitializeLogger()
        {
            const string logTemplate = "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level:u3}] {Message:lj}{NewLine}{Exception}";

            // Debug and higher go to a daily rolling file, keeping 31 files of at most
            // 1024*1024*1024 = 1,073,741,824 bytes each. With rollOnFileSizeLimit false, reaching
            // the limit does not start a new file.
            var logConfig = new LoggerConfiguration()
                .MinimumLevel.Debug()
                .Enrich.WithThreadId()
                .WriteTo.File(Path.Combine(_workingDir, "mailguard-addin.log"),
                    rollingInterval: RollingInterval.Day,
                    rollOnFileSizeLimit: false,
                    fileSizeLimitBytes: 1024 * 1024 * 1024, // 1Gb
                    retainedFileCountLimit: 31,
                    outputTemplate: logTemplate);


            // add UDP sink if configured
            var serilogUdpSinkAddress = Settings.GetValue("SerilogUdpSinkAddress", "");
            var serilogUdpSinkPort = Settings.GetValue("SerilogUdpSinkPort", 7071);
            // The UDP sink is added only when an address is configured; the port defaults to 7071,
            // and output is IPv4 only in Log4j text format.
            if (!string.IsNullOrEmpty(serilogUdpSinkAddress))
            {
                logConfig = logConfig.WriteTo.Udp(serilogUdpSinkAddress, serilogUdpSinkPort, AddressFamily.InterNetwork, new Log4jTextFormatter());
            }

            Log.Logger = logConfig.CreateLogger();
            // Rebuilt so this class logs through the newly configured sinks rather than the logger
            // captured at construction.
            _logger = Log.ForContext<MainForm>();

            // Sends ServiceStack's internal logging through Serilog, so it reaches the same sinks.
            LogManager.LogFactory = new SerilogFactory();

            _logger.Information("Mailguard User GUI - Version: " + Assembly.GetExecutingAssembly().GetName().Version);
        }

        private void InitializeBrand()
        {
            Brand.SetResourcePath(_workingDir + @"\resources");
            Brand.UpdateResources();

            var icon = Brand.GetIcon(@"logo.ico");
            // A null brand icon falls back to the embedded icon.
            Icon = icon ?? Resources.SolterixIcon;

            var img = Brand.GetImage(@"logout_32x32.png");
            // Without a brand image, the logout button keeps the large image set by the designer.
            if (img != null)
            {
                barButtonItemLogout.LargeGlyph = img;
            }

        }


        /// <summary>
        /// A certificate that is already accepted is approved without any UI. Only otherwise is the
        /// user asked, on the UI thread. Invoke blocks until the dialog closes, so
        /// AcceptCertificate is final before this handler returns to the raiser.
        /// </summary>
        private void HandleCertificateValidationError(object sender, CertificateValidationErrorEventArgs ea)
        {
            ea.AcceptCertificate = CertificateValidationErrorForm.IsAcceptedCertificate(ea.Certificate);
            if (ea.AcceptCertificate)
            {
                return;
            }

            // Show confirmation dialog in UI Thread
            InvokeInUiThread(
                () =>
                {
                    ea.AcceptCertificate = CertificateValidationErrorForm.AcceptCertificate(ea.Certificate);
                });
        }

        private void HandleClientSessionInitialized(object sender, EventArgs e)
        {
            App.Instance.MainView.ShowView(null);
        }

        private void HandleAuthenticationRequired(object sender, AuthenticationRequiredEventArgs ea)
        {
            // Detached while the dialog runs, which blocks until it closes, so the event raised
            // again meanwhile does not open a second dialog. It is reattached afterwards.
            App.Instance.AuthenticationRequired -= HandleAuthenticationRequired;
            ShowApplianceAutentication(ea);
            App.Instance.AuthenticationRequired += HandleAuthenticationRequired;
        }

        public void HandleLoggedOut(object sender, EventArgs ea)
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Credentials are written into ea only on OK; on cancel, ea is left unchanged.
        /// </summary>
        public void ShowApplianceAutentication(AuthenticationRequiredEventArgs ea)
        {
            InvokeInUiThread(
                () =>
                {
                    using (var dlg = new ApplianceAuthenticationForm())
                    {
                        // A minimized owner has no useful position, so the dialog is centered on
                        // the screen.
                        if (WindowState == FormWindowState.Minimized)
                        {
                            dlg.StartPosition = FormStartPosition.CenterScreen;
                        }

                        if (dlg.ShowDialog(this) == DialogResult.OK)
                        {
                            ea.Username = dlg.Username;
                            ea.Password = dlg.Password;
                            ea.Realm = dlg.Realm;
                        }
                    }
                });
        }

        #endregion

        #region Common Command Bar

        /// <summary>
        /// Runs the action directly on the UI thread. Otherwise Control.Invoke marshals it and
        /// blocks the caller until it completes, so callers can read results set by the action.
        /// </summary>
        public void InvokeInUiThread(Action action)
        {
            if (Thread.CurrentThread.ManagedThreadId == _uiThreadId)
            {
                action.Invoke();
            }
            else
            {
                Invoke(action);
            }
        }

        #region RibbonControl and BarManager event handlers
        /// <summary>
        /// Only BarButtonItems with a Tag forward a click, and the Tag is unboxed as int. For
        /// example, Deliver in the spam group sends 10203. Sub-menus have no ItemClick handler and
        /// only open their links.
        /// </summary>
        private void barButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (e.Item is BarButtonItem)
            {
                var btn = (BarButtonItem)e.Item;
                if (btn.Tag != null)
                {
                    CommandBarController.Instance.OnCommandBarClick((int)btn.Tag);
                }
            }
        }
        #endregion

        #region Ribbon Methods

        public void RibbonPageSetVisible(bool visible)
        {
            ribbonPage.Visible = visible;
        }

        /// <summary>
        /// The module group (Tag 1) is left visible; only the four function groups are hidden.
        /// </summary>
        public void HideAllRibbonGroups()
        {
            ribbonPageGroupSpamQueue.Visible = false;
            ribbonPageGroupCissQueue.Visible = false;
            ribbonPageGroupMailDepot.Visible = false;
            ribbonPageGroupMailSealer.Visible = false;
        }

        /// <summary>
        /// Matches the group Tag (1 to 5 in the designer) and stops at the first match; an unknown
        /// id changes nothing.
        /// </summary>
        public void RibbonGroupSetVisible(int groupId, bool visible)
        {
            foreach (RibbonPageGroup grp in ribbonPage.Groups)
            {
                if (grp.Tag != null && (int)grp.Tag == groupId)
                {
                    grp.Visible = visible;
                    return;
                }
            }
        }

        /// <summary>
        /// Linear search of ribbon.Items for the Tag equal to the id's integer value; a value of
        /// 10206 would hit the spam Delete button. Items without a Tag, such as the drop-down
        /// Deliver and Save buttons, cannot be addressed, and an unmatched id is ignored.
        /// </summary>
        public void SetBarItemEnabled(CommandBarItemId commandId, bool enabled)
        {
            foreach (BarItem item in ribbon.Items)
            {
                if (item.Tag == null)
                {
                    continue;
                }

                if (item.Tag is int && (int)item.Tag == (int)commandId)
                {
                    item.Enabled = enabled;
                    return;
                }
            }
        }

        /// <summary>
        /// Maps the flag to Always or Never. Finish Audit starts as Never in the designer, so only
        /// this call can show it.
        /// </summary>
        public void SetBarItemVisible(CommandBarItemId commandId, bool visible)
        {
            foreach (BarItem item in ribbon.Items)
            {
                if (item.Tag == null)
                {
                    continue;
                }

                if (item.Tag is int && (int)item.Tag == (int)commandId)
                {
                    if (visible)
                    {
                        item.Visibility = BarItemVisibility.Always;
                    }
                    else
                    {
                        item.Visibility = BarItemVisibility.Never;
                    }
                    return;
                }
            }
        }
        #endregion

        /// <summary>
        /// Virtual, so a subclass can replace the captions; each caption comes from an I18n key,
        /// and items sharing a key such as Delete or View show the same text.
        /// </summary>
        protected virtual void ml_UpdateControls()
        {
            Text = I18n.GetText("SolterixUserGui");
            barButtonItemAddPassphrase.Caption = I18n.GetText("Add");
            barButtonItemAdvancedSearch.Caption = I18n.GetText("AdvancedSearch");
            barButtonItemCategoryVoting.Caption = I18n.GetText("CategoryVoting");
            barButtonItemCissSelectDeputy.Caption = I18n.GetText("SelectDeputy");
            barButtonItemDeleteCissMail.Caption = I18n.GetText("Delete");
            barButtonItemDeletePassphrase.Caption = I18n.GetText("Delete");
            barButtonItemDeleteSpamMail.Caption = I18n.GetText("Delete");
            barButtonItemDeliver.Caption = I18n.GetText("DeliverMessage");
            barButtonItemDeliverCissMail.Caption = I18n.GetText("Deliver");
            barButtonItemDeliverCissMailWhitelistAddress.Caption = I18n.GetText("DeliverAndWhitelistAddress");
            barButtonItemDeliverCissMailWhitelistDomain.Caption = I18n.GetText("DeliverAndWhitelistDomain");
            barButtonItemDeliverSpamMail.Caption = I18n.GetText("Deliver");
            barButtonItemDeliverSpamMailWhitelistAddress.Caption = I18n.GetText("DeliverAndWhitelistAddress");
            barButtonItemDeliverSpamMailWhitelistDomain.Caption = I18n.GetText("DeliverAndWhitelistDomain");
            barButtonItemEditPassphrase.Caption = I18n.GetText("Edit");
            barButtonItemFinishAudit.Caption = I18n.GetText("FinishAudit");
            barButtonItemForwardMail.Caption = I18n.GetText("ForwardTo...");
            barButtonItemHistory.Caption = I18n.GetText("History");
            barButtonItemLogout.Caption = I18n.GetText("Logoff");
            barButtonItemMailDepot.Caption = I18n.GetText("MailDepot");
            barButtonItemMailDepotDeliver.Caption = I18n.GetText("Deliver");
            barButtonItemMailSealer.Caption = I18n.GetText("MailSealer");
            barButtonItemOutgoingQueue.Caption = I18n.GetText("OutgoingQueue");
            barButtonItemSaveMail.Caption = I18n.GetText("Save");
            barButtonItemSaveMailSealerMail.Caption = I18n.GetText("SaveMailSealerMessage");
            barButtonItemSaveMessage.Caption = I18n.GetText("SaveMessage");
            barButtonItemSelectDeputies.Caption = I18n.GetText("SelectDeputies");
            barButtonItemSettings.Caption = I18n.GetText("Settings");
            barButtonItemShowCissMail.Caption = I18n.GetText("View");
            barButtonItemShowMailDepotMail.Caption = I18n.GetText("View");
            barButtonItemShowSpamMail.Caption = I18n.GetText("View");
            barButtonItemSpamQueue.Caption = I18n.GetText("Spamfinder");
            barButtonItemSpamSelectDeputy.Caption = I18n.GetText("Select deputy");
            barButtonItemStartAudit.Caption = I18n.GetText("StartAudit");
            barSubItemDeliverCissMail.Caption = I18n.GetText("Deliver");
            barSubItemDeliverSpamMail.Caption = I18n.GetText("Deliver");
            barSubItemMailDepotDeliver.Caption = I18n.GetText("Deliver");
            barSubItemSaveMail.Caption = I18n.GetText("Save");
            ribbon.ApplicationCaption = I18n.GetText("ApplicationCaption");
            ribbonPage.Text = I18n.GetText("SOLTERIX");
            ribbonPageGroupCissQueue.Text = I18n.GetText("CissQueue");
            ribbonPageGroupMailDepot.Text = I18n.GetText("MailDepot");
            ribbonPageGroupMailSealer.Text = I18n.GetText("MailSealer");
            ribbonPageGroupSpamQueue.Text = I18n.GetText("SpamMails");
            ribbonPageModuleGroup.Text = I18n.GetText("SOLTERIX");
        }
        #endregion
    }
}
