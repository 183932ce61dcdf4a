// Stand-in for the RibbonWinForms library, which no registry serves; it implements only what SSD_Main uses.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms
{
    // A header row with the orb and the visible tabs, below it the selected tab's visible panels.
    public class Ribbon : Control
    {
        private const int CaptionHeight = 24;

        private readonly ContextMenuStrip orbMenu = new ContextMenuStrip();
        private RibbonWindowMode borderMode;
        private string orbText;
        private RibbonTab selectedTab;
        private volatile bool refreshPending;

        public Ribbon()
        {
            Tabs = new RibbonCollection<RibbonTab>(null, this);
            OrbDropDown = new RibbonOrbDropDown(this);
            QuickAccessToolbar = new RibbonQuickAccessToolbar();
        }

        public RibbonCollection<RibbonTab> Tabs { get; }
        public RibbonOrbDropDown OrbDropDown { get; }
        public RibbonQuickAccessToolbar QuickAccessToolbar { get; }
        /// <summary>
        /// These five properties are only stored in this stub and Rebuild never reads them, so they
        /// change nothing on screen. The library's ribbon uses them when it draws.
        /// </summary>
        public RibbonOrbStyle OrbStyle { get; set; }
        public RibbonTheme ThemeColor { get; set; }
        public Font RibbonTabFont { get; set; }
        public int TabSpacing { get; set; }
        public int PanelCaptionHeight { get; set; }
        public bool Minimized { get; set; }

        // With a custom drawn caption the top strip belongs to the window title, so it is left free.
        public RibbonWindowMode BorderMode
        {
            get { return borderMode; }
            set { borderMode = value; UpdateView(); }
        }

        public string OrbText
        {
            get { return orbText; }
            set { orbText = value; UpdateView(); }
        }

        public RibbonTab SelectedTab
        {
            get { return selectedTab; }
            set { selectedTab = value; UpdateView(); }
        }

        // Redraws now on the UI thread, later from other threads, and once the handle exists if it does not yet.
        internal void UpdateView()
        {
            if (!IsHandleCreated)
                return;
            if (!InvokeRequired)
            {
                Rebuild();
                return;
            }
            if (refreshPending)
                return;
            refreshPending = true;
            try
            {
                BeginInvoke(new MethodInvoker(Rebuild));
            }
            catch (InvalidOperationException)
            {
                refreshPending = false; // the handle went away meanwhile
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Rebuild();
        }

        /// <summary>
        /// The stub builds the ribbon from standard WinForms controls: a Button for the orb and
        /// button-style CheckBoxes for tabs and ribbon buttons. The library paints the ribbon
        /// itself.
        /// </summary>
        private void Rebuild()
        {
            refreshPending = false;
            if (selectedTab == null || !selectedTab.Visible || !Tabs.Contains(selectedTab))
                selectedTab = Tabs.FirstOrDefault(t => t.Visible);

            int top = borderMode == RibbonWindowMode.NonClientAreaCustomDrawn ? CaptionHeight : 0;
            var header = new FlowLayoutPanel { Bounds = new Rectangle(0, top, Width, 30), WrapContents = false };
            var orb = new Button { Text = orbText, AutoSize = true, BackColor = Color.SteelBlue, ForeColor = Color.White };
            orb.Click += (s, e) => ShowOrbMenu(orb);
            header.Controls.Add(orb);
            foreach (RibbonTab tab in Tabs.Where(t => t.Visible))
            {
                CheckBox tabButton = MakeToggle(tab.Text, null, tab == selectedTab, true, () => SelectedTab = tab);
                tabButton.AutoSize = true;
                tabButton.Font = RibbonTabFont ?? Font;
                header.Controls.Add(tabButton);
            }

            var body = new FlowLayoutPanel { Bounds = new Rectangle(0, top + 30, Width, Math.Max(0, Height - top - 30)) };
            body.WrapContents = false;
            if (selectedTab != null)
            {
                foreach (RibbonPanel panel in selectedTab.Panels.Where(p => p.Visible))
                    body.Controls.Add(MakePanel(panel));
            }

            Control[] old = Controls.Cast<Control>().ToArray();
            SuspendLayout();
            Controls.Clear();
            header.Anchor = body.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            body.Anchor |= AnchorStyles.Bottom;
            Controls.Add(header);
            Controls.Add(body);
            ResumeLayout();
            // The old controls may be inside their own Click handler right now: dispose them afterwards.
            BeginInvoke(new MethodInvoker(() => { foreach (Control c in old) c.Dispose(); }));
        }

        private GroupBox MakePanel(RibbonPanel panel)
        {
            var box = new GroupBox { Text = panel.Text, Height = 110 };
            box.Click += (s, e) => panel.PerformClick();
            int x = 6;
            // Only RibbonButtons appear in a panel, and their DropDownItems are never offered from
            // here. The library also opens a button's drop-down from the panel.
            foreach (RibbonButton button in panel.Items.OfType<RibbonButton>().Where(b => b.Visible))
            {
                Image image = button.LargeImage ?? button.Image ?? button.SmallImage;
                CheckBox control = MakeToggle(button.Text, image, button.Checked, button.Enabled, button.PerformClick);
                control.SetBounds(x, 18, 90, 86);
                control.TextImageRelation = TextImageRelation.ImageAboveText;
                box.Controls.Add(control);
                x += 94;
            }
            box.Width = Math.Max(x + 2, TextRenderer.MeasureText(panel.Text ?? "", Font).Width + 16);
            return box;
        }

        private static CheckBox MakeToggle(string text, Image image, bool isChecked, bool enabled, Action click)
        {
            var toggle = new CheckBox { Appearance = Appearance.Button, AutoCheck = false, Checked = isChecked };
            toggle.Enabled = enabled;
            toggle.Text = text;
            toggle.Image = image;
            toggle.TextAlign = ContentAlignment.MiddleCenter;
            if (isChecked)
                toggle.BackColor = Color.LightSteelBlue;
            toggle.Click += (s, e) => click();
            return toggle;
        }

        // Filled on opening only, so that no item is removed while its own Click runs.
        private void ShowOrbMenu(Control orb)
        {
            orbMenu.Items.Clear();
            AddMenuItems(orbMenu.Items, OrbDropDown.MenuItems);
            if (OrbDropDown.OptionItems.Any(i => i.Visible))
                orbMenu.Items.Add(new ToolStripSeparator());
            AddMenuItems(orbMenu.Items, OrbDropDown.OptionItems);
            orbMenu.Show(orb, new Point(0, orb.Height));
        }

        private void AddMenuItems(ToolStripItemCollection target, IEnumerable<RibbonItem> items)
        {
            foreach (RibbonItem item in items.Where(i => i.Visible))
            {
                var button = item as RibbonButton;
                var menuItem = new ToolStripMenuItem(item.Text, button?.SmallImage ?? item.Image ?? button?.LargeImage);
                menuItem.Enabled = item.Enabled;
                menuItem.Checked = item.Checked;
                menuItem.Click += (s, e) => item.PerformClick();
                if (button != null)
                    AddMenuItems(menuItem.DropDownItems, button.DropDownItems);
                target.Add(menuItem);
            }
        }
    }
}
