/*
 * Runs the user-management dialogs end to end against the live MySQL database. Each test works on
 * a name with a random suffix, opens forms from Main or on their own, fills their controls, calls
 * their private click handlers by name and then checks both the tables and the refreshed grids or
 * panels. Login hands back the login form it created, and each test disposes it after closing the
 * Main it opened. Every test deletes its own rows in a finally block, so a failed assertion does
 * not leave its data behind.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using SSD_Main.MsgBx;
using SSD_Main.ZALVITRO;
using Xunit;

namespace SSD_Main.Tests
{
    public class BenutzerTests
    {
        /// <summary>
        /// Appends the first 8 characters of a new GUID without hyphens to the prefix, so each run
        /// works on rows that no other test or earlier run created.
        /// </summary>
        private static string Unique(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>
        /// Converts column 0 of the first result row to int, so it serves both COUNT(*) queries and
        /// single-value lookups such as the status check.
        /// </summary>
        private static int Count(string sql, params object[] args)
        {
            return Convert.ToInt32(Ui.Sql(sql, args)[0][0]);
        }

        // Schreibt die Texte der Reihe nach in textBox1, textBox2, ...
        private static void Fill(Form f, params string[] texts)
        {
            // An empty string still overwrites its box, which the negative tests use to leave a
            // required field blank.
            Ui.Run(() => { for (int i = 0; i < texts.Length; i++) Ui.Field<TextBox>(f, "textBox" + (i + 1)).Text = texts[i]; });
        }

        // Meldet sich über ein neues Anmeldefenster an; login öffnet Main selbst.
        private static Main Login(out login l, string user, string pw)
        {
            // Set to false before the form is created, so every login in these tests starts from
            // the same setting.
            Properties.Settings.Default.stayLogged = false;
            // The out parameter hands the login form back so the caller can dispose it in its
            // finally block.
            login f = l = Ui.Run(() => { login x = new login(); x.Show(); return x; });
            Fill(f, user, pw);
            // Main is only searched for after this click, because the button handler is what opens
            // it.
            Ui.Call(f, "button1_Click", null, EventArgs.Empty);
            return Ui.Open<Main>();
        }

        /// <summary>
        /// True once some row of the page's dataGridView1 has exactly this text in column col. The
        /// cell value is cast to string, so that column must hold strings or nulls.
        /// </summary>
        private static bool Lists(UserControl page, int col, string text)
        {
            DataGridView grid = Ui.Field<DataGridView>(page, "dataGridView1");
            return Ui.Until(() => Ui.Run(() => grid.Rows.Cast<DataGridViewRow>().Any(r => (string)r.Cells[col].Value == text)));
        }

        [Fact]
        public void LoadGetDataShowsWhileMainLoadsPanels()
        {
            string name = Unique("Lade");
            Ui.Sql("INSERT INTO user_data (name, klasse) VALUES (@0, '9a')", name);
            login l = null;
            Main m = null;
            // A connection of its own is needed because a MySQL table lock belongs to the session
            // that took it.
            MySqlConnection lockConn = new MySqlConnection("server=" + Properties.Settings.Default.db_server + ";user=root;database=" + Properties.Settings.Default.db_name + ";port=3306;password=DB_PASSWORD_PLACEHOLDER");
            try
            {
                lockConn.Open();
                // A WRITE lock blocks reads of user_data from every other session, so Main stalls
                // while loading and LoadGetData stays on screen long enough to be found.
                new MySqlCommand("LOCK TABLES user_data WRITE", lockConn).ExecuteNonQuery();
                m = Login(out l, "admin", "admin");
                LoadGetData load = null;
                // Takes the last visible LoadGetData among the open forms and keeps it in load for
                // the dispose check at the end.
                Assert.True(Ui.Until(() => (load = Ui.Run(() => Application.OpenForms.OfType<LoadGetData>().LastOrDefault(f => f.Visible))) != null));
                // While the lock is held, Main's user field is still null, which shows that no
                // panels exist before the data arrives.
                Assert.Null(Ui.Field(m, "user"));
                new MySqlCommand("UNLOCK TABLES", lockConn).ExecuteNonQuery();
                // Counted after the unlock. Id 3 is left out because the assertion expects one
                // panel per user_data row except that one; for example, 12 rows including id 3
                // must give 11 panels.
                int rows = Count("SELECT COUNT(*) FROM user_data WHERE NOT id='3'");
                Assert.True(Ui.Until(() => Ui.Run(() => Ui.Field<GroupBox>(m, "groupBox1").Controls.OfType<Panel>().Count()) == rows));
                // After loading, the form must be disposed, not merely hidden.
                Assert.True(Ui.Until(() => load.IsDisposed));
            }
            finally
            {
                // Close allein gäbe die Verbindung mit ihrer Sperre nur in den Pool zurück.
                if (lockConn.State == System.Data.ConnectionState.Open)
                    new MySqlCommand("UNLOCK TABLES", lockConn).ExecuteNonQuery();
                lockConn.Close();
                if (m != null) Ui.CloseMain(m);
                if (l != null) Ui.Run(() => l.Dispose());
                Ui.Sql("DELETE FROM user_data WHERE name=@0", name);
            }
        }

        [Fact]
        public void PanelClickSetsStatusAndMainRecolours()
        {
            string name = Unique("San");
            // Status 2 is the value the dialog must show as "außer Dienst".
            Ui.Sql("INSERT INTO user_data (name, klasse, status) VALUES (@0, '9a', 2)", name);
            login l;
            Main m = Login(out l, "admin", "admin");
            try
            {
                Panel p = null;
                // The user field is null until Main has built its panels, hence the empty-array
                // fallback. The panel is picked by the text of its second child control.
                Assert.True(Ui.Until(() => (p = Ui.Run(() => (Ui.Field<Panel[]>(m, "user") ?? new Panel[0]).FirstOrDefault(x => x.Controls[1].Text == name))) != null));
                // p_Click runs on a pool task, so this thread stays free to look for change_state
                // while the handler may still be inside its call.
                Task.Run(() => Ui.Call(m, "p_Click", p, EventArgs.Empty));
                change_state f = Ui.Open<change_state>();
                // label1 and label2 are joined with "|" so one assertion checks the name and the
                // status text together.
                Assert.Equal(name + "|Status: außer Dienst", Ui.Run(() => Ui.Field<Label>(f, "label1").Text + "|" + Ui.Field<Label>(f, "label2").Text));
                // button3 must store status 4, and Main must then turn the same panel red.
                Ui.Call(f, "button3_Click", null, EventArgs.Empty);
                Assert.Equal(4, Count("SELECT status FROM user_data WHERE name=@0", name));
                Assert.True(Ui.Until(() => Ui.Run(() => p.BackColor) == Color.Red));
            }
            finally
            {
                Ui.CloseMain(m);
                Ui.Run(() => l.Dispose());
                Ui.Sql("DELETE FROM user_data WHERE name=@0", name);
            }
        }

        [Fact]
        public void AppUserIsAddedListedAndRemoved()
        {
            string name = Unique("App");
            Main m = Ui.OpenMain();
            try
            {
                Ui.Click(m, "ribbonButton7_Click");
                addUser a = Ui.Open<addUser>();
                // The four text boxes get the name, the class, the lowercased name and the
                // password.
                Fill(a, name, "10b", name.ToLower(), "geheim");
                Ui.Call(a, "button1_Click", null, EventArgs.Empty);
                object[] row = Ui.Sql("SELECT * FROM user_data WHERE name=@0", name).Single();
                // Column 0 is skipped. The rest must match in table order: lowercased name,
                // login.hash of the password, name, class, and status 2, although no status was
                // entered.
                Assert.Equal(new object[] { name.ToLower(), login.hash("geheim"), name, "10b", 2 }, row.Skip(1));

                // ribbonButton3 shows the benutzerverwaltung page, whose grid must list the new
                // name in column 0.
                Ui.Call(m, "ribbonButton3_Click", null, EventArgs.Empty);
                Assert.True(Lists(benutzerverwaltung.Instance, 0, name));

                Ui.Click(m, "ribbonButton18_Click");
                removeAppUser d = Ui.Open<removeAppUser>();
                // The item is chosen by its exact text. IndexOf gives -1 if the name is absent,
                // which leaves nothing selected.
                Ui.Run(() => { ComboBox cb = Ui.Field<ComboBox>(d, "comboBox1"); cb.SelectedIndex = cb.Items.IndexOf(name); });
                Ui.Call(d, "button1_Click", null, EventArgs.Empty);
                Assert.Equal(0, Count("SELECT COUNT(*) FROM user_data WHERE name=@0", name));
            }
            finally
            {
                Ui.CloseMain(m);
                Ui.Sql("DELETE FROM user_data WHERE name=@0", name);
            }
        }

        [Fact]
        public void AddUserWithoutNameSavesNothing()
        {
            int before = Count("SELECT COUNT(*) FROM user_data");
            addUser a = Ui.Run(() => new addUser());
            Ui.Clear();
            Fill(a, "", "9a", Unique("ohne"), "pw");
            Ui.Call(a, "button1_Click", null, EventArgs.Empty);
            // A blank textBox1 must trigger a message containing "Namen" and leave the row count
            // unchanged.
            Ui.Message("Namen");
            Assert.Equal(before, Count("SELECT COUNT(*) FROM user_data"));
            Ui.Run(() => a.Dispose());
        }

        [Fact]
        public void NewPcUserWithoutRightDoesNotSeeItsButton()
        {
            string user = Unique("pc");
            Main m = Ui.OpenMain();
            login l = null;
            Main m2 = null;
            try
            {
                Ui.Click(m, "ribbonButton16_Click");
                addPcUser a = Ui.Open<addPcUser>();
                Fill(a, "Test PC", user, "pw");
                // Unticking the third rights box must store "0" in app_user_add, which the query
                // returns as a string.
                Ui.Run(() => Ui.Field<CheckBox[]>(a, "right")[2].Checked = false);
                Ui.Call(a, "button1_Click", null, EventArgs.Empty);
                Assert.Equal("0", Ui.Sql("SELECT app_user_add FROM pc_user WHERE benutzername=@0", user).Single()[0]);
                Ui.Call(m, "ribbonButton15_Click", null, EventArgs.Empty);
                Assert.True(Lists(pc_user.Instance, 1, user));

                // Logging in as the new pc_user opens a second Main, whose ribbon must hide
                // ribbonButton26 and still show ribbonButton25.
                m2 = Login(out l, user, "pw");
                Assert.True(Ui.Until(() => !Ui.Field<RibbonButton>(m2, "ribbonButton26").Visible));
                Assert.True(Ui.Field<RibbonButton>(m2, "ribbonButton25").Visible);
            }
            finally
            {
                if (m2 != null) Ui.CloseMain(m2);
                Ui.CloseMain(m);
                if (l != null) Ui.Run(() => l.Dispose());
                Ui.Sql("DELETE FROM pc_user WHERE benutzername=@0", user);
            }
        }

        [Fact]
        public void AddPcUserWithoutPasswordSavesNothing()
        {
            string user = Unique("pc");
            addPcUser a = Ui.Run(() => new addPcUser());
            Ui.Clear();
            // An empty third box, the password, must block saving.
            Fill(a, "Test PC", user, "");
            Ui.Call(a, "button1_Click", null, EventArgs.Empty);
            Ui.Message("Benutzername und Passwort");
            Assert.Equal(0, Count("SELECT COUNT(*) FROM pc_user WHERE benutzername=@0", user));
            Ui.Run(() => a.Dispose());
        }

        [Fact]
        public void RemovePcUserDeletesOnlyWhenConfirmed()
        {
            string user = Unique("pc");
            Ui.Sql("INSERT INTO pc_user (name, benutzername, passwort) VALUES ('Weg', @0, 'x')", user);
            Main m = Ui.OpenMain();
            try
            {
                // The first pass declines the confirmation, so the count stays 1. The second pass
                // accepts, so it drops to 0.
                foreach (bool yes in new[] { false, true })
                {
                    Ui.Accept = yes;
                    Ui.Click(m, "ribbonButton19_Click");
                    removePcUser d = Ui.Open<removePcUser>();
                    // Entries read as name followed by the benutzername in brackets, here "Weg ("
                    // + user + ")".
                    Ui.Run(() => { ComboBox cb = Ui.Field<ComboBox>(d, "comboBox1"); cb.SelectedIndex = cb.Items.IndexOf("Weg (" + user + ")"); });
                    Ui.Call(d, "button1_Click", null, EventArgs.Empty);
                    Assert.Equal(yes ? 0 : 1, Count("SELECT COUNT(*) FROM pc_user WHERE benutzername=@0", user));
                    Ui.Run(() => d.Dispose());
                }
            }
            finally
            {
                // Accept is static, so it is set back to true for the tests that follow, even if a
                // pass failed.
                Ui.Accept = true;
                Ui.CloseMain(m);
                Ui.Sql("DELETE FROM pc_user WHERE benutzername=@0", user);
            }
        }
    }
}
