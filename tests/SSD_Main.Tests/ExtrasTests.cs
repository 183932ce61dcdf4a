// Geräte, mobile Zentrale, Hilfe, Updates, Versions-Info, Einstellungen.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SSD_Main.MsgBx;
using SSD_Main.ZALVITRO;
using Xunit;

namespace SSD_Main.Tests
{
    public class ExtrasTests
    {
        /// <summary>
        /// Reads Text from any control field, so labels and text boxes share this helper.
        /// </summary>
        private static string Text(object o, string field)
        {
            return Ui.Run(() => Ui.Field<Control>(o, field).Text);
        }

        private static string Unique(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        private static int ZentraleStatus()
        {
            // Status of the user_data row with id 3, which the mobZ page switches. Single requires
            // that row to exist exactly once.
            return Convert.ToInt32(Ui.Sql("SELECT status FROM user_data WHERE id=3;").Single()[0]);
        }

        // Wartet, bis Main die Seite T in panel5 zeigt (auf dem UI-Thread erzeugt).
        private static T Page<T>(Main m) where T : Control
        {
            T page = null;
            // Only the direct children of panel5 are searched, and the first control of type T
            // wins.
            Assert.True(Ui.Until(() => (page = Ui.Run(() => Ui.Field<Panel>(m, "panel5").Controls.OfType<T>().FirstOrDefault())) != null));
            return page;
        }

        [Fact]
        public void PhoneStatsListsAndDeletesChosenDevice()
        {
            string name = Unique("Handy ");
            Ui.Sql("INSERT INTO geraete (name, besitzer) VALUES (@0, 'Test');", name);
            Main m = Ui.OpenMain();
            try
            {
                Ui.Click(m, "ribbonButton27_Click");
                phone_stats page = Page<phone_stats>(m);
                DataGridView grid = Ui.Field<DataGridView>(page, "dataGridView1");
                DataGridViewRow row = null;
                // Column 1 holds the device name.
                Assert.True(Ui.Until(() => (row = Ui.Run(() => grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => (string)r.Cells[1].Value == name))) != null));
                // Setting CurrentCell selects the row that button2 is expected to delete.
                Ui.Run(() => grid.CurrentCell = row.Cells[1]);
                Ui.Clear();
                Ui.Call(page, "button2_Click", null, EventArgs.Empty);
                // The prompt puts the device name in quotes, so the name is matched together with
                // the closing quote.
                Ui.Message(name + "\" wirklich gelöscht");
                Assert.Empty(Ui.Sql("SELECT * FROM geraete WHERE name=@0;", name));
                // The grid must drop the row too, not only the table.
                Assert.DoesNotContain(name, Ui.Run(() => grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value).ToList()));
            }
            finally
            {
                Ui.Sql("DELETE FROM geraete WHERE name=@0;", name);
                Ui.CloseMain(m);
            }
        }

        [Fact]
        public void AddPhoneSavesDeviceWithOwner()
        {
            string owner = Unique("San ");
            string name = Unique("Handy ");
            Ui.Sql("INSERT INTO user_data (name) VALUES (@0);", owner);
            Main m = Ui.OpenMain();
            try
            {
                Ui.Clear();
                Ui.Click(m, "ribbonButton28_Click");
                addPhone f = Ui.Open<addPhone>();
                // The owner is picked by exact item text, so the inserted user_data name must be
                // among comboBox1's items.
                Ui.Run(() => { Ui.Field<TextBox>(f, "textBox1").Text = name; Ui.Field<ComboBox>(f, "comboBox1").SelectedItem = owner; });
                Ui.Call(f, "button1_Click", null, EventArgs.Empty);
                Ui.Message("hinzugefügt");
                Assert.Equal(owner, (string)Ui.Sql("SELECT besitzer FROM geraete WHERE name=@0;", name).Single()[0]);
            }
            finally
            {
                Ui.Sql("DELETE FROM geraete WHERE name=@0;", name);
                Ui.Sql("DELETE FROM user_data WHERE name=@0;", owner);
                Ui.CloseMain(m);
            }
        }

        [Fact]
        public void AddPhoneWithoutNameSavesNothing()
        {
            // COUNT(*) arrives as a long, hence the casts here and below.
            long before = (long)Ui.Sql("SELECT COUNT(*) FROM geraete;").Single()[0];
            Ui.Clear();
            // The form is opened without Main, and button1 is pressed while the name box is still
            // empty.
            addPhone f = Ui.Run(() => { addPhone a = new addPhone(); a.Show(); return a; });
            try
            {
                Ui.Call(f, "button1_Click", null, EventArgs.Empty);
                Ui.Message("Gerätenamen eingeben");
                Assert.Equal(before, (long)Ui.Sql("SELECT COUNT(*) FROM geraete;").Single()[0]);
            }
            finally
            {
                Ui.Run(() => f.Close());
            }
        }

        [Fact]
        public void MobZShowsAndSwitchesRow3()
        {
            int old = ZentraleStatus();
            // The status is forced to 2 so the page starts out inactive. The old value is written
            // back in finally.
            Ui.Sql("UPDATE user_data SET status=2 WHERE id=3;");
            Main m = Ui.OpenMain();
            try
            {
                Ui.Click(m, "label3_Click");
                mobZ page = Page<mobZ>(m);
                Assert.True(Ui.Until(() => Text(page, "label2") == "Die mobile Zentrale ist nicht aktiv."));
                // Each button1 call flips the status: 2 becomes 1 and the label says active, then
                // 1 goes back to 2.
                Ui.Call(page, "button1_Click", null, EventArgs.Empty);
                Assert.Equal(1, ZentraleStatus());
                Assert.Equal("Die mobile Zentrale ist aktiv.", Text(page, "label2"));
                Ui.Call(page, "button1_Click", null, EventArgs.Empty);
                Assert.Equal(2, ZentraleStatus());
            }
            finally
            {
                Ui.Sql("UPDATE user_data SET status=@0 WHERE id=3;", old);
                Ui.CloseMain(m);
            }
        }

