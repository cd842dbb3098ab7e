// Stand-in for DevExpress.XtraEditors, DevExpress.Utils and DevExpress.Skins (not served): only the
// members the client calls, on plain Windows Forms.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        False
    }
}

namespace DevExpress.Skins
{
    public static class SkinManager
    {
        /// <summary>Skins are not drawn by this stand-in: forms keep the system look.</summary>
        public static void EnableFormSkins()
        {
        }
    }
}

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
