/*
 * Drives the Main form and its child windows against the shared database and a real mail account
 * to check the alert and notification paths. Tests either send mails themselves with Send or let
 * the application send them. They then look in the same mailbox for bodies such as GSA/<id> or
 * BEN/<id>/<title>/<text>. Medics are inserted with random ids so that their bodies stay unique
 * when other runs share the account. Each test cleans up its rows, forms and settings in finally,
 * because Properties.Settings.Default and the database persist across tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using System.Threading;
using System.Windows.Forms;
using SSD_Main.MsgBx;
using Xunit;

namespace SSD_Main.Tests
{
    public class MailTests
    {
        private static readonly Random rnd = new Random();
        /// <summary>
        /// Uses the dd.MM.yyyy form that the tests expect in SDienstDate and offDate, so the
        /// strings can be compared directly.
        /// </summary>
        private static string Today { get { return DateTime.Now.ToString("dd.MM.yyyy"); } }

        // Ein Sanitäter mit seltener id, damit GSA/<id> und BEN/<id> im geteilten Postfach eindeutig sind.
        private static int Medic(string name, int status)
        {
            // Next excludes its upper bound, so ids run from 100000 to 999998 and always have six
            // digits.
            int id = rnd.Next(100000, 999999);
            Ui.Sql("INSERT INTO user_data (id, name, status) VALUES (@0, @1, @2)", id, name, status);
            return id;
        }

        private static void Send(string body)
        {
            // Sender and recipient are the same account, so the message lands in the mailbox the
            // tests read. The server comes from the same settings object the application uses.
            SmtpClient c = new SmtpClient(Properties.Settings.Default.smtp_server) { EnableSsl = true, Credentials = new System.Net.NetworkCredential("api@alerts.example", "MAIL_PASSWORD_PLACEHOLDER") };
            c.Send(new MailMessage("api@alerts.example", "api@alerts.example", "alert", body));
        }

        [Fact]
        public void SekMailShowsAlertWithItsTextAndIsDeleted()
        {
            string id = Guid.NewGuid().ToString("N"), text = "SEK Einsatz Turnhalle " + id, server = Properties.Settings.Default.pop3_server;
            // Der Alarm liegt unter einer neueren Mail, und die erste Abfrage schlägt fehl.
            Send(text);
            // Sending the alert first and the BEN mail second puts a newer message above the
            // alert, so the application has to find the alert below the newest mail.
            Ui.Mails(t => t == text, 1, false);
            Send("BEN/0/Info/" + id);
            Ui.Mails(t => t.EndsWith(id), 2, false);
            Ui.Clear();
            // A .invalid host never resolves, so the background query at start-up fails and
            // reports the message checked next.
            Properties.Settings.Default.pop3_server = "nohost.invalid";
            Main m = Ui.OpenMain();
            try
            {
                Ui.Message("Hinergrundabfrage");
                // Restoring the real server after that failure lets a later query succeed, and the
                // rest of the test depends on it.
                Properties.Settings.Default.pop3_server = server;
                alert w = null;
                // The alert window is picked by its label2 text because other alert windows may be
                // open; w keeps it for the button clicks below.
                Assert.True(Ui.Until(() => (w = Application.OpenForms.OfType<alert>().FirstOrDefault(a => Ui.Field<Label>(a, "label2").Text.Contains(text))) != null, 30000));
                // Once the alert is shown, its mail is expected to be gone from the mailbox within
                // 15 seconds.
                Assert.True(Ui.Until(() => Ui.Mails(t => t == text, 0, false).Count == 0, 15000));
                // button1 opens an allert window, which is closed at once so it does not stay open
                // for later tests.
                Ui.Click(w, "button1_Click");
                allert al = Ui.Open<allert>();
                Ui.Run(() => al.Close());
                // button2 must close this alert window itself; the check is against w, not against
                // every alert form.
                Ui.Click(w, "button2_Click");
                Assert.True(Ui.Until(() => !Application.OpenForms.OfType<alert>().Contains(w)));
            }
            finally { Properties.Settings.Default.pop3_server = server; Ui.Mails(t => t.EndsWith(id)); Ui.CloseMain(m); }
        }

        [Fact]
        public void AktiveAlarmeTabShowsWhileAnAlertIsActive()
        {
            // Only these columns are given, so state takes its column default, which the update
            // below expects to be 0.
            Ui.Sql("INSERT INTO alert (sw, alert_usr, ort, zeit, extra) VALUES ('Tabtest', '', '', '', '')");
            Main m = Ui.OpenMain();
            try
            {
                RibbonTab tab = Ui.Field<RibbonTab>(m, "ribbonTab3");
                // ribbonTab3 is expected to show while an alert with state 0 exists; up to 30
                // seconds are allowed for the periodic check.
                Assert.True(Ui.Until(() => tab.Visible, 30000));
                // The update marks every alert still at state 0, not only the test row, so the tab
                // must hide.
                Ui.Sql("UPDATE alert SET state=1 WHERE state=0");
                Assert.True(Ui.Until(() => !tab.Visible, 30000));
            }
            finally { Ui.Sql("DELETE FROM alert WHERE sw='Tabtest'"); Ui.CloseMain(m); }
        }

        [Fact]
        public void GsaWritesAlertAndSendsOneMailPerActiveMedic()
        {
            // Moves every active medic to status 2 so that only the two medics inserted next are
            // active; these rows stay at 2 afterwards.
            Ui.Sql("UPDATE user_data SET status=2 WHERE status=1");
            int a = Medic("GSA Anna", 1), b = Medic("GSA Bernd", 1);
            Main m = Ui.OpenMain();
            try
            {
                Ui.Clear();
                Ui.Click(m, "button2_Click");
                Ui.Open<GSA>();
                Ui.Message("Großschadenslage wurde gemeldet");
                // Exactly one mail per active medic is expected, each body being GSA/ followed by
                // that medic's id.
                List<string> mails = Ui.Mails(t => t == "GSA/" + a || t == "GSA/" + b, 2);
                Assert.Equal(2, mails.Count);
                Assert.Contains("GSA/" + a, mails);
                Assert.Contains("GSA/" + b, mails);
                // The LIKE pattern finds the GSA row naming Anna, and the next assert requires
                // Bernd in the same alert_usr text, so both names must go into one row. [0][0]
                // fails if no row matches.
                string names = (string)Ui.Sql("SELECT alert_usr FROM alert WHERE sw='GSA' AND alert_usr LIKE @0", "%GSA Anna%")[0][0];
                Assert.Contains("GSA Bernd", names);
            }
            finally
            {
                // ToList copies OpenForms first, because closing a form removes it from the
                // collection being enumerated.
                Ui.Run(() => { foreach (GSA g in Application.OpenForms.OfType<GSA>().ToList()) g.Close(); });
                Ui.Sql("DELETE FROM alert WHERE sw='GSA'");
                Ui.Sql("DELETE FROM user_data WHERE id IN (@0, @1)", a, b);
                Ui.CloseMain(m);
            }
        }

        [Fact]
        public void GsaWithoutActiveMedicSaysSoAndSavesNothing()
        {
            // With no medic left at status 1, the GSA button is expected to report that and store
            // no alert.
            Ui.Sql("UPDATE user_data SET status=2 WHERE status=1");
            int before = Ui.Sql("SELECT id FROM alert").Count;
            Main m = Ui.OpenMain();
            try
            {
                Ui.Clear();
                Ui.Click(m, "button2_Click");
                Ui.Message("Keine Sanitäter in der Bereitschaft");
                // The count taken before the click must be unchanged, showing that no alert row
                // was written.
                Assert.Equal(before, Ui.Sql("SELECT id FROM alert").Count);
            }
            finally
            {
                Ui.Run(() => { foreach (GSA g in Application.OpenForms.OfType<GSA>().ToList()) g.Close(); });
                Ui.CloseMain(m);
            }
        }

        [Fact]
        public void SndBenSendsBenMailToChosenMedic()
        {
            int id = Medic("Ben Berta", 2);
            Main m = Ui.OpenMain();
            try
            {
                Ui.Click(m, "ribbonButton35_Click");
                sndBen f = Ui.Open<sndBen>();
                Ui.Run(() =>
                {
                    ComboBox c = Ui.Field<ComboBox>(f, "comboBox1");
                    // IndexOf gives -1 when the name is missing, which clears the selection, so
                    // the inserted medic must already be in the list.
                    c.SelectedIndex = c.Items.IndexOf("Ben Berta");
                    Ui.Field<TextBox>(f, "textBox1").Text = "Treffen";
                    Ui.Field<TextBox>(f, "textBox2").Text = "Heute 14 Uhr";
                });
                Ui.Clear();
                // The handler is called directly with a null sender, so it must not depend on
                // sender.
                Ui.Call(f, "button1_Click", null, EventArgs.Empty);
                Ui.Message("Benachrichtigung wurde gesendet");
                // The body joins prefix, medic id, title and text with slashes, and exactly one
                // such mail is expected.
                Assert.Equal(new[] { "BEN/" + id + "/Treffen/Heute 14 Uhr" }, Ui.Mails(t => t.StartsWith("BEN/" + id + "/"), 1));
            }
            finally { Ui.Sql("DELETE FROM user_data WHERE id=@0", id); Ui.CloseMain(m); }
        }

        [Fact]
        public void SndBenWithoutTitleSendsNothing()
        {
            int id = Medic("Ben Carl", 2);
            // The form is opened on its own without Main, and no title is entered before the send
            // click.
            sndBen f = Ui.Run(() => { sndBen s = new sndBen(); s.Show(); return s; });
            try
            {
                Ui.Clear();
                Ui.Call(f, "button1_Click", null, EventArgs.Empty);
                Ui.Message("Bitte einen Titel eingeben");
                // A missing mail cannot be waited for, so a fixed two-second pause gives any mail
                // sent anyway time to arrive before checking that none did.
                Thread.Sleep(2000);
                Assert.Empty(Ui.Mails(t => t.StartsWith("BEN/" + id + "/")));
            }
            finally { Ui.Run(() => f.Close()); Ui.Sql("DELETE FROM user_data WHERE id=@0", id); }
        }

        [Fact]
        public void SonderdienstActivationSendsBenToMedicsOnDuty()
        {
            // Status 1 puts the medic on duty, so the activation must reach this medic.
            int id = Medic("Sonder Sina", 1);
            Main m = Ui.OpenMain();
            try
            {
                Ui.Click(m, "ribbonButton33_Click");
                // Activation is expected to store today's date in SDienstDate and to show
                // ribbonTab9.
                Assert.True(Ui.Until(() => Properties.Settings.Default.SDienstDate == Today));
                Assert.True(Ui.Field<RibbonTab>(m, "ribbonTab9").Visible);
                Assert.Equal(new[] { "BEN/" + id + "/Sonderdienst/Der Sonderdienstplan ist ab SOFORT in Kraft" }, Ui.Mails(t => t.StartsWith("BEN/" + id + "/"), 1));
            }
            finally
            {
                // Saving the cleared date keeps a persisted value from marking the Sonderdienst as
                // already active in later runs.
                Properties.Settings.Default.SDienstDate = "";
                Properties.Settings.Default.Save();
                Ui.Sql("DELETE FROM user_data WHERE id=@0", id);
                Ui.CloseMain(m);
            }
        }

        // Die Uhrzeit kommt aus DateTime.Now: eine Zeitzone, in der es 20 Uhr ist, macht den Test von der Uhr unabhängig.
        [Fact]
        public void At1515AllMedicsGoOffDutyOnceADay()
        {
            int id = Medic("Feierabend Fritz", 1);
            string tz = Environment.GetEnvironmentVariable("TZ");
            // The offset makes local time 20 o'clock. At 03 UTC, off is 17; that is above 14, so
            // it becomes -7 and gives Etc/GMT+7. Etc names carry the inverted sign, so that zone
            // is UTC-7, and 03 minus 7 is 20. The shift by 24 keeps off between -9 and 14, within
            // the Etc zones that exist.
            int off = 20 - DateTime.UtcNow.Hour;
            if (off > 14) off -= 24;
            Environment.SetEnvironmentVariable("TZ", "Etc/GMT" + (off >= 0 ? "-" : "+") + Math.Abs(off));
            // ClearCachedData drops the cached local zone so that the new TZ takes effect for
            // DateTime.Now.
            TimeZoneInfo.ClearCachedData();
            Main m = Ui.OpenMain();
            // Clearing offDate after Main opens makes today count as not yet handled.
            Properties.Settings.Default.offDate = "";
            try
            {
                // Once the daily switch has run, offDate holds today's date and the medic must be
                // at status 2.
                Assert.True(Ui.Until(() => Properties.Settings.Default.offDate == Today, 30000));
                Assert.Equal(2, Ui.Sql("SELECT status FROM user_data WHERE id=@0", id)[0][0]);
                // Einmal am Tag: wer danach wieder in den Dienst geht, bleibt es.
                Ui.Sql("UPDATE user_data SET status=1 WHERE id=@0", id);
                // Twelve seconds without a change show that the switch does not repeat while
                // offDate already holds today.
                Thread.Sleep(12000);
                Assert.Equal(1, Ui.Sql("SELECT status FROM user_data WHERE id=@0", id)[0][0]);
            }
            finally
            {
                Ui.CloseMain(m);
                // TZ and the zone cache are restored so that later tests see the machine's local
                // time again.
                Environment.SetEnvironmentVariable("TZ", tz);
                TimeZoneInfo.ClearCachedData();
                Ui.Sql("DELETE FROM user_data WHERE id=@0", id);
            }
        }
    }
}
