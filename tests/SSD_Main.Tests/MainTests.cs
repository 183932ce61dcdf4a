/*
 * Checks the login form and the Main window. It covers wrong and correct logins, the stay-logged
 * shortcut and logout, status panels, rights per user, the debug toggle, hiding to the tray and
 * exiting. Handlers are called by name with a null sender and empty event args. Shared state, such
 * as the Settings.Default flags and the test rows in user_data and pc_user, is reset in finally so
 * that the remaining tests start from the same state.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SSD_Main.Properties;
using Xunit;

namespace SSD_Main.Tests
{
    public class MainTests
    {
        private static login ShowLogin()
        {
            return Ui.Run(() => { login l = new login(); l.Show(); return l; });
        }

        private static void Enter(login l, string name, string pw)
        {
            Ui.Run(() => { Ui.Field<TextBox>(l, "textBox1").Text = name; Ui.Field<TextBox>(l, "textBox2").Text = pw; });
            // The click handler is called only after both text boxes are filled.
            Ui.Call(l, "button1_Click", null, EventArgs.Empty);
        }

        [Fact]
        public void WrongLoginSaysSoAndStaysRightOneOpensMain()
        {
            Ui.Clear();
            login l = ShowLogin();
            Enter(l, "admin", "falsch");
            // A wrong password must report an error, keep the login form visible and open no
            // visible Main.
            Ui.Message("falsch");
            Assert.True(Ui.Run(() => l.Visible));
            Assert.DoesNotContain(Application.OpenForms.OfType<Main>(), m => m.Visible);

            Enter(l, "admin", "admin");
            Main main = Ui.Open<Main>();
            try
            {
                // The admin account is expected to have id 1, which user_id must carry into Main.
                Assert.Equal(1, main.user_id);
                // After success, login is hidden rather than closed, so it is disposed in finally.
                Assert.False(Ui.Run(() => l.Visible));
            }
            finally
            {
                Ui.CloseMain(main);
                Ui.Run(() => l.Dispose());
            }
        }

        [Fact]
        public void StayLoggedOpensMainDirectlyAndAbmeldenClearsIt()
        {
            // Both settings are set before the login form exists, so showing it should open Main
            // for user 1 without any input.
            Settings.Default.stayLogged = true;
            Settings.Default.userId = 1;
            login l = ShowLogin();
            Main main = Ui.Open<Main>();
            login back = null;
            try
            {
                Assert.True(Ui.Until(() => !Ui.Run(() => l.Visible)));
                // ribbonButton11 logs out: a new login form other than l must show, Main must hide
                // and stayLogged must be cleared.
                Ui.Click(main, "ribbonButton11_Click");
                Assert.True(Ui.Until(() => (back = Application.OpenForms.OfType<login>().FirstOrDefault(x => x != l && x.Visible)) != null));
                Assert.False(Ui.Run(() => main.Visible));
                Assert.False(Settings.Default.stayLogged);
            }
            finally
            {
                Settings.Default.stayLogged = false;
                Ui.CloseMain(main);
                Ui.Run(() => { l.Dispose(); if (back != null) back.Dispose(); });
            }
        }

        [Fact]
        public void PanelsShowMedicsButZentraleColouredByStatus()
        {
            // Ticks modulo 100000 give a tag of up to five digits, and every name built here
            // starts with it so that cleanup can match them with LIKE.
            string tag = "Panel" + DateTime.Now.Ticks % 100000;
            Ui.Sql("INSERT INTO user_data (name, klasse, status) VALUES (@0, '9a', 1), (@1, '9b', 4);", tag + "A", tag + "B");
            Main main = Ui.OpenMain();
            try
            {
                GroupBox box = Ui.Field<GroupBox>(main, "groupBox1");
                // Finds the panel whose second control shows the name and returns its colour, or
                // Color.Empty when no panel matches yet.
                Func<string, Color> colour = name => Ui.Run(() => box.Controls.OfType<Panel>().Where(p => p.Controls[1].Text == name).Select(p => p.BackColor).FirstOrDefault());
                // Status 1 is expected as Lime and status 4 as Red.
                Assert.True(Ui.Until(() => colour(tag + "A") == Color.Lime && colour(tag + "B") == Color.Red));
                // For the status 4 medic, the first control of the panel must be visible.
                Assert.True(Ui.Run(() => box.Controls.OfType<Panel>().First(p => p.Controls[1].Text == tag + "B").Controls[0].Visible));
                // Mobile Zentrale must never appear among the panels.
                Assert.DoesNotContain(Ui.Run(() => box.Controls.OfType<Panel>().Select(p => p.Controls[1].Text).ToList()), n => n == "Mobile Zentrale");

                // Umbenannt: das Feld folgt der id.
                Ui.Sql("UPDATE user_data SET status=2, name=@1 WHERE name=@0;", tag + "A", tag + "C");
                // The lookup still uses the old name, so the panel is expected to keep its label,
                // follow the row by id and turn Gray for status 2.
                Assert.True(Ui.Until(() => colour(tag + "A") == Color.Gray));
            }
            finally
            {
                Ui.CloseMain(main);
                Ui.Sql("DELETE FROM user_data WHERE name LIKE @0;", tag + "%");
            }
        }

        [Fact]
        public void RightsHideButtonsOfNonAdminButNotOfAdmin()
        {
            string tag = "rechte" + DateTime.Now.Ticks % 100000;
            // Every right is '0' for both users; the second differs only in admin '1', which alone
            // must show everything.
            Ui.Sql("INSERT INTO pc_user (name, benutzername, passwort, admin, alarmierung, app_user_add, app_user_verwaltung, pc_user_verwaltung, dienstplan) VALUES (@0, @0, '', '0', '0', '0', '0', '0', '0'), (@1, @1, '', '1', '0', '0', '0', '0', '0');", tag, tag + "admin");
            int user = Convert.ToInt32(Ui.Sql("SELECT id FROM pc_user WHERE benutzername=@0;", tag)[0][0]);
            int admin = Convert.ToInt32(Ui.Sql("SELECT id FROM pc_user WHERE benutzername=@0;", tag + "admin")[0][0]);
            // Two Main windows for different users are open at once, so each must keep its own
            // rights.
            Main restricted = Ui.OpenMain(user);
            Main full = Ui.OpenMain(admin);
            try
            {
                // Reads Visible by reflection because the fields have different types, such as
                // buttons, ribbon buttons and ribbon panels.
                Func<Main, string, bool> visible = (m, field) => Ui.Run(() => (bool)Ui.Field(m, field).GetType().GetProperty("Visible").GetValue(Ui.Field(m, field)));
                // The rights are applied after opening, so the first check waits for ribbonPanel18
                // to hide.
                Assert.True(Ui.Until(() => !visible(restricted, "ribbonPanel18")));
                Assert.False(visible(restricted, "button1"));
                Assert.False(visible(restricted, "ribbonButton26"));
                // button2 and ribbonButton25 stay visible for the user without rights.
                Assert.True(visible(restricted, "button2"));
                Assert.True(visible(restricted, "ribbonButton25"));

                // The field name is passed as the assert message so that a failure shows which
                // control stayed hidden.
                foreach (string f in new[] { "button1", "ribbonButton26", "ribbonButton22", "ribbonPanel18" })
                    Assert.True(visible(full, f), f);
            }
            finally
            {
                Ui.CloseMain(restricted);
                Ui.CloseMain(full);
                Ui.Sql("DELETE FROM pc_user WHERE benutzername LIKE @0;", tag + "%");
            }
        }

        [Fact]
        public void DebugModeTogglesAndSaysSo()
        {
            bool before = Settings.Default.isDebug;
            Main main = Ui.OpenMain();
            try
            {
                Ui.Clear();
                // Each call flips isDebug, and the message must contain the new value as
                // bool.ToString writes it, True or False.
                Ui.Call(main, "ribbonButton18_Click_1", null, EventArgs.Empty);
                Assert.Contains((!before).ToString(), Ui.Message("DEBUG MODE"));
                Assert.Equal(!before, Settings.Default.isDebug);
            }
            finally
            {
                // Restoring the previous flag leaves the debug state unchanged for later tests.
                Settings.Default.isDebug = before;
                Ui.CloseMain(main);
            }
        }
        [Fact]
        public void ClosingHidesToTrayAndSsdAnzeigenShowsIt()
        {
            Main main = Ui.OpenMain();
            try
            {
                // Closing must hide Main without disposing it, and the tray menu item must bring
                // it back.
                Ui.Run(() => main.Close());
                Assert.False(Ui.Run(() => main.Visible));
                Assert.False(main.IsDisposed);
                Ui.Click(main, "sSDAnzeigenToolStripMenuItem_Click");
                Assert.True(Ui.Until(() => Ui.Run(() => main.Visible)));
            }
            finally
            {
                Ui.CloseMain(main);
            }
        }

        [Fact]
        public void BeendenAsksThenStopsThreadsAndExits()
        {
            Main main = Ui.OpenMain();
            // Application.Exit verwirft alle Formulare: die Seiten (home.Instance ...) sollen für die übrigen Tests bleiben.
            Ui.Run(() => Ui.Field<Panel>(main, "panel5").Controls.Clear());
            try
            {
                // With Accept false, the first exit attempt must change nothing: the alert check
                // keeps running and Main stays undisposed.
                Ui.Accept = false;
                Ui.Call(main, "ribbonOrbMenuItem3_Click", null, EventArgs.Empty);
                Assert.True(Ui.Field<bool>(main, "isAlertCheckRunning"));
                Assert.False(main.IsDisposed);

                Ui.Accept = true;
                Ui.Clear();
                // With Accept true, the exit must confirm with a message, clear both running flags
                // and dispose Main.
                Ui.Call(main, "ribbonOrbMenuItem3_Click", null, EventArgs.Empty);
                Ui.Message("wirklich beendet");
                Assert.False(Ui.Field<bool>(main, "isAlertCheckRunning"));
                Assert.False(Ui.Field<bool>(main, "isGetStatusRunning"));
                Assert.True(Ui.Until(() => main.IsDisposed));
            }
            finally
            {
                // Accept is set back to true for the tests that follow; CloseMain runs only if the
                // exit did not already dispose Main.
                Ui.Accept = true;
                if (!main.IsDisposed) Ui.CloseMain(main);
            }
        }
    }
}
