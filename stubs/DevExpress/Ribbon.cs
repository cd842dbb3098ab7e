// Stand-in for DevExpress.XtraBars.Ribbon (not served): only the members the client calls, on plain
// Windows Forms. The ribbon docks at the top and shows its first visible page: the page's caption,
// then each visible group with a button for each visible item link.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonControlStyle
    {
        Office2010
    }

    public enum ShowPageHeadersMode
    {
        Show
    }

    public enum RibbonQuickAccessToolbarLocation
    {
        Hidden
    }

    [System.Flags]
    public enum RibbonItemStyles
    {
        Large = 1,
        SmallWithText = 2
    }

    public enum RibbonPageGroupState
    {
        Expanded
    }

    public class RibbonQuickAccessToolbar
    {
        public bool ShowCustomizeItem { get; set; }
    }

    public class RibbonPage : Component
    {
        private bool visible = true;
        private string text = "";
        internal RibbonControl Ribbon;

        public RibbonPage()
        {
            Groups = new OwnedCollection<RibbonPageGroup>(group => group.Page = this);
        }

        public OwnedCollection<RibbonPageGroup> Groups { get; }

        public string Name { get; set; }

        public string Text
        {
            get { return text; }
            set { text = value; Ribbon?.LayoutRibbon(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Ribbon?.LayoutRibbon(); }
        }
    }

    public class RibbonPageGroupItemLinkCollection : List<BarItem>
    {
        /// <summary>beginGroup (a separator before the link) is not drawn by this stand-in.</summary>
        public void Add(BarItem item, bool beginGroup)
        {
            Add(item);
        }
    }

    public class RibbonPageGroup : Component
    {
        private bool visible = true;
        private string text = "";
        internal RibbonPage Page;

        public RibbonPageGroupItemLinkCollection ItemLinks { get; } = new RibbonPageGroupItemLinkCollection();

        public string Name { get; set; }

        public object Tag { get; set; }

        public bool ShowCaptionButton { get; set; }

        public RibbonPageGroupState State { get; set; }

        public string Text
        {
            get { return text; }
            set { text = value; Page?.Ribbon?.LayoutRibbon(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Page?.Ribbon?.LayoutRibbon(); }
        }
    }

    public class RibbonControl : Control, ISupportInitialize
    {
        private bool initializing;
        private readonly Label pageCaption = new Label { Dock = DockStyle.Top, Height = 22, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold) };
        private readonly FlowLayoutPanel groups = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };

        public RibbonControl()
        {
            Dock = DockStyle.Top;
            Height = 120;
            Controls.Add(groups);
            Controls.Add(pageCaption);
            Items = new OwnedCollection<BarItem>(item => item.Ribbon = this);
            Pages = new OwnedCollection<RibbonPage>(page => page.Ribbon = this);
        }

        public List<BarManagerCategory> Categories { get; } = new List<BarManagerCategory>();

        public BarItem ExpandCollapseItem { get; } = new BarItem();

        public BarItem SearchEditItem { get; } = new BarItem();

        public OwnedCollection<BarItem> Items { get; }

        public OwnedCollection<RibbonPage> Pages { get; }

        public int MaxItemId { get; set; }

        public RibbonControlStyle RibbonStyle { get; set; }

        public DefaultBoolean ShowApplicationButton { get; set; }

        public DefaultBoolean ShowExpandCollapseButton { get; set; }

        public ShowPageHeadersMode ShowPageHeadersMode { get; set; }

        public bool ShowToolbarCustomizeItem { get; set; }

        public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();

        public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }

        public string ApplicationCaption { get; set; }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            LayoutRibbon();
        }

        /// <summary>Builds the shown page's groups and buttons anew.</summary>
        internal void LayoutRibbon()
        {
            if (initializing)
                return;
            SuspendLayout();
            foreach (Control old in groups.Controls.Cast<Control>().ToList())
                old.Dispose();
            // Only the first visible page is built, and no page headers are drawn to switch
            // between pages, unlike the DevExpress ribbon, which shows a header for each visible
            // page and lets the user pick one. RibbonStyle, ShowPageHeadersMode and the other
            // display settings are kept but not read here.
            RibbonPage page = Pages.FirstOrDefault(p => p.Visible);
            pageCaption.Text = page?.Text ?? "";
            foreach (RibbonPageGroup group in page?.Groups.Where(g => g.Visible) ?? Enumerable.Empty<RibbonPageGroup>())
            {
                FlowLayoutPanel buttons = new FlowLayoutPanel { Location = new Point(3, 18), AutoSize = true, WrapContents = false };
                foreach (BarItem item in group.ItemLinks.Where(i => i.Visibility != BarItemVisibility.Never))
                    buttons.Controls.Add(CreateButton(item));
                GroupBox box = new GroupBox { Text = group.Text, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Tag = group };
                box.Controls.Add(buttons);
                groups.Controls.Add(box);
            }
            ResumeLayout();
        }

        private static Button CreateButton(BarItem item)
        {
            Button button = new Button
            {
                Text = item.Caption,
                Image = item.ImageOptions.LargeImage ?? item.ImageOptions.Image,
                TextImageRelation = TextImageRelation.ImageAboveText,
                AutoSize = true,
                Enabled = item.Enabled,
                Tag = item
            };
            if (item is BarSubItem subItem)
            {
                ContextMenuStrip menu = new ContextMenuStrip();
                foreach (LinkPersistInfo link in subItem.LinksPersistInfo.Where(l => l.Item.Visibility != BarItemVisibility.Never))
                    menu.Items.Add(link.Item.Caption, link.Item.ImageOptions.Image, (s, e) => link.Item.PerformClick()).Enabled = link.Item.Enabled;
                button.Click += (s, e) => menu.Show(button, 0, button.Height);
                button.Disposed += (s, e) => menu.Dispose();
            }
            else
            {
                button.Click += (s, e) => item.PerformClick();
            }
            return button;
        }
    }
}
