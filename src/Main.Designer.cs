namespace SSD_Main
{
    partial class Main
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.button1 = new System.Windows.Forms.Button();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.sSDAnzeigenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.beendenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.button2 = new System.Windows.Forms.Button();
            this.ribbon1 = new System.Windows.Forms.Ribbon();
            this.ribbonOrbMenuItem9 = new System.Windows.Forms.RibbonOrbMenuItem();
            this.ribbonOrbMenuItem4 = new System.Windows.Forms.RibbonOrbMenuItem();
            this.ribbonOrbMenuItem6 = new System.Windows.Forms.RibbonOrbMenuItem();
            this.ribbonButton13 = new System.Windows.Forms.RibbonButton();
            this.ribbonButton18 = new System.Windows.Forms.RibbonButton();
            this.ribbonOrbMenuItem7 = new System.Windows.Forms.RibbonOrbMenuItem();
            this.ribbonButton38 = new System.Windows.Forms.RibbonButton();
            this.ribbonOrbMenuItem8 = new System.Windows.Forms.RibbonOrbMenuItem();
            this.ribbonButton39 = new System.Windows.Forms.RibbonButton();
            this.ribbonButton40 = new System.Windows.Forms.RibbonButton();
            this.ribbonOrbMenuItem3 = new System.Windows.Forms.RibbonOrbMenuItem();
            this.ribbonTab1 = new System.Windows.Forms.RibbonTab();
            this.ribbonPanel13 = new System.Windows.Forms.RibbonPanel();
            this.ribbonButton2 = new System.Windows.Forms.RibbonButton();
            this.ribbonPanel15 = new System.Windows.Forms.RibbonPanel();
            this.ribbonButton14 = new System.Windows.Forms.RibbonButton();
            this.ribbonPanel16 = new System.Windows.Forms.RibbonPanel();
            this.ribbonButton1 = new System.Windows.Forms.RibbonButton();
            this.ribbonPanel18 = new System.Windows.Forms.RibbonPanel();
            this.ribbonButton16 = new System.Windows.Forms.RibbonButton();
            this.ribbonButton19 = new System.Windows.Forms.RibbonButton();
            this.ribbonButton22 = new System.Windows.Forms.RibbonButton();
            this.ribbonButton27 = new System.Windows.Forms.RibbonButton();
            this.ribbonButton33 = new System.Windows.Forms.RibbonButton();
            this.ribbonPanel22 = new System.Windows.Forms.RibbonPanel();
            this.ribbonButton35 = new System.Windows.Forms.RibbonButton();
            this.ribbonTab2 = new System.Windows.Forms.RibbonTab();
            this.ribbonPanel5 = new System.Windows.Forms.RibbonPanel();
            this.ribbonButton5 = new System.Windows.Forms.RibbonButton();
            this.ribbonPanel9 = new System.Windows.Forms.RibbonPanel();
            this.ribbonButton12 = new System.Windows.Forms.RibbonButton();
            this.ribbonTab4 = new System.Windows.Forms.RibbonTab();
            this.ribbonPanel4 = new System.Windows.Forms.RibbonPanel();
            this.ribbonButton6 = new System.Windows.Forms.RibbonButton();
            this.ribbonPanel7 = new System.Windows.Forms.RibbonPanel();
            this.ribbonButton9 = new System.Windows.Forms.RibbonButton();
            this.ribbonButton10 = new System.Windows.Forms.RibbonButton();
            this.ribbonTab6 = new System.Windows.Forms.RibbonTab();
            this.ribbonPanel19 = new System.Windows.Forms.RibbonPanel();
            this.ribbonButton11 = new System.Windows.Forms.RibbonButton();
            this.ribbonButton17 = new System.Windows.Forms.RibbonButton();
            this.ribbonPanel21 = new System.Windows.Forms.RibbonPanel();
            this.ribbonButton8 = new System.Windows.Forms.RibbonButton();
            this.ribbonTab7 = new System.Windows.Forms.RibbonTab();
            this.ribbonPanel17 = new System.Windows.Forms.RibbonPanel();
            this.ribbonButton20 = new System.Windows.Forms.RibbonButton();
            this.ribbonButton21 = new System.Windows.Forms.RibbonButton();
            this.ribbonTab8 = new System.Windows.Forms.RibbonTab();
            this.ribbonPanel20 = new System.Windows.Forms.RibbonPanel();
            this.ribbonButton25 = new System.Windows.Forms.RibbonButton();
            this.ribbonButton26 = new System.Windows.Forms.RibbonButton();
            this.ribbonTab3 = new System.Windows.Forms.RibbonTab();
            this.ribbonPanel1 = new System.Windows.Forms.RibbonPanel();
            this.ribbonButton7 = new System.Windows.Forms.RibbonButton();
            this.ribbonTab5 = new System.Windows.Forms.RibbonTab();
            this.ribbonPanel2 = new System.Windows.Forms.RibbonPanel();
            this.ribbonButton28 = new System.Windows.Forms.RibbonButton();
            this.ribbonButton29 = new System.Windows.Forms.RibbonButton();
            this.ribbonTab9 = new System.Windows.Forms.RibbonTab();
            this.ribbonPanel3 = new System.Windows.Forms.RibbonPanel();
            this.ribbonButton31 = new System.Windows.Forms.RibbonButton();
            this.ribbonButton32 = new System.Windows.Forms.RibbonButton();
            this.ribbonPanel6 = new System.Windows.Forms.RibbonPanel();
            this.ribbonButton30 = new System.Windows.Forms.RibbonButton();
            this.ribbonPanel10 = new System.Windows.Forms.RibbonPanel();
            this.ribbonButton34 = new System.Windows.Forms.RibbonButton();
            this.panel5 = new System.Windows.Forms.Panel();
            this.ribbonOrbMenuItem5 = new System.Windows.Forms.RibbonOrbMenuItem();
            this.ribbonOrbRecentItem1 = new System.Windows.Forms.RibbonOrbRecentItem();
            this.ribbonOrbRecentItem2 = new System.Windows.Forms.RibbonOrbRecentItem();
            this.ribbonOrbRecentItem3 = new System.Windows.Forms.RibbonOrbRecentItem();
            this.ribbonButton3 = new System.Windows.Forms.RibbonButton();
            this.ribbonButton4 = new System.Windows.Forms.RibbonButton();
            this.ribbonButton15 = new System.Windows.Forms.RibbonButton();
            this.ribbonButton23 = new System.Windows.Forms.RibbonButton();
            this.ribbonButton24 = new System.Windows.Forms.RibbonButton();
            this.ribbonButton36 = new System.Windows.Forms.RibbonButton();
            this.ribbonButton37 = new System.Windows.Forms.RibbonButton();
            this.ribbonOrbOptionButton1 = new System.Windows.Forms.RibbonOrbOptionButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.contextMenuStrip1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.AutoSize = true;
            this.button1.BackColor = System.Drawing.Color.Red;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.Location = new System.Drawing.Point(3, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(218, 51);
            this.button1.TabIndex = 0;
            this.button1.Text = "Alarmierung";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "SSD Software";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.DoubleClick += new System.EventHandler(this.notifyIcon1_DoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sSDAnzeigenToolStripMenuItem,
            this.beendenToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(145, 48);
            // 
            // sSDAnzeigenToolStripMenuItem
            // 
            this.sSDAnzeigenToolStripMenuItem.Name = "sSDAnzeigenToolStripMenuItem";
            this.sSDAnzeigenToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.sSDAnzeigenToolStripMenuItem.Text = "SSD anzeigen";
            this.sSDAnzeigenToolStripMenuItem.Click += new System.EventHandler(this.sSDAnzeigenToolStripMenuItem_Click);
            // 
            // beendenToolStripMenuItem
            // 
            this.beendenToolStripMenuItem.Name = "beendenToolStripMenuItem";
            this.beendenToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.beendenToolStripMenuItem.Text = "Beenden";
            this.beendenToolStripMenuItem.Click += new System.EventHandler(this.beendenToolStripMenuItem_Click);
            // 
            // button2
            // 
            this.button2.AutoSize = true;
            this.button2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.button2.ForeColor = System.Drawing.Color.White;
            this.button2.Location = new System.Drawing.Point(238, 3);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(370, 51);
            this.button2.TabIndex = 9;
            this.button2.Text = "Großschadensereignis";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // ribbon1
            // 
            this.ribbon1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ribbon1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ribbon1.BorderMode = System.Windows.Forms.RibbonWindowMode.NonClientAreaCustomDrawn;
            this.ribbon1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ribbon1.Location = new System.Drawing.Point(0, -24);
            this.ribbon1.Minimized = false;
            this.ribbon1.Name = "ribbon1";
            // 
            // 
            // 
            this.ribbon1.OrbDropDown.BorderRoundness = 8;
            this.ribbon1.OrbDropDown.Location = new System.Drawing.Point(0, 0);
            this.ribbon1.OrbDropDown.MenuItems.Add(this.ribbonOrbMenuItem9);
            this.ribbon1.OrbDropDown.MenuItems.Add(this.ribbonOrbMenuItem4);
            this.ribbon1.OrbDropDown.MenuItems.Add(this.ribbonOrbMenuItem6);
            this.ribbon1.OrbDropDown.MenuItems.Add(this.ribbonOrbMenuItem7);
            this.ribbon1.OrbDropDown.MenuItems.Add(this.ribbonOrbMenuItem8);
            this.ribbon1.OrbDropDown.MenuItems.Add(this.ribbonOrbMenuItem3);
            this.ribbon1.OrbDropDown.OptionItems.Add(this.ribbonOrbOptionButton1);
            this.ribbon1.OrbDropDown.Name = "";
            this.ribbon1.OrbDropDown.Size = new System.Drawing.Size(527, 336);
            this.ribbon1.OrbDropDown.TabIndex = 0;
            this.ribbon1.OrbStyle = System.Windows.Forms.RibbonOrbStyle.Office_2013;
            this.ribbon1.OrbText = "Start";
            this.ribbon1.PanelCaptionHeight = 13;
            this.ribbon1.QuickAccessToolbar.DropDownButtonVisible = false;
            this.ribbon1.QuickAccessToolbar.Enabled = false;
            this.ribbon1.QuickAccessToolbar.Visible = false;
            this.ribbon1.RibbonTabFont = new System.Drawing.Font("Trebuchet MS", 9F);
            this.ribbon1.Size = new System.Drawing.Size(1904, 174);
            this.ribbon1.TabIndex = 10;
            this.ribbon1.Tabs.Add(this.ribbonTab1);
            this.ribbon1.Tabs.Add(this.ribbonTab2);
            this.ribbon1.Tabs.Add(this.ribbonTab4);
            this.ribbon1.Tabs.Add(this.ribbonTab6);
            this.ribbon1.Tabs.Add(this.ribbonTab7);
            this.ribbon1.Tabs.Add(this.ribbonTab8);
            this.ribbon1.Tabs.Add(this.ribbonTab3);
            this.ribbon1.Tabs.Add(this.ribbonTab5);
            this.ribbon1.Tabs.Add(this.ribbonTab9);
            this.ribbon1.TabSpacing = 4;
            this.ribbon1.Text = "ribbon1";
            this.ribbon1.ThemeColor = System.Windows.Forms.RibbonTheme.Blue;
            // 
            // ribbonOrbMenuItem9
            // 
            this.ribbonOrbMenuItem9.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.ribbonOrbMenuItem9.Image = global::SSD_Main.Properties.Resources.ORBaktualisieren;
            this.ribbonOrbMenuItem9.LargeImage = global::SSD_Main.Properties.Resources.ORBaktualisieren;
            this.ribbonOrbMenuItem9.Name = "ribbonOrbMenuItem9";
            this.ribbonOrbMenuItem9.SmallImage = global::SSD_Main.Properties.Resources.ORBaktualisieren;
            this.ribbonOrbMenuItem9.Text = "Auf Updates prüfen";
            this.ribbonOrbMenuItem9.Click += new System.EventHandler(this.ribbonOrbMenuItem1_Click);
            // 
            // ribbonOrbMenuItem4
            // 
            this.ribbonOrbMenuItem4.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.ribbonOrbMenuItem4.Image = global::SSD_Main.Properties.Resources.ORBeinstellungen;
            this.ribbonOrbMenuItem4.LargeImage = global::SSD_Main.Properties.Resources.ORBeinstellungen;
            this.ribbonOrbMenuItem4.Name = "ribbonOrbMenuItem4";
            this.ribbonOrbMenuItem4.SmallImage = global::SSD_Main.Properties.Resources.ORBeinstellungen;
            this.ribbonOrbMenuItem4.Text = "Einstellungen";
            this.ribbonOrbMenuItem4.Click += new System.EventHandler(this.ribbonOrbMenuItem4_Click);
            // 
            // ribbonOrbMenuItem6
            // 
            this.ribbonOrbMenuItem6.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.ribbonOrbMenuItem6.DropDownItems.Add(this.ribbonButton13);
            this.ribbonOrbMenuItem6.DropDownItems.Add(this.ribbonButton18);
            this.ribbonOrbMenuItem6.Image = global::SSD_Main.Properties.Resources.ORBsupport;
            this.ribbonOrbMenuItem6.LargeImage = global::SSD_Main.Properties.Resources.ORBsupport;
            this.ribbonOrbMenuItem6.Name = "ribbonOrbMenuItem6";
            this.ribbonOrbMenuItem6.SmallImage = global::SSD_Main.Properties.Resources.ORBsupport;
            this.ribbonOrbMenuItem6.Style = System.Windows.Forms.RibbonButtonStyle.SplitDropDown;
            this.ribbonOrbMenuItem6.Text = "Support";
            // 
            // ribbonButton13
            // 
            this.ribbonButton13.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.ribbonButton13.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton13.Image")));
            this.ribbonButton13.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton13.LargeImage")));
            this.ribbonButton13.Name = "ribbonButton13";
            this.ribbonButton13.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton13.SmallImage")));
            this.ribbonButton13.Text = "Log öffnen";
            this.ribbonButton13.Click += new System.EventHandler(this.ribbonOrbRecentItem4_Click);
            // 
            // ribbonButton18
            // 
            this.ribbonButton18.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.ribbonButton18.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton18.Image")));
            this.ribbonButton18.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton18.LargeImage")));
            this.ribbonButton18.Name = "ribbonButton18";
            this.ribbonButton18.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton18.SmallImage")));
            this.ribbonButton18.Text = "Debug Mode";
            this.ribbonButton18.Click += new System.EventHandler(this.ribbonButton18_Click_1);
            // 
            // ribbonOrbMenuItem7
            // 
            this.ribbonOrbMenuItem7.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.ribbonOrbMenuItem7.DropDownItems.Add(this.ribbonButton38);
            this.ribbonOrbMenuItem7.Enabled = false;
            this.ribbonOrbMenuItem7.Image = global::SSD_Main.Properties.Resources.ORBschredder;
            this.ribbonOrbMenuItem7.LargeImage = global::SSD_Main.Properties.Resources.ORBschredder;
            this.ribbonOrbMenuItem7.Name = "ribbonOrbMenuItem7";
            this.ribbonOrbMenuItem7.SmallImage = global::SSD_Main.Properties.Resources.ORBschredder;
            this.ribbonOrbMenuItem7.Style = System.Windows.Forms.RibbonButtonStyle.SplitDropDown;
            this.ribbonOrbMenuItem7.Text = "Daten bereinigen";
            // 
            // ribbonButton38
            // 
            this.ribbonButton38.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.ribbonButton38.Enabled = false;
            this.ribbonButton38.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton38.Image")));
            this.ribbonButton38.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton38.LargeImage")));
            this.ribbonButton38.Name = "ribbonButton38";
            this.ribbonButton38.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton38.SmallImage")));
            this.ribbonButton38.Text = "Löschung der Daten bestätigen";
            // 
            // ribbonOrbMenuItem8
            // 
            this.ribbonOrbMenuItem8.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.ribbonOrbMenuItem8.DropDownItems.Add(this.ribbonButton39);
            this.ribbonOrbMenuItem8.DropDownItems.Add(this.ribbonButton40);
            this.ribbonOrbMenuItem8.Enabled = false;
            this.ribbonOrbMenuItem8.Image = global::SSD_Main.Properties.Resources.ORBbackup;
            this.ribbonOrbMenuItem8.LargeImage = global::SSD_Main.Properties.Resources.ORBbackup;
            this.ribbonOrbMenuItem8.Name = "ribbonOrbMenuItem8";
            this.ribbonOrbMenuItem8.SmallImage = global::SSD_Main.Properties.Resources.ORBbackup;
            this.ribbonOrbMenuItem8.Style = System.Windows.Forms.RibbonButtonStyle.SplitDropDown;
            this.ribbonOrbMenuItem8.Text = "Daten sichern";
            // 
            // ribbonButton39
            // 
            this.ribbonButton39.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.ribbonButton39.Enabled = false;
            this.ribbonButton39.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton39.Image")));
            this.ribbonButton39.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton39.LargeImage")));
            this.ribbonButton39.Name = "ribbonButton39";
            this.ribbonButton39.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton39.SmallImage")));
            this.ribbonButton39.Text = "Komplette Sicherung starten";
            // 
            // ribbonButton40
            // 
            this.ribbonButton40.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.ribbonButton40.Enabled = false;
            this.ribbonButton40.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton40.Image")));
            this.ribbonButton40.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton40.LargeImage")));
            this.ribbonButton40.Name = "ribbonButton40";
            this.ribbonButton40.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton40.SmallImage")));
            this.ribbonButton40.Text = "Benutzerdefinierte Sicherung starten";
            // 
            // ribbonOrbMenuItem3
            // 
            this.ribbonOrbMenuItem3.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.ribbonOrbMenuItem3.Image = global::SSD_Main.Properties.Resources.ORBexit1;
            this.ribbonOrbMenuItem3.LargeImage = global::SSD_Main.Properties.Resources.ORBexit1;
            this.ribbonOrbMenuItem3.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.DropDown;
            this.ribbonOrbMenuItem3.Name = "ribbonOrbMenuItem3";
            this.ribbonOrbMenuItem3.SmallImage = global::SSD_Main.Properties.Resources.ORBexit1;
            this.ribbonOrbMenuItem3.Text = "Beenden";
            this.ribbonOrbMenuItem3.Click += new System.EventHandler(this.ribbonOrbMenuItem3_Click);
            // 
            // ribbonTab1
            // 
            this.ribbonTab1.Name = "ribbonTab1";
            this.ribbonTab1.Panels.Add(this.ribbonPanel13);
            this.ribbonTab1.Panels.Add(this.ribbonPanel15);
            this.ribbonTab1.Panels.Add(this.ribbonPanel16);
            this.ribbonTab1.Panels.Add(this.ribbonPanel18);
            this.ribbonTab1.Panels.Add(this.ribbonPanel22);
            this.ribbonTab1.Text = "Verwaltung";
            // 
            // ribbonPanel13
            // 
            this.ribbonPanel13.ButtonMoreEnabled = false;
            this.ribbonPanel13.ButtonMoreVisible = false;
            this.ribbonPanel13.Items.Add(this.ribbonButton2);
            this.ribbonPanel13.Name = "ribbonPanel13";
            this.ribbonPanel13.Text = "Home";
            // 
            // ribbonButton2
            // 
            this.ribbonButton2.Image = global::SSD_Main.Properties.Resources.home;
            this.ribbonButton2.LargeImage = global::SSD_Main.Properties.Resources.home;
            this.ribbonButton2.Name = "ribbonButton2";
            this.ribbonButton2.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton2.SmallImage")));
            this.ribbonButton2.Text = "Home";
            this.ribbonButton2.Click += new System.EventHandler(this.ribbonOrbMenuItem2_Click);
            // 
            // ribbonPanel15
            // 
            this.ribbonPanel15.ButtonMoreEnabled = false;
            this.ribbonPanel15.ButtonMoreVisible = false;
            this.ribbonPanel15.Items.Add(this.ribbonButton14);
            this.ribbonPanel15.Name = "ribbonPanel15";
            this.ribbonPanel15.Text = "Alarmierungsverlauf";
            // 
            // ribbonButton14
            // 
            this.ribbonButton14.Image = global::SSD_Main.Properties.Resources.checkliste;
            this.ribbonButton14.LargeImage = global::SSD_Main.Properties.Resources.checkliste;
            this.ribbonButton14.Name = "ribbonButton14";
            this.ribbonButton14.SmallImage = global::SSD_Main.Properties.Resources.handy_add;
            this.ribbonButton14.Text = "Alarmierungsverlauf öffen";
            this.ribbonButton14.Click += new System.EventHandler(this.label6_Click);
            // 
            // ribbonPanel16
            // 
            this.ribbonPanel16.ButtonMoreEnabled = false;
            this.ribbonPanel16.ButtonMoreVisible = false;
            this.ribbonPanel16.Items.Add(this.ribbonButton1);
            this.ribbonPanel16.Name = "ribbonPanel16";
            this.ribbonPanel16.Text = "Abmelden";
            // 
            // ribbonButton1
            // 
            this.ribbonButton1.Image = global::SSD_Main.Properties.Resources.ausloggen;
            this.ribbonButton1.LargeImage = global::SSD_Main.Properties.Resources.ausloggen;
            this.ribbonButton1.Name = "ribbonButton1";
            this.ribbonButton1.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton1.SmallImage")));
            this.ribbonButton1.Text = "Abmelden";
            this.ribbonButton1.Click += new System.EventHandler(this.ribbonButton11_Click);
            // 
            // ribbonPanel18
            // 
            this.ribbonPanel18.ButtonMoreEnabled = false;
            this.ribbonPanel18.ButtonMoreVisible = false;
            this.ribbonPanel18.Items.Add(this.ribbonButton16);
            this.ribbonPanel18.Items.Add(this.ribbonButton19);
            this.ribbonPanel18.Items.Add(this.ribbonButton22);
            this.ribbonPanel18.Items.Add(this.ribbonButton27);
            this.ribbonPanel18.Items.Add(this.ribbonButton33);
            this.ribbonPanel18.Name = "ribbonPanel18";
            this.ribbonPanel18.Text = "Fenster";
            // 
            // ribbonButton16
            // 
            this.ribbonButton16.Image = global::SSD_Main.Properties.Resources.fenster_öffnen;
            this.ribbonButton16.LargeImage = global::SSD_Main.Properties.Resources.fenster_öffnen;
            this.ribbonButton16.Name = "ribbonButton16";
            this.ribbonButton16.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton16.SmallImage")));
            this.ribbonButton16.Text = "Dienstplan öffnen";
            this.ribbonButton16.Click += new System.EventHandler(this.ribbonButton16_Click_1);
            // 
            // ribbonButton19
            // 
            this.ribbonButton19.Image = global::SSD_Main.Properties.Resources.benutzerverwaltung;
            this.ribbonButton19.LargeImage = global::SSD_Main.Properties.Resources.benutzerverwaltung;
            this.ribbonButton19.Name = "ribbonButton19";
            this.ribbonButton19.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton19.SmallImage")));
            this.ribbonButton19.Text = "PC Benutzerverwaltung";
            this.ribbonButton19.Click += new System.EventHandler(this.ribbonButton15_Click);
            // 
            // ribbonButton22
            // 
            this.ribbonButton22.Image = global::SSD_Main.Properties.Resources.benutzerverwaltung;
            this.ribbonButton22.LargeImage = global::SSD_Main.Properties.Resources.benutzerverwaltung;
            this.ribbonButton22.Name = "ribbonButton22";
            this.ribbonButton22.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton22.SmallImage")));
            this.ribbonButton22.Text = "App Benutzerverwaltung";
            this.ribbonButton22.Click += new System.EventHandler(this.ribbonButton3_Click);
            // 
            // ribbonButton27
            // 
            this.ribbonButton27.Image = global::SSD_Main.Properties.Resources.gerate;
            this.ribbonButton27.LargeImage = global::SSD_Main.Properties.Resources.gerate;
            this.ribbonButton27.Name = "ribbonButton27";
            this.ribbonButton27.SmallImage = global::SSD_Main.Properties.Resources.gerate;
            this.ribbonButton27.Text = "Gerätesteuerung";
            this.ribbonButton27.Click += new System.EventHandler(this.ribbonButton27_Click);
            // 
            // ribbonButton33
            // 
            this.ribbonButton33.Image = global::SSD_Main.Properties.Resources.sDienst;
            this.ribbonButton33.LargeImage = global::SSD_Main.Properties.Resources.sDienst;
            this.ribbonButton33.Name = "ribbonButton33";
            this.ribbonButton33.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton33.SmallImage")));
            this.ribbonButton33.Text = "Sonderdienstplan aktiveren";
            this.ribbonButton33.Click += new System.EventHandler(this.ribbonButton33_Click);
            // 
            // ribbonPanel22
            // 
            this.ribbonPanel22.ButtonMoreEnabled = false;
            this.ribbonPanel22.ButtonMoreVisible = false;
            this.ribbonPanel22.Items.Add(this.ribbonButton35);
            this.ribbonPanel22.Name = "ribbonPanel22";
            this.ribbonPanel22.Text = "Benachrichtigungen";
            this.ribbonPanel22.Click += new System.EventHandler(this.ribbonPanel22_Click);
            // 
            // ribbonButton35
            // 
            this.ribbonButton35.Image = global::SSD_Main.Properties.Resources.benachrichtigung;
            this.ribbonButton35.LargeImage = global::SSD_Main.Properties.Resources.benachrichtigung;
            this.ribbonButton35.Name = "ribbonButton35";
            this.ribbonButton35.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton35.SmallImage")));
            this.ribbonButton35.Text = "Benachrichtigung senden";
            this.ribbonButton35.Click += new System.EventHandler(this.ribbonButton35_Click);
            // 
            // ribbonTab2
            // 
            this.ribbonTab2.Name = "ribbonTab2";
            this.ribbonTab2.Panels.Add(this.ribbonPanel5);
            this.ribbonTab2.Panels.Add(this.ribbonPanel9);
            this.ribbonTab2.Text = "Mobile Zentrale";
            // 
            // ribbonPanel5
            // 
            this.ribbonPanel5.ButtonMoreVisible = false;
            this.ribbonPanel5.Items.Add(this.ribbonButton5);
            this.ribbonPanel5.Name = "ribbonPanel5";
            this.ribbonPanel5.Text = "Mobile Zentrale";
            // 
            // ribbonButton5
            // 
            this.ribbonButton5.Image = global::SSD_Main.Properties.Resources.zentrale;
            this.ribbonButton5.LargeImage = global::SSD_Main.Properties.Resources.zentrale;
            this.ribbonButton5.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Large;
            this.ribbonButton5.MinSizeMode = System.Windows.Forms.RibbonElementSizeMode.Large;
            this.ribbonButton5.Name = "ribbonButton5";
            this.ribbonButton5.SmallImage = global::SSD_Main.Properties.Resources.zentrale;
            this.ribbonButton5.Text = "Zentrale Aktivieren";
            this.ribbonButton5.Click += new System.EventHandler(this.label3_Click);
            // 
            // ribbonPanel9
            // 
            this.ribbonPanel9.ButtonMoreEnabled = false;
            this.ribbonPanel9.ButtonMoreVisible = false;
            this.ribbonPanel9.Items.Add(this.ribbonButton12);
            this.ribbonPanel9.Name = "ribbonPanel9";
            this.ribbonPanel9.Text = "Einsatzprotokoll";
            // 
            // ribbonButton12
            // 
            this.ribbonButton12.Image = global::SSD_Main.Properties.Resources.protokoll;
            this.ribbonButton12.LargeImage = global::SSD_Main.Properties.Resources.protokoll;
            this.ribbonButton12.Name = "ribbonButton12";
            this.ribbonButton12.SmallImage = global::SSD_Main.Properties.Resources.protokoll;
            this.ribbonButton12.Text = "Einsatzprotokoll öffen";
            this.ribbonButton12.Click += new System.EventHandler(this.ribbonButton12_Click);
            // 
            // ribbonTab4
            // 
            this.ribbonTab4.Name = "ribbonTab4";
            this.ribbonTab4.Panels.Add(this.ribbonPanel4);
            this.ribbonTab4.Panels.Add(this.ribbonPanel7);
            this.ribbonTab4.Text = "Hilfe";
            // 
            // ribbonPanel4
            // 
            this.ribbonPanel4.ButtonMoreVisible = false;
            this.ribbonPanel4.Items.Add(this.ribbonButton6);
            this.ribbonPanel4.Name = "ribbonPanel4";
            this.ribbonPanel4.Text = "Hilfe";
            // 
            // ribbonButton6
            // 
            this.ribbonButton6.Image = global::SSD_Main.Properties.Resources.hilfe;
            this.ribbonButton6.LargeImage = global::SSD_Main.Properties.Resources.hilfe;
            this.ribbonButton6.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Large;
            this.ribbonButton6.MinSizeMode = System.Windows.Forms.RibbonElementSizeMode.Large;
            this.ribbonButton6.Name = "ribbonButton6";
            this.ribbonButton6.SmallImage = global::SSD_Main.Properties.Resources.hilfe;
            this.ribbonButton6.Text = "Hilfe";
            this.ribbonButton6.Click += new System.EventHandler(this.ribbonButton6_Click);
            // 
            // ribbonPanel7
            // 
            this.ribbonPanel7.ButtonMoreEnabled = false;
            this.ribbonPanel7.ButtonMoreVisible = false;
            this.ribbonPanel7.Items.Add(this.ribbonButton9);
            this.ribbonPanel7.Items.Add(this.ribbonButton10);
            this.ribbonPanel7.Name = "ribbonPanel7";
            this.ribbonPanel7.Text = "Updates";
            // 
            // ribbonButton9
            // 
            this.ribbonButton9.Image = global::SSD_Main.Properties.Resources.aktualisieren;
            this.ribbonButton9.LargeImage = global::SSD_Main.Properties.Resources.aktualisieren;
            this.ribbonButton9.Name = "ribbonButton9";
            this.ribbonButton9.SmallImage = global::SSD_Main.Properties.Resources.aktualisieren;
            this.ribbonButton9.Text = "Nach Updates suchen";
            this.ribbonButton9.Click += new System.EventHandler(this.ribbonOrbMenuItem1_Click);
            // 
            // ribbonButton10
            // 
            this.ribbonButton10.Image = global::SSD_Main.Properties.Resources.info;
            this.ribbonButton10.LargeImage = global::SSD_Main.Properties.Resources.info;
            this.ribbonButton10.Name = "ribbonButton10";
            this.ribbonButton10.SmallImage = global::SSD_Main.Properties.Resources.info;
            this.ribbonButton10.Text = "Aktuelle Versions-Info";
            this.ribbonButton10.Click += new System.EventHandler(this.ribbonButton10_Click);
            // 
            // ribbonTab6
            // 
            this.ribbonTab6.Name = "ribbonTab6";
            this.ribbonTab6.Panels.Add(this.ribbonPanel19);
            this.ribbonTab6.Panels.Add(this.ribbonPanel21);
            this.ribbonTab6.Text = "Dienstplan";
            this.ribbonTab6.Visible = false;
            // 
            // ribbonPanel19
            // 
            this.ribbonPanel19.ButtonMoreEnabled = false;
            this.ribbonPanel19.ButtonMoreVisible = false;
            this.ribbonPanel19.Items.Add(this.ribbonButton11);
            this.ribbonPanel19.Items.Add(this.ribbonButton17);
            this.ribbonPanel19.Name = "ribbonPanel19";
            this.ribbonPanel19.Text = "Bearbeiten";
            // 
            // ribbonButton11
            // 
            this.ribbonButton11.Image = global::SSD_Main.Properties.Resources.dienstplan_erstellen;
            this.ribbonButton11.LargeImage = global::SSD_Main.Properties.Resources.dienstplan_erstellen;
            this.ribbonButton11.Name = "ribbonButton11";
            this.ribbonButton11.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton11.SmallImage")));
            this.ribbonButton11.Text = "Dienst hinzufügen";
            this.ribbonButton11.Click += new System.EventHandler(this.ribbonButton2_Click);
            // 
            // ribbonButton17
            // 
            this.ribbonButton17.Image = global::SSD_Main.Properties.Resources.entfernen;
            this.ribbonButton17.LargeImage = global::SSD_Main.Properties.Resources.entfernen;
            this.ribbonButton17.Name = "ribbonButton17";
            this.ribbonButton17.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton17.SmallImage")));
            this.ribbonButton17.Text = "Dienst löschen";
            this.ribbonButton17.Click += new System.EventHandler(this.ribbonPanel14_Click);
            // 
            // ribbonPanel21
            // 
            this.ribbonPanel21.ButtonMoreEnabled = false;
            this.ribbonPanel21.ButtonMoreVisible = false;
            this.ribbonPanel21.Items.Add(this.ribbonButton8);
            this.ribbonPanel21.Name = "ribbonPanel21";
            this.ribbonPanel21.Text = "Drucken";
            // 
            // ribbonButton8
            // 
            this.ribbonButton8.Enabled = false;
            this.ribbonButton8.Image = global::SSD_Main.Properties.Resources.drucker;
            this.ribbonButton8.LargeImage = global::SSD_Main.Properties.Resources.drucker;
            this.ribbonButton8.Name = "ribbonButton8";
            this.ribbonButton8.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton8.SmallImage")));
            this.ribbonButton8.Text = "Diensplan ausdrucken";
            // 
            // ribbonTab7
            // 
            this.ribbonTab7.Name = "ribbonTab7";
            this.ribbonTab7.Panels.Add(this.ribbonPanel17);
            this.ribbonTab7.Text = "PC Benutzerverwaltung";
            this.ribbonTab7.Visible = false;
            // 
            // ribbonPanel17
            // 
            this.ribbonPanel17.ButtonMoreEnabled = false;
            this.ribbonPanel17.ButtonMoreVisible = false;
            this.ribbonPanel17.Items.Add(this.ribbonButton20);
            this.ribbonPanel17.Items.Add(this.ribbonButton21);
            this.ribbonPanel17.Name = "ribbonPanel17";
            this.ribbonPanel17.Text = "Bearbeiten";
            // 
            // ribbonButton20
            // 
            this.ribbonButton20.Image = global::SSD_Main.Properties.Resources.benutzer_loschen;
            this.ribbonButton20.LargeImage = global::SSD_Main.Properties.Resources.benutzer_loschen;
            this.ribbonButton20.Name = "ribbonButton20";
            this.ribbonButton20.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton20.SmallImage")));
            this.ribbonButton20.Text = "Benutzer löschen";
            this.ribbonButton20.Click += new System.EventHandler(this.ribbonButton19_Click);
            // 
            // ribbonButton21
            // 
            this.ribbonButton21.Image = global::SSD_Main.Properties.Resources.benutzer_hinzufugen;
            this.ribbonButton21.LargeImage = global::SSD_Main.Properties.Resources.benutzer_hinzufugen;
            this.ribbonButton21.Name = "ribbonButton21";
            this.ribbonButton21.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton21.SmallImage")));
            this.ribbonButton21.Text = "Benutzer hinzufügen";
            this.ribbonButton21.Click += new System.EventHandler(this.ribbonButton16_Click);
            // 
            // ribbonTab8
            // 
            this.ribbonTab8.Name = "ribbonTab8";
            this.ribbonTab8.Panels.Add(this.ribbonPanel20);
            this.ribbonTab8.Text = "App Benutzerverwaltung";
            // 
            // ribbonPanel20
            // 
            this.ribbonPanel20.ButtonMoreEnabled = false;
            this.ribbonPanel20.ButtonMoreVisible = false;
            this.ribbonPanel20.Items.Add(this.ribbonButton25);
            this.ribbonPanel20.Items.Add(this.ribbonButton26);
            this.ribbonPanel20.Name = "ribbonPanel20";
            this.ribbonPanel20.Text = "Bearbeiten";
            // 
            // ribbonButton25
            // 
            this.ribbonButton25.Image = global::SSD_Main.Properties.Resources.benutzer_loschen;
            this.ribbonButton25.LargeImage = global::SSD_Main.Properties.Resources.benutzer_loschen;
            this.ribbonButton25.Name = "ribbonButton25";
            this.ribbonButton25.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton25.SmallImage")));
            this.ribbonButton25.Text = "Benutzer löschen";
            this.ribbonButton25.Click += new System.EventHandler(this.ribbonButton18_Click);
            // 
            // ribbonButton26
            // 
            this.ribbonButton26.Image = global::SSD_Main.Properties.Resources.benutzer_hinzufugen;
            this.ribbonButton26.LargeImage = global::SSD_Main.Properties.Resources.benutzer_hinzufugen;
            this.ribbonButton26.Name = "ribbonButton26";
            this.ribbonButton26.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton26.SmallImage")));
            this.ribbonButton26.Text = "Benutzer hinzufügen";
            this.ribbonButton26.Click += new System.EventHandler(this.ribbonButton7_Click);
            // 
            // ribbonTab3
            // 
            this.ribbonTab3.Name = "ribbonTab3";
            this.ribbonTab3.Panels.Add(this.ribbonPanel1);
            this.ribbonTab3.Text = "Aktive Alarme";
            this.ribbonTab3.Value = "";
            this.ribbonTab3.Visible = false;
            // 
            // ribbonPanel1
            // 
            this.ribbonPanel1.ButtonMoreEnabled = false;
            this.ribbonPanel1.ButtonMoreVisible = false;
            this.ribbonPanel1.Items.Add(this.ribbonButton7);
            this.ribbonPanel1.Name = "ribbonPanel1";
            this.ribbonPanel1.Text = "Aktive Alarme";
            // 
            // ribbonButton7
            // 
            this.ribbonButton7.Image = global::SSD_Main.Properties.Resources.daten_abrufen;
            this.ribbonButton7.LargeImage = global::SSD_Main.Properties.Resources.daten_abrufen;
            this.ribbonButton7.Name = "ribbonButton7";
            this.ribbonButton7.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton7.SmallImage")));
            this.ribbonButton7.Text = "Status anzeigen";
            this.ribbonButton7.Click += new System.EventHandler(this.ribbonButton13_Click);
            // 
            // ribbonTab5
            // 
            this.ribbonTab5.Name = "ribbonTab5";
            this.ribbonTab5.Panels.Add(this.ribbonPanel2);
            this.ribbonTab5.Text = "Geräteverwaltung";
            this.ribbonTab5.Visible = false;
            // 
            // ribbonPanel2
            // 
            this.ribbonPanel2.ButtonMoreEnabled = false;
            this.ribbonPanel2.ButtonMoreVisible = false;
            this.ribbonPanel2.Items.Add(this.ribbonButton28);
            this.ribbonPanel2.Items.Add(this.ribbonButton29);
            this.ribbonPanel2.Name = "ribbonPanel2";
            this.ribbonPanel2.Text = "Mobile Geräte";
            // 
            // ribbonButton28
            // 
            this.ribbonButton28.Image = global::SSD_Main.Properties.Resources.handy_add;
            this.ribbonButton28.LargeImage = global::SSD_Main.Properties.Resources.handy_add;
            this.ribbonButton28.Name = "ribbonButton28";
            this.ribbonButton28.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton28.SmallImage")));
            this.ribbonButton28.Text = "Gerät hinuzfügen";
            this.ribbonButton28.Click += new System.EventHandler(this.ribbonButton28_Click);
            // 
            // ribbonButton29
            // 
            this.ribbonButton29.Image = global::SSD_Main.Properties.Resources.handy_del;
            this.ribbonButton29.LargeImage = global::SSD_Main.Properties.Resources.handy_del;
            this.ribbonButton29.Name = "ribbonButton29";
            this.ribbonButton29.SmallImage = global::SSD_Main.Properties.Resources.handy_del;
            this.ribbonButton29.Text = "Gerät löschen";
            this.ribbonButton29.Click += new System.EventHandler(this.ribbonButton29_Click);
            // 
            // ribbonTab9
            // 
            this.ribbonTab9.Name = "ribbonTab9";
            this.ribbonTab9.Panels.Add(this.ribbonPanel3);
            this.ribbonTab9.Panels.Add(this.ribbonPanel6);
            this.ribbonTab9.Panels.Add(this.ribbonPanel10);
            this.ribbonTab9.Text = "Sonderdienstplan";
            this.ribbonTab9.Visible = false;
            // 
            // ribbonPanel3
            // 
            this.ribbonPanel3.ButtonMoreEnabled = false;
            this.ribbonPanel3.ButtonMoreVisible = false;
            this.ribbonPanel3.Items.Add(this.ribbonButton31);
            this.ribbonPanel3.Items.Add(this.ribbonButton32);
            this.ribbonPanel3.Name = "ribbonPanel3";
            this.ribbonPanel3.Text = "Bearbeiten";
            // 
            // ribbonButton31
            // 
            this.ribbonButton31.Image = global::SSD_Main.Properties.Resources.dienstplan_erstellen;
            this.ribbonButton31.LargeImage = global::SSD_Main.Properties.Resources.dienstplan_erstellen;
            this.ribbonButton31.Name = "ribbonButton31";
            this.ribbonButton31.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton31.SmallImage")));
            this.ribbonButton31.Text = "Sonderdienst hinzufügen";
            this.ribbonButton31.Click += new System.EventHandler(this.ribbonButton31_Click);
            // 
            // ribbonButton32
            // 
            this.ribbonButton32.Image = global::SSD_Main.Properties.Resources.entfernen;
            this.ribbonButton32.LargeImage = global::SSD_Main.Properties.Resources.entfernen;
            this.ribbonButton32.Name = "ribbonButton32";
            this.ribbonButton32.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton32.SmallImage")));
            this.ribbonButton32.Text = "Sonderdienst löschen";
            this.ribbonButton32.Click += new System.EventHandler(this.ribbonButton32_Click);
            // 
            // ribbonPanel6
            // 
            this.ribbonPanel6.ButtonMoreEnabled = false;
            this.ribbonPanel6.ButtonMoreVisible = false;
            this.ribbonPanel6.Items.Add(this.ribbonButton30);
            this.ribbonPanel6.Name = "ribbonPanel6";
            this.ribbonPanel6.Text = "Drucken";
            // 
            // ribbonButton30
            // 
            this.ribbonButton30.Enabled = false;
            this.ribbonButton30.Image = global::SSD_Main.Properties.Resources.drucker;
            this.ribbonButton30.LargeImage = global::SSD_Main.Properties.Resources.drucker;
            this.ribbonButton30.Name = "ribbonButton30";
            this.ribbonButton30.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton30.SmallImage")));
            this.ribbonButton30.Text = "Sonderdienstplan drucken";
            // 
            // ribbonPanel10
            // 
            this.ribbonPanel10.ButtonMoreEnabled = false;
            this.ribbonPanel10.ButtonMoreVisible = false;
            this.ribbonPanel10.Items.Add(this.ribbonButton34);
            this.ribbonPanel10.Name = "ribbonPanel10";
            this.ribbonPanel10.Text = "Fenster";
            // 
            // ribbonButton34
            // 
            this.ribbonButton34.Image = global::SSD_Main.Properties.Resources.fenster_öffnen;
            this.ribbonButton34.LargeImage = global::SSD_Main.Properties.Resources.fenster_öffnen;
            this.ribbonButton34.Name = "ribbonButton34";
            this.ribbonButton34.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton34.SmallImage")));
            this.ribbonButton34.Text = "Sonderdienstplan anzeigen";
            this.ribbonButton34.Click += new System.EventHandler(this.ribbonButton34_Click);
            // 
            // panel5
            // 
            this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel5.AutoSize = true;
            this.panel5.Location = new System.Drawing.Point(12, 409);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1880, 620);
            this.panel5.TabIndex = 5;
            // 
            // ribbonOrbMenuItem5
            // 
            this.ribbonOrbMenuItem5.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.ribbonOrbMenuItem5.Image = ((System.Drawing.Image)(resources.GetObject("ribbonOrbMenuItem5.Image")));
            this.ribbonOrbMenuItem5.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonOrbMenuItem5.LargeImage")));
            this.ribbonOrbMenuItem5.Name = "ribbonOrbMenuItem5";
            this.ribbonOrbMenuItem5.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonOrbMenuItem5.SmallImage")));
            this.ribbonOrbMenuItem5.Text = "Support";
            // 
            // ribbonOrbRecentItem1
            // 
            this.ribbonOrbRecentItem1.Image = ((System.Drawing.Image)(resources.GetObject("ribbonOrbRecentItem1.Image")));
            this.ribbonOrbRecentItem1.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonOrbRecentItem1.LargeImage")));
            this.ribbonOrbRecentItem1.Name = "ribbonOrbRecentItem1";
            this.ribbonOrbRecentItem1.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonOrbRecentItem1.SmallImage")));
            this.ribbonOrbRecentItem1.Text = "Hilfe öffnen";
            // 
            // ribbonOrbRecentItem2
            // 
            this.ribbonOrbRecentItem2.Image = ((System.Drawing.Image)(resources.GetObject("ribbonOrbRecentItem2.Image")));
            this.ribbonOrbRecentItem2.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonOrbRecentItem2.LargeImage")));
            this.ribbonOrbRecentItem2.Name = "ribbonOrbRecentItem2";
            this.ribbonOrbRecentItem2.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonOrbRecentItem2.SmallImage")));
            this.ribbonOrbRecentItem2.Text = "Support kontaktieren";
            // 
            // ribbonOrbRecentItem3
            // 
            this.ribbonOrbRecentItem3.Image = ((System.Drawing.Image)(resources.GetObject("ribbonOrbRecentItem3.Image")));
            this.ribbonOrbRecentItem3.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonOrbRecentItem3.LargeImage")));
            this.ribbonOrbRecentItem3.Name = "ribbonOrbRecentItem3";
            this.ribbonOrbRecentItem3.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonOrbRecentItem3.SmallImage")));
            this.ribbonOrbRecentItem3.Text = "Remotehilfe erhalten";
            this.ribbonOrbRecentItem3.Visible = false;
            // 
            // ribbonButton3
            // 
            this.ribbonButton3.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton3.Image")));
            this.ribbonButton3.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton3.LargeImage")));
            this.ribbonButton3.Name = "ribbonButton3";
            this.ribbonButton3.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton3.SmallImage")));
            // 
            // ribbonButton4
            // 
            this.ribbonButton4.Image = global::SSD_Main.Properties.Resources.fenster_öffnen;
            this.ribbonButton4.LargeImage = global::SSD_Main.Properties.Resources.fenster_öffnen;
            this.ribbonButton4.Name = "ribbonButton4";
            this.ribbonButton4.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton4.SmallImage")));
            this.ribbonButton4.Text = "Dienstplan anzeigen";
            // 
            // ribbonButton15
            // 
            this.ribbonButton15.Image = global::SSD_Main.Properties.Resources.fenster_öffnen;
            this.ribbonButton15.LargeImage = global::SSD_Main.Properties.Resources.fenster_öffnen;
            this.ribbonButton15.Name = "ribbonButton15";
            this.ribbonButton15.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton15.SmallImage")));
            this.ribbonButton15.Text = "Dienstplan anzeigen";
            // 
            // ribbonButton23
            // 
            this.ribbonButton23.Image = global::SSD_Main.Properties.Resources.benutzer_loschen;
            this.ribbonButton23.LargeImage = global::SSD_Main.Properties.Resources.benutzer_loschen;
            this.ribbonButton23.Name = "ribbonButton23";
            this.ribbonButton23.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton23.SmallImage")));
            this.ribbonButton23.Text = "Benutzer löschen";
            // 
            // ribbonButton24
            // 
            this.ribbonButton24.Image = global::SSD_Main.Properties.Resources.benutzer_hinzufugen;
            this.ribbonButton24.LargeImage = global::SSD_Main.Properties.Resources.benutzer_hinzufugen;
            this.ribbonButton24.Name = "ribbonButton24";
            this.ribbonButton24.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton24.SmallImage")));
            this.ribbonButton24.Text = "Benutzer hinzufügen";
            // 
            // ribbonButton36
            // 
            this.ribbonButton36.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.ribbonButton36.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton36.Image")));
            this.ribbonButton36.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton36.LargeImage")));
            this.ribbonButton36.Name = "ribbonButton36";
            this.ribbonButton36.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton36.SmallImage")));
            this.ribbonButton36.Text = "Löschung bestätigen";
            // 
            // ribbonButton37
            // 
            this.ribbonButton37.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.ribbonButton37.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton37.Image")));
            this.ribbonButton37.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton37.LargeImage")));
            this.ribbonButton37.Name = "ribbonButton37";
            this.ribbonButton37.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton37.SmallImage")));
            this.ribbonButton37.Text = "Datensicherung starten";
            // 
            // ribbonOrbOptionButton1
            // 
            this.ribbonOrbOptionButton1.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.ribbonOrbOptionButton1.Image = ((System.Drawing.Image)(resources.GetObject("ribbonOrbOptionButton1.Image")));
            this.ribbonOrbOptionButton1.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonOrbOptionButton1.LargeImage")));
            this.ribbonOrbOptionButton1.Name = "ribbonOrbOptionButton1";
            this.ribbonOrbOptionButton1.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonOrbOptionButton1.SmallImage")));
            this.ribbonOrbOptionButton1.Style = System.Windows.Forms.RibbonButtonStyle.DropDownListItem;
            this.ribbonOrbOptionButton1.Text = "Software beenden";
            this.ribbonOrbOptionButton1.Click += new System.EventHandler(this.ribbonOrbMenuItem3_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.AutoSize = true;
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.groupBox1.Location = new System.Drawing.Point(12, 173);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1604, 166);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Aktive Sanitäter";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 37.57803F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 62.421974F));
            this.tableLayoutPanel1.Controls.Add(this.button2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.button1, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(12, 342);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(627, 61);
            this.tableLayoutPanel1.TabIndex = 11;
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1904, 1041);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.ribbon1);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(1920, 1080);
            this.Name = "Main";
            this.Text = "Schulsanitätsdienst Musterschule Beispielstadt";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
            this.Load += new System.EventHandler(this.Main_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Main_KeyUp);
            this.Resize += new System.EventHandler(this.Main_Resize);
            this.contextMenuStrip1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Ribbon ribbon1;
        private System.Windows.Forms.RibbonTab ribbonTab2;
        private System.Windows.Forms.RibbonTab ribbonTab4;
        private System.Windows.Forms.RibbonPanel ribbonPanel4;
        private System.Windows.Forms.RibbonPanel ribbonPanel5;
        private System.Windows.Forms.RibbonOrbMenuItem ribbonOrbMenuItem1;
        private System.Windows.Forms.RibbonButton ribbonButton5;
        private System.Windows.Forms.RibbonButton ribbonButton6;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.RibbonOrbMenuItem ribbonOrbMenuItem2;
        private System.Windows.Forms.RibbonOrbMenuItem ribbonOrbMenuItem3;
        private System.Windows.Forms.RibbonPanel ribbonPanel7;
        private System.Windows.Forms.RibbonButton ribbonButton9;
        private System.Windows.Forms.RibbonButton ribbonButton10;
        private System.Windows.Forms.RibbonPanel ribbonPanel9;
        private System.Windows.Forms.RibbonButton ribbonButton12;
        private System.Windows.Forms.RibbonOrbMenuItem ribbonOrbMenuItem4;
        private System.Windows.Forms.RibbonTab ribbonTab1;
        private System.Windows.Forms.RibbonPanel ribbonPanel13;
        private System.Windows.Forms.RibbonPanel ribbonPanel15;
        private System.Windows.Forms.RibbonPanel ribbonPanel16;
        private System.Windows.Forms.RibbonButton ribbonButton2;
        private System.Windows.Forms.RibbonButton ribbonButton1;
        private System.Windows.Forms.RibbonButton ribbonButton14;
        private System.Windows.Forms.RibbonOrbMenuItem ribbonOrbMenuItem5;
        private System.Windows.Forms.RibbonOrbRecentItem ribbonOrbRecentItem1;
        private System.Windows.Forms.RibbonOrbRecentItem ribbonOrbRecentItem2;
        private System.Windows.Forms.RibbonOrbRecentItem ribbonOrbRecentItem3;
        private System.Windows.Forms.RibbonOrbMenuItem ribbonOrbMenuItem6;
        private System.Windows.Forms.RibbonTab ribbonTab6;
        private System.Windows.Forms.RibbonTab ribbonTab7;
        private System.Windows.Forms.RibbonPanel ribbonPanel17;
        private System.Windows.Forms.RibbonTab ribbonTab8;
        private System.Windows.Forms.RibbonButton ribbonButton3;
        private System.Windows.Forms.RibbonButton ribbonButton20;
        private System.Windows.Forms.RibbonButton ribbonButton21;
        private System.Windows.Forms.RibbonPanel ribbonPanel18;
        private System.Windows.Forms.RibbonButton ribbonButton16;
        private System.Windows.Forms.RibbonButton ribbonButton19;
        private System.Windows.Forms.RibbonButton ribbonButton22;
        private System.Windows.Forms.RibbonButton ribbonButton4;
        private System.Windows.Forms.RibbonButton ribbonButton15;
        private System.Windows.Forms.RibbonPanel ribbonPanel20;
        private System.Windows.Forms.RibbonButton ribbonButton25;
        private System.Windows.Forms.RibbonButton ribbonButton26;
        private System.Windows.Forms.RibbonButton ribbonButton23;
        private System.Windows.Forms.RibbonButton ribbonButton24;
        private System.Windows.Forms.RibbonPanel ribbonPanel19;
        private System.Windows.Forms.RibbonPanel ribbonPanel21;
        private System.Windows.Forms.RibbonButton ribbonButton8;
        private System.Windows.Forms.RibbonButton ribbonButton11;
        private System.Windows.Forms.RibbonButton ribbonButton17;
        private System.Windows.Forms.RibbonTab ribbonTab3;
        private System.Windows.Forms.RibbonPanel ribbonPanel1;
        private System.Windows.Forms.RibbonButton ribbonButton7;
        private System.Windows.Forms.RibbonButton ribbonButton13;
        private System.Windows.Forms.RibbonButton ribbonButton18;
        private System.Windows.Forms.RibbonButton ribbonButton27;
        private System.Windows.Forms.RibbonTab ribbonTab5;
        private System.Windows.Forms.RibbonPanel ribbonPanel2;
        private System.Windows.Forms.RibbonButton ribbonButton28;
        private System.Windows.Forms.RibbonButton ribbonButton29;
        private System.Windows.Forms.RibbonTab ribbonTab9;
        private System.Windows.Forms.RibbonPanel ribbonPanel3;
        private System.Windows.Forms.RibbonPanel ribbonPanel6;
        private System.Windows.Forms.RibbonButton ribbonButton31;
        private System.Windows.Forms.RibbonButton ribbonButton32;
        private System.Windows.Forms.RibbonButton ribbonButton30;
        private System.Windows.Forms.RibbonButton ribbonButton33;
        private System.Windows.Forms.RibbonPanel ribbonPanel10;
        private System.Windows.Forms.RibbonButton ribbonButton34;
        private System.Windows.Forms.RibbonPanel ribbonPanel22;
        private System.Windows.Forms.RibbonButton ribbonButton35;
        private System.Windows.Forms.RibbonButton ribbonButton36;
        private System.Windows.Forms.RibbonButton ribbonButton37;
        private System.Windows.Forms.RibbonOrbOptionButton ribbonOrbOptionButton1;
        private System.Windows.Forms.RibbonOrbMenuItem ribbonOrbMenuItem7;
        private System.Windows.Forms.RibbonOrbMenuItem ribbonOrbMenuItem8;
        private System.Windows.Forms.RibbonButton ribbonButton38;
        private System.Windows.Forms.RibbonButton ribbonButton39;
        private System.Windows.Forms.RibbonButton ribbonButton40;
        private System.Windows.Forms.RibbonOrbMenuItem ribbonOrbMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem beendenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sSDAnzeigenToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        #region
        private bool isGetStatusRunning = true;
        private bool isAlertCheckRunning = true;

        #endregion
    }
}