        [Fact]
        public void HelpF1AndLogOpenWithXdgOpen()
        {
            // Ein falsches xdg-open vorn im PATH schreibt seine Argumente auf.
            string dir = Path.Combine(Path.GetTempPath(), "xdg" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string args = Path.Combine(dir, "args.txt");
            // The script appends each argument on its own line to args.txt, so three launches give
            // three lines.
            File.WriteAllText(Path.Combine(dir, "xdg-open"), "#!/bin/sh\nfor a in \"$@\"; do echo \"$a\" >> '" + args + "'; done\n");
            // Made executable so the shell lookup through PATH can run it.
            Process.Start("chmod", "+x " + Path.Combine(dir, "xdg-open")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // Prepended with ":" so this directory is searched before the one holding the real
            // xdg-open. PATH is restored in finally.
            Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
            Main m = Ui.OpenMain();
            try
            {
                Ui.Click(m, "ribbonButton6_Click");
                Ui.Call(m, "Main_KeyUp", null, new KeyEventArgs(Keys.F1));
                Ui.Click(m, "ribbonOrbRecentItem4_Click");
                // Three lines are expected: one from the help button, one from F1 and one from the
                // log menu item.
                Assert.True(Ui.Until(() => File.Exists(args) && File.ReadAllLines(args).Length == 3));
                string chm = Directory.GetCurrentDirectory() + "/help/Hilfe SSD.chm";
                // Sorted because the launches may finish in any order. "/help/..." sorts before
                // "/log/..." since h precedes l, which gives chm, chm, log.txt.
                Assert.Equal(new[] { chm, chm, Directory.GetCurrentDirectory() + "/log/log.txt" }, File.ReadAllLines(args).OrderBy(x => x));
                // The help file must actually exist at that path, not only be named.
                Assert.True(File.Exists(chm));
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
                Ui.CloseMain(m);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void CheckUpdateSaysCurrentForSameVersion()
        {
            Main m = Ui.OpenMain();
            try
            {
                Ui.Click(m, "ribbonOrbMenuItem1_Click");
                checkUpdate f = Ui.Open<checkUpdate>();
                // The update source must report 1.0.0, the same as the program, which gives the
                // up-to-date text.
                Assert.True(Ui.Until(() => Text(f, "label1") == "Das Programm ist aktuell (Version 1.0.0)."));
                Ui.Run(() => f.Close());
            }
            finally
            {
                Ui.CloseMain(m);
            }
        }

        [Fact]
        public void CheckUpdateUnreachableSourceShowsMessage()
        {
            // Kept so it can be restored in finally, because Default is shared by all tests.
            string url = Properties.Settings.Default.update_url;
            // Port 1 auf localhost: dort lauscht niemand.
            Properties.Settings.Default.update_url = "http://127.0.0.1:1/version.txt";
            Ui.Clear();
            checkUpdate f = null;
            try
            {
                // No button is pressed. The check runs once the form is created and shown, and its
                // failure must produce both the message and the label1 text.
                f = Ui.Run(() => { checkUpdate c = new checkUpdate(); c.Show(); return c; });
                Ui.Message("Update-Server ist nicht erreichbar");
                Assert.Equal("Die Suche nach Updates ist fehlgeschlagen.", Text(f, "label1"));
            }
            finally
            {
                Properties.Settings.Default.update_url = url;
                if (f != null) Ui.Run(() => f.Close());
            }
        }

        [Fact]
        public void VerInfoShowsNameAndVersion()
        {
            Main m = Ui.OpenMain();
            try
            {
                Ui.Click(m, "ribbonButton10_Click");
                verInfo f = Ui.Open<verInfo>();
                Assert.Equal("SSD_Main", Text(f, "label1"));
                Assert.Equal("Version 1.0.0", Text(f, "label2"));
                Ui.Run(() => f.Close());
            }
            finally
            {
                Ui.CloseMain(m);
            }
        }

        [Fact]
        public void EinstellungenSavesConnectionSettings()
        {
            // The original SMTP server is kept so it can be restored and saved again in finally.
            string smtp = Properties.Settings.Default.smtp_server;
            Main m = Ui.OpenMain();
            try
            {
                Ui.Clear();
                Ui.Click(m, "ribbonOrbMenuItem4_Click");
                einstellungen page = Page<einstellungen>(m);
                // The page must first show the current SMTP server and database name.
                Assert.True(Ui.Until(() => Text(page, "textBox3") == smtp && Text(page, "textBox2") == Properties.Settings.Default.db_name));
                Ui.Run(() => Ui.Field<TextBox>(page, "textBox3").Text = "smtp.test4711");
                Ui.Call(page, "button1_Click", null, EventArgs.Empty);
                Ui.Message("nächsten Start");
                // A new Settings instance reads the saved values, so this checks that button1
                // persisted the change rather than only setting Default.
                Assert.Equal("smtp.test4711", new Properties.Settings().smtp_server);
            }
            finally
            {
                // Saved again because the test's change was persisted, not only held in memory.
                Properties.Settings.Default.smtp_server = smtp;
                Properties.Settings.Default.Save();
                Ui.CloseMain(m);
            }
        }
    }
}
