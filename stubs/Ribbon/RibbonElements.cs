// Stand-in for the RibbonWinForms library, which no registry serves; it implements only what SSD_Main uses.
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms
{
    public enum RibbonWindowMode { InsideWindow, NonClientAreaGlass, NonClientAreaCustomDrawn }
    public enum RibbonOrbStyle { Office_2007, Office_2010, Office_2013 }
    public enum RibbonTheme { Normal, Blue }
    public enum RibbonArrowDirection { Up, Down, Right, Left }
    public enum RibbonButtonStyle { Normal, DropDown, SplitDropDown, DropDownListItem }
    public enum RibbonElementSizeMode { None, Overflow, DropDown, Compact, Medium, Large }

    // Common base of tabs, panels and items: a change of a shown property redraws the owning ribbon.
    public abstract class RibbonElement
    {
        private string text;
        private bool visible = true;

        internal RibbonElement Parent;
        internal Ribbon Owner;

        public event EventHandler Click;

        public string Name { get; set; }
        public string Text { get { return text; } set { Set(ref text, value); } }
        public bool Visible { get { return visible; } set { Set(ref visible, value); } }

        public void PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }

        internal Ribbon GetRibbon()
        {
            return Owner ?? Parent?.GetRibbon();
        }

        protected void Set<T>(ref T field, T value)
        {
            field = value;
            GetRibbon()?.UpdateView();
        }
    }

    // A list that ties its elements to their parent (or ribbon) and redraws on change.
    public class RibbonCollection<T> : Collection<T> where T : RibbonElement
    {
        private readonly RibbonElement parent;
        private readonly Ribbon owner;

        internal RibbonCollection(RibbonElement parent, Ribbon owner)
        {
            this.parent = parent;
            this.owner = owner;
        }

        protected override void InsertItem(int index, T item)
        {
            item.Parent = parent;
            item.Owner = owner;
            base.InsertItem(index, item);
            Refresh();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Parent = null;
            this[index].Owner = null;
            base.RemoveItem(index);
            Refresh();
        }

        protected override void ClearItems()
        {
            while (Count > 0)
                RemoveItem(Count - 1);
        }

        private void Refresh()
        {
            (owner ?? parent?.GetRibbon())?.UpdateView();
        }
    }

    public class RibbonTab : RibbonElement
    {
        public RibbonTab()
        {
            Panels = new RibbonCollection<RibbonPanel>(this, null);
        }

        public RibbonCollection<RibbonPanel> Panels { get; }
        public string Value { get; set; }
    }

    public class RibbonPanel : RibbonElement
    {
        public RibbonPanel()
        {
            Items = new RibbonCollection<RibbonItem>(this, null);
        }

        public RibbonCollection<RibbonItem> Items { get; }
        public bool ButtonMoreEnabled { get; set; } = true;
        public bool ButtonMoreVisible { get; set; } = true;
    }

    public abstract class RibbonItem : RibbonElement
    {
        private bool enabled = true;
        private bool isChecked;
        private Image image;

        public bool Enabled { get { return enabled; } set { Set(ref enabled, value); } }
        public bool Checked { get { return isChecked; } set { Set(ref isChecked, value); } }
        public Image Image { get { return image; } set { Set(ref image, value); } }
    }

    public class RibbonButton : RibbonItem
    {
        private Image smallImage;
        private Image largeImage;

        public RibbonButton()
        {
            DropDownItems = new RibbonCollection<RibbonItem>(this, null);
        }

        public RibbonCollection<RibbonItem> DropDownItems { get; }
        public Image SmallImage { get { return smallImage; } set { Set(ref smallImage, value); } }
        public Image LargeImage { get { return largeImage; } set { Set(ref largeImage, value); } }
        /// <summary>
        /// Style, DropDownArrowDirection and the two size modes are only stored, and the stub draws
        /// every button alike. The library uses them for the button's kind and size.
        /// </summary>
        public RibbonButtonStyle Style { get; set; }
        public RibbonArrowDirection DropDownArrowDirection { get; set; } = RibbonArrowDirection.Down;
        public RibbonElementSizeMode MinSizeMode { get; set; }
        public RibbonElementSizeMode MaxSizeMode { get; set; }
    }

    public class RibbonOrbMenuItem : RibbonButton { }

    public class RibbonOrbRecentItem : RibbonButton { }

    public class RibbonOrbOptionButton : RibbonButton { }

    // The contents of the orb's drop-down; the looks are kept but not used.
    public class RibbonOrbDropDown
    {
        internal RibbonOrbDropDown(Ribbon owner)
        {
            MenuItems = new RibbonCollection<RibbonItem>(null, owner);
            OptionItems = new RibbonCollection<RibbonItem>(null, owner);
        }

        public RibbonCollection<RibbonItem> MenuItems { get; }
        public RibbonCollection<RibbonItem> OptionItems { get; }
        public int BorderRoundness { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public string Name { get; set; }
        public int TabIndex { get; set; }
    }

    /// <summary>
    /// These flags are only stored and no toolbar is ever shown, unlike the library, which draws a
    /// quick access toolbar.
    /// </summary>
    public class RibbonQuickAccessToolbar
    {
        public bool DropDownButtonVisible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
    }
}
