// Stand-in for DevExpress.XtraBars (not served): only the members the client calls, on plain
// Windows Forms. Bar items are shown by the RibbonControl stand-in.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility
    {
        Always,
        Never
    }

    public enum BarButtonStyle
    {
        DropDown
    }

    /// <summary>A collection that tells its owner of each item added.</summary>
    public class OwnedCollection<T> : Collection<T>
    {
        private readonly Action<T> added;

        internal OwnedCollection(Action<T> added)
        {
            this.added = added;
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            added(item);
        }

        public void AddRange(IEnumerable<T> items)
        {
            foreach (T item in items)
                Add(item);
        }
    }

    /// <summary>A category of bar items; the resource text is "Name, guid".</summary>
    [TypeConverter(typeof(BarManagerCategoryConverter))]
    public class BarManagerCategory
    {
        public BarManagerCategory(string name, Guid guid)
        {
            Name = name;
            Guid = guid;
        }

        public string Name { get; }

        public Guid Guid { get; }
    }

    public class BarManagerCategoryConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) => sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string[] parts = ((string)value).Split(',');
            return new BarManagerCategory(parts[0].Trim(), new Guid(parts[1].Trim()));
        }
    }

    public class BarItemImageOptions
    {
        public Image Image { get; set; }

        public Image LargeImage { get; set; }
    }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItem : Component
    {
        private string caption = "";
        private bool enabled = true;
        private BarItemVisibility visibility = BarItemVisibility.Always;

        /// <summary>The ribbon that shows this item; it lays itself out again when the item changes.</summary>
        internal RibbonControl Ribbon;

        public event ItemClickEventHandler ItemClick;

        public int Id { get; set; }

        public string Name { get; set; }

        public object Tag { get; set; }

        public Guid CategoryGuid { get; set; }

        public RibbonItemStyles RibbonStyle { get; set; }

        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();

        public string Caption
        {
            get { return caption; }
            set { caption = value; Ribbon?.LayoutRibbon(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Ribbon?.LayoutRibbon(); }
        }

        public BarItemVisibility Visibility
        {
            get { return visibility; }
            set { visibility = value; Ribbon?.LayoutRibbon(); }
        }

        public Image LargeGlyph
        {
            get { return ImageOptions.LargeImage; }
            set { ImageOptions.LargeImage = value; Ribbon?.LayoutRibbon(); }
        }

        /// <summary>Raises ItemClick as a click on the item's button does.</summary>
        public void PerformClick()
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(this));
        }
    }

    public class BarButtonItem : BarItem
    {
        public BarButtonStyle ButtonStyle { get; set; }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }
    }

    /// <summary>An item shown as a drop-down of its links.</summary>
    public class BarSubItem : BarItem
    {
        public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();
    }

    public class BarManager : Component, ISupportInitialize
    {
        public BarManager(IContainer container)
        {
            container.Add(this);
        }

        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();

        /// <summary>
        /// In this stub Form is only stored; DevExpress attaches the manager's bars to the form
        /// that is set.
        /// </summary>
        public Control Form { get; set; }

        /// <summary>
        /// BeginInit and EndInit do nothing in this stub, whereas in DevExpress they bracket the
        /// manager's initialization and EndInit applies it.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class BarDockControl : Control
    {
        public BarManager Manager { get; set; }
    }
}
