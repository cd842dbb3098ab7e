/*
 * Two modal dialogs for reaching the appliance, built on one layout helper.
 * ApplianceAuthenticationForm collects user name, password and realm and exposes them through
 * read-only properties for the caller to read once ShowDialog returns.
 * CertificateValidationErrorForm is created only inside the static AcceptCertificate: it shows the
 * certificate's subject, issuer and thumbprint and, when the user accepts, adds the thumbprint to
 * a process-wide set that IsAcceptedCertificate checks. DialogLayout.Create must run first,
 * because it sets up the form and returns the table that each AddRow call fills below the earlier
 * rows.
 */
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace SolterixGuiViews
{
    /// <summary>Asks the user name, password and realm for the appliance.</summary>
    public class ApplianceAuthenticationForm : Form
    {
        private readonly TextBox _username = new TextBox { Width = 220 };
        private readonly TextBox _password = new TextBox { Width = 220, UseSystemPasswordChar = true };
        private readonly TextBox _realm = new TextBox { Width = 220 };

        /// <summary>
        /// Rows go in the order added, so the text boxes are user name, password, realm in both
        /// layout and tab order; the session tests find them in that order.
        /// </summary>
        public ApplianceAuthenticationForm()
        {
            TableLayoutPanel table = DialogLayout.Create(this, "Appliance sign-in", "OK", DialogResult.OK);
            DialogLayout.AddRow(table, "User name", _username);
            DialogLayout.AddRow(table, "Password", _password);
            DialogLayout.AddRow(table, "Realm", _realm);
            // The buttons come first in the tab order; the dialog opens in the user name instead.
            ActiveControl = _username;
        }

        public string Username
        {
            get { return _username.Text; }
        }

        public string Password
        {
            get { return _password.Text; }
        }

        public string Realm
        {
            get { return _realm.Text; }
        }
    }

    /// <summary>
    /// Asks whether to take an untrusted appliance certificate. What was accepted is taken without
    /// asking for the rest of the run.
    /// </summary>
    public class CertificateValidationErrorForm : Form
    {
        /// <summary>
        /// Static, so one set serves every form and thread for the whole run; nothing removes
        /// entries, so an accepted thumbprint stays accepted until the process ends.
        /// </summary>
        private static readonly HashSet<string> acceptedThumbprints = new HashSet<string>();

        /// <summary>
        /// Private, so the dialog is reached only through AcceptCertificate, which records the
        /// answer.
        /// </summary>
        private CertificateValidationErrorForm(X509Certificate2 certificate)
        {
            TableLayoutPanel table = DialogLayout.Create(this, "Untrusted certificate", "Accept", DialogResult.Yes);
            // A null field makes the caption span both columns as a message line.
            DialogLayout.AddRow(table, "The appliance's certificate is not trusted.", null);
            DialogLayout.AddRow(table, "Subject", new Label { Text = certificate.Subject, AutoSize = true });
            DialogLayout.AddRow(table, "Issuer", new Label { Text = certificate.Issuer, AutoSize = true });
            DialogLayout.AddRow(table, "Thumbprint", new Label { Text = certificate.Thumbprint, AutoSize = true });
        }

        public static bool IsAcceptedCertificate(X509Certificate2 certificate)
        {
            lock (acceptedThumbprints)
            {
                return acceptedThumbprints.Contains(certificate.Thumbprint);
            }
        }

        /// <summary>Shows the certificate and asks; true when the user accepts it.</summary>
        public static bool AcceptCertificate(X509Certificate2 certificate)
        {
            using (CertificateValidationErrorForm form = new CertificateValidationErrorForm(certificate))
            {
                // Cancel, Escape and closing the window all end with a result other than Yes, so
                // false comes back and nothing is recorded.
                if (form.ShowDialog() != DialogResult.Yes)
                {
                    return false;
                }
            }
            // The lock is taken only after the dialog has closed, so IsAcceptedCertificate on
            // another thread is not blocked while the user decides.
            lock (acceptedThumbprints)
            {
                acceptedThumbprints.Add(certificate.Thumbprint);
            }
            return true;
        }
    }

    /// <summary>The layout both dialogs share: rows of label and field, then the two buttons.</summary>
    internal static class DialogLayout
    {
        public static TableLayoutPanel Create(Form form, string title, string acceptText, DialogResult acceptResult)
        {
            form.Text = title;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.MaximizeBox = form.MinimizeBox = false;
            form.StartPosition = FormStartPosition.CenterParent;
            form.AutoSize = true;
            form.AutoSizeMode = AutoSizeMode.GrowAndShrink;

            TableLayoutPanel table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Padding = new Padding(10) };
            Button accept = new Button { Text = acceptText, DialogResult = acceptResult };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            FlowLayoutPanel buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Dock = DockStyle.Fill };
            // In a right-to-left flow the first control added sits rightmost, so Cancel ends up
            // right of the accept button.
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(accept);
            // Row 100 keeps the buttons below the rows AddRow numbers upward from RowCount, as
            // long as fewer than 100 rows are added.
            table.Controls.Add(buttons, 0, 100);
            table.SetColumnSpan(buttons, 2);
            form.Controls.Add(table);
            // Enter clicks accept and Escape clicks cancel, and the DialogResult set on each
            // button closes the modal form with that result.
            form.AcceptButton = accept;
            form.CancelButton = cancel;
            return table;
        }

        public static void AddRow(TableLayoutPanel table, string caption, Control field)
        {
            // The post-increment yields the old count as this row's index: the first call fills
            // row 0, the next row 1.
            int row = table.RowCount++;
            Label label = new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left };
            table.Controls.Add(label, 0, row);
            if (field == null)
                table.SetColumnSpan(label, 2);
            else
                table.Controls.Add(field, 1, row);
        }
    }
}
