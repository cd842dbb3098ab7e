using System.Drawing;
using System.Windows.Forms;

namespace SolterixGuiViews
{
    /// <summary>The host window's content: one view at a time, filling it.</summary>
    public class MainView : UserControl
    {
        private Control view;

        public MainView()
        {
            Dock = DockStyle.Fill;
        }

        public Control CurrentView => view;

        /// <summary>Shows the view, closing the one shown before; null shows the start view.</summary>
        public void ShowView(Control newView)
        {
            OnClose();
            view = newView ?? CreateStartView();
            view.Dock = DockStyle.Fill;
            Controls.Add(view);
        }

        /// <summary>Closes the view shown.</summary>
        public void OnClose()
        {
            if (view == null)
            {
                return;
            }
            Controls.Remove(view);
            view.Dispose();
            view = null;
        }

        private static Control CreateStartView()
        {
            App app = App.Instance;
            string text = app.Username == null ? "Not signed in" : string.Format("Signed in as {0} at {1}", app.Username, app.Client.ApplianceUrl);
            return new Label { Text = text, TextAlign = ContentAlignment.MiddleCenter, Font = new Font(SystemFonts.DefaultFont.FontFamily, 12f) };
        }
    }
}
