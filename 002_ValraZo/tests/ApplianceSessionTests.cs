using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using Solterix.Appliance.Api;
using SolterixGuiViews;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

namespace ValraZo.Tests
{
    /// <summary>Runs the tests of a class in the order of their names.</summary>
    public class ByNameOrderer : ITestCaseOrderer
    {
        /// <summary>
        /// The Step1, Step2, Step3 prefixes make this name sort the order in which the tests must
        /// run.
        /// </summary>
        public IEnumerable<TTestCase> OrderTestCases<TTestCase>(IEnumerable<TTestCase> testCases) where TTestCase : ITestCase
            => testCases.OrderBy(t => t.TestMethod.Method.Name);
    }

    /// <summary>
    /// Against the stand-in appliance. The main form subscribes to App's events for the rest of the
    /// process, so it comes last.
    /// </summary>
    [TestCaseOrderer("ValraZo.Tests.ByNameOrderer", "ValraZo.Tests")]
    public class ApplianceSessionTests : IClassFixture<ApplianceFixture>
    {
        private const string ApplianceUrl = "https://127.0.0.1:18443/";

        [Fact]
        public void Step1_RefusedCertificate_FailsTheConnection()
        {
            // The handler is removed in finally so that later tests do not inherit the refusal.
            EventHandler<CertificateValidationErrorEventArgs> refuse = (s, ea) => ea.AcceptCertificate = false;
            HttpMessageHandlerFactory.CertificateValidationError += refuse;
            try
            {
                ApplianceClient client = new ApplianceClient(ApplianceUrl);
                // GetAwaiter().GetResult() rethrows the HttpRequestException itself, where .Result
                // would wrap it in an AggregateException and fail Assert.Throws.
                Assert.Throws<HttpRequestException>(() => client.SignInAsync("alice", "secret", "corp").GetAwaiter().GetResult());
            }
            finally
            {
                HttpMessageHandlerFactory.CertificateValidationError -= refuse;
            }
        }

        [Fact]
        public void Step2_CancelledSignIn_ReturnsFalse()
        {
            int asked = 0;
            // The handler only counts calls and fills in no credentials, which the app treats as a
            // cancelled sign-in.
            EventHandler<AuthenticationRequiredEventArgs> cancel = (s, ea) => asked++;
            App.Instance.AuthenticationRequired += cancel;
            try
            {
                Assert.False(App.Instance.PrepareApplianceConnection());
                Assert.Equal(1, asked);
            }
            finally
            {
                App.Instance.AuthenticationRequired -= cancel;
            }
        }

