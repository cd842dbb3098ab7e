using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Serilog;
using Solterix.Appliance.Api;

namespace SolterixGuiViews
{
    /// <summary>The client application: its host window, main view and appliance session.</summary>
    public class App
    {
        public static App Instance { get; } = new App();

        /// <summary>Fetched at each use, so that it follows Log.Logger once the program has set it.</summary>
        private static ILogger Logger
        {
            get { return Log.ForContext<App>(); }
        }

        public event EventHandler ClientSessionInitialized;

        public event EventHandler<AuthenticationRequiredEventArgs> AuthenticationRequired;

        public event EventHandler LoggedOut;

        public Form HostWindow { get; set; }

        public MainView MainView { get; } = new MainView();

        public ApplianceClient Client { get; private set; }

        /// <summary>The signed-in user; null without a session.</summary>
        public string Username { get; private set; }

        /// <summary>
        /// Signs in at the appliance of the ApplianceUrl setting with the credentials that the
        /// AuthenticationRequired handler fills in, asking again after each refusal. False when the
        /// handler leaves them empty (cancelled) or the appliance can't be reached.
        /// </summary>
        public bool PrepareApplianceConnection()
        {
            Client = new ApplianceClient(Settings.GetValue("ApplianceUrl", "https://127.0.0.1:8443/"));
            while (true)
            {
                AuthenticationRequiredEventArgs ea = new AuthenticationRequiredEventArgs();
                AuthenticationRequired?.Invoke(this, ea);
                if (ea.Username == null)
                {
                    Logger.Information("Sign-in cancelled");
                    return false;
                }

                Task<bool> signIn = Client.SignInAsync(ea.Username, ea.Password, ea.Realm);
                try
                {
                    WaitPumpingMessages(signIn);
                }
                catch (Exception ex)
                {
                    Logger.Error(ex, "Appliance {Url} can't be reached", Client.ApplianceUrl);
                    MessageBox.Show(HostWindow, ex.GetBaseException().Message, "Mailguard User GUI", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                if (signIn.Result)
                {
                    Username = ea.Username;
                    Logger.Information("Signed in as {User} at {Url}", Username, Client.ApplianceUrl);
                    ClientSessionInitialized?.Invoke(this, EventArgs.Empty);
                    return true;
                }
                Logger.Warning("Sign-in refused for {User}", ea.Username);
            }
        }

        /// <summary>Ends the appliance session and raises LoggedOut.</summary>
        public void Logout()
        {
            WaitPumpingMessages(Client.LogoutAsync());
            Logger.Information("{User} logged out", Username);
            Username = null;
            MainView.ShowView(null);
            LoggedOut?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Waits for the request while the calling (UI) thread keeps pumping messages, so that a
        /// certificate prompt that the request raises through Invoke can be shown.
        /// </summary>
        private static void WaitPumpingMessages(Task task)
        {
            while (!task.IsCompleted)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            task.GetAwaiter().GetResult();
        }
    }
}
