using System.Drawing;
using System.Windows.Forms;

namespace SolterixGuiViews
{
    /// <summary>The host window's content: one view at a time, filling it.</summary>
    public class MainView : UserControl
    {
        private Control _view;

        public MainView()
        {
            Dock = DockStyle.Fill;
        }

        /// <summary>Shows the view, closing the one shown before; null shows the start view.</summary>
        public void ShowView(Control newView)
        {
            OnClose();
            _view = newView ?? CreateStartView();
            _view.Dock = DockStyle.Fill;
            Controls.Add(_view);
        }

        /// <summary>Closes the view shown.</summary>
        public void OnClose()
        {
            if (_view == null)
            {
                return;
            }
            Controls.Remove(_view);
            _view.Dispose();
            _view = null;
        }

        private static Control CreateStartView()
        {
            App app = App.Instance;
            string text = app.Username == null ? "Not signed in" : string.Format("Signed in as {0} at {1}", app.Username, app.Client.ApplianceUrl);
            return new Label { Text = text, TextAlign = ContentAlignment.MiddleCenter, Font = new Font(SystemFonts.DefaultFont.FontFamily, 12f) };
        }
    }
}