        /// <summary>
        /// Depth-first and pre-order: each control comes before its children, in Controls order.
        /// </summary>
        private static IEnumerable<Control> Descendants(Control control) => control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));

        private static T OpenForm<T>() where T : Form => Application.OpenForms.OfType<T>().FirstOrDefault();

        private static bool AnswerSignIn(string password)
        {
            // False while the dialog is not yet open, so Run tries this step again on the next
            // tick.
            ApplianceAuthenticationForm dialog = OpenForm<ApplianceAuthenticationForm>();
            if (dialog == null)
                return false;
            TextBox[] fields = Descendants(dialog).OfType<TextBox>().ToArray();
            Assert.Same(fields[0], dialog.ActiveControl);
            fields[0].Text = "alice";
            fields[1].Text = password;
            fields[2].Text = "corp";
            // Setting DialogResult on a modal form closes it, and ShowDialog returns that value to
            // the app.
            dialog.DialogResult = DialogResult.OK;
            return true;
        }

        private static void Click(RibbonControl ribbon, CommandBarItemId id)
        {
            // Matches the stub ribbon's button whose Tag is a BarItem whose own Tag is the command
            // id; Single throws when no button or several match.
            Descendants(ribbon).OfType<Button>().Single(b => (b.Tag as BarItem)?.Tag as int? == (int)id).PerformClick();
        }

        private static int[] VisibleGroups(RibbonControl ribbon) => ribbon.Pages[0].Groups.Where(g => g.Visible).Select(g => (int)g.Tag).ToArray();

        /// <summary>Shows the form and plays the steps from a timer, each until it returns true.</summary>
        private static void Run(Form form, params Func<bool>[] steps)
        {
            // Steps run one at a time, and a step that returns false is called again on the next
            // tick.
            Queue<Func<bool>> queue = new Queue<Func<bool>>(steps);
            ExceptionDispatchInfo failure = null;
            // A single 60-second deadline covers all the steps together, not each step.
            DateTime deadline = DateTime.Now.AddSeconds(60);
            bool busy = false;
            // A WinForms timer ticks on the UI thread, so steps can touch controls; the busy flag
            // stops a tick raised while a step is still running, as under a nested message loop,
            // from starting another step.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                if (busy)
                    return;
                busy = true;
                try
                {
                    if (queue.Count > 0 && queue.Peek()())
                        queue.Dequeue();
                    else if (DateTime.Now > deadline)
                        throw new TimeoutException("Step " + (steps.Length - queue.Count + 1) + " did not complete.");
                }
                catch (Exception ex)
                {
                    // Capture keeps the original stack trace for the rethrow after the message
                    // loop ends.
                    failure = ExceptionDispatchInfo.Capture(ex);
                }
                if (queue.Count == 0 || failure != null)
                {
                    timer.Stop();
                    // Closing the newest forms first shuts open dialogs before the main form, and
                    // closing the main form ends Application.Run.
                    foreach (Form open in Application.OpenForms.Cast<Form>().Reverse().ToList())
                        open.Close();
                }
                busy = false;
            };
            timer.Start();
            Application.Run(form);
            // Rethrows any step failure on the test thread, after the form has closed.
            failure?.Throw();
        }

        [Fact]
        public void Step3_MainForm_SignsInAfterWrongPassword_SwitchesRibbonGroups_LogsOut_AndFlushesLogs()
        {
            // These are the app's own folders: the dated log file is deleted so only this run's
            // lines are checked, and the 32x32 glyph written to resources is the one the Logout
            // item is expected to show.
            string workingDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Mailguard\User GUI");
            string brandDir = workingDir + @"\resources";
            string logFile = Path.Combine(workingDir, "mailguard-addin" + DateTime.Now.ToString("yyyyMMdd") + ".log");
            Directory.CreateDirectory(brandDir);
            File.Delete(logFile);
            MemoryStream glyph = new MemoryStream();
            new Bitmap(32, 32).Save(glyph, ImageFormat.Png);
            File.WriteAllBytes(Path.Combine(brandDir, "logout_32x32.png"), glyph.ToArray());

            // The port is bound before the form exists, so a datagram sent during the run waits in
            // the socket until Receive.
            using (UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 17071)))
            {
                MainForm form = new MainForm();
                RibbonControl ribbon = form.Controls.OfType<RibbonControl>().Single();
                bool loggedOut = false;
                App.Instance.LoggedOut += (s, e) => loggedOut = true;
                try
                {
                    // Step one waits until the ribbon page is hidden, only group 1 shows and the
                    // sign-in dialog is open.
                    Run(form,
                        () => !ribbon.Pages[0].Visible && VisibleGroups(ribbon).SequenceEqual(new[] { 1 }) && AnswerSignIn("wrong"),
                        () => OpenForm<CertificateValidationErrorForm>() is Form prompt && (prompt.DialogResult = DialogResult.Yes) == DialogResult.Yes,
                        () => AnswerSignIn("secret"),
                        () => ribbon.Pages[0].Visible,
                        () =>
                        {
                            Assert.Equal("Mailguard User GUI", form.Text);
                            Assert.Equal("Log off", ribbon.Items.Single(i => i.Tag as int? == 10007).Caption);
                            Assert.Equal(32, ribbon.Items.Single(i => i.Tag as int? == 10007).ImageOptions.LargeImage.Width);
                            Assert.Contains("Signed in as alice", App.Instance.MainView.Controls.Cast<Control>().Single().Text);
                            // Accepted once, the certificate is taken without asking on a new connection.
                            Assert.True(new ApplianceClient(ApplianceUrl).SignInAsync("alice", "secret", "corp").Result);

                            Click(ribbon, CommandBarItemId.SpamQueue);
                            // SpamQueue is 10002, and 10002 - 10000 shows group 2; group 1 stays
                            // visible alongside it.
                            Assert.Equal(new[] { 1, 2 }, VisibleGroups(ribbon));
                            Click(ribbon, CommandBarItemId.MailSealer);
                            Assert.Equal(new[] { 1, 5 }, VisibleGroups(ribbon));
                            Click(ribbon, CommandBarItemId.OutgoingQueue);
                            Assert.Equal(new[] { 1 }, VisibleGroups(ribbon));
                            ((ICommandBar)form).SetBarItemEnabled(CommandBarItemId.Settings, false);
                            Assert.False(ribbon.Items.Single(i => i.Tag as int? == 10006).Enabled);

                            Click(ribbon, CommandBarItemId.Logout);
                            Assert.True(loggedOut);
                            Assert.Null(App.Instance.Username);
                            return true;
                        });
                }
                finally
                {
                    // The glyph is deleted even when a step fails.
                    File.Delete(Path.Combine(brandDir, "logout_32x32.png"));
                }

                // Once Run has closed the forms, the main view holds no view.
                Assert.Empty(App.Instance.MainView.Controls);
                string log = File.ReadAllText(logFile);
                Assert.Contains("[WRN] Sign-in refused for alice", log);
                Assert.Contains("alice logged out", log);
                // Receive then waits at most 5 seconds and throws a SocketException if no datagram
                // arrives.
                udp.Client.ReceiveTimeout = 5000;
                IPEndPoint sender = new IPEndPoint(IPAddress.Any, 0);
                string datagram = Encoding.UTF8.GetString(udp.Receive(ref sender));
                Assert.StartsWith("<log4j:event", datagram);
                Assert.Contains("Mailguard User GUI - Version", datagram);
            }
        }
    }
}
