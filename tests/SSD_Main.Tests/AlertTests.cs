/*
 * Tests of the alarm, current-alert, history and report screens. Each test names the private click
 * handlers it triggers, then asserts on alert and protokoll rows, grid columns, message texts and
 * mails. Keys and names come from Uniq so that rows left by other runs cannot match. Each test
 * prepares its rows with INSERT statements, opens Main, and in its finally block closes Main and
 * passes DELETE statements for the rows it used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using SSD_Main.MsgBx;
using SSD_Main.ZALVITRO;
using Xunit;

namespace SSD_Main.Tests
{
    public class AlertTests
    {
        /// <summary>
        /// Gives "T" followed by the first 10 hex digits of a new GUID, 11 characters in all.
        /// </summary>
        static string Uniq() { return "T" + Guid.NewGuid().ToString("N").Substring(0, 10); }

        /// <summary>
        /// The alert_usr value ends in ", ", the shape the first test expects the alarm form to
        /// write. zeit has the dd.MM.yyyy HH:mm shape. The id is looked up by sw, which is unique
        /// because it comes from Uniq.
        /// </summary>
        static string AddAlert(string sw, int state)
        {
            Ui.Sql("INSERT INTO alert (sw, alert_usr, ort, zeit, extra, state) VALUES (@0, 'A, ', 'Hof', '01.02.2026 10:00', '', @1)", sw, state);
            return Ui.Sql("SELECT id FROM alert WHERE sw=@0", sw)[0][0].ToString();
        }

        /// <summary>
        /// The medic gets status 1, and the new id is found again by the unique name.
        /// </summary>
        static string AddMedic(string name)
        {
            Ui.Sql("INSERT INTO user_data (name, klasse, status) VALUES (@0, 'T', 1)", name);
            return Ui.Sql("SELECT id FROM user_data WHERE name=@0", name)[0][0].ToString();
        }

        /// <summary>
        /// Each cell value is cast to string, so a column holding another type throws
        /// InvalidCastException instead of being listed.
        /// </summary>
        static List<string> Column(DataGridView g, int c)
        {
            return Ui.Run(() => g.Rows.Cast<DataGridViewRow>().Select(x => (string)x.Cells[c].Value).ToList());
        }

        /// <summary>
        /// A medic missing from the checked list gives index -1, and SetItemChecked then throws
        /// ArgumentOutOfRangeException before any handler runs. The extra text is always "Zusatz "
        /// plus the place, which the tests later expect.
        /// </summary>
        static allert OpenAllert(Main m, string sw, string ort, params string[] medics)
        {
            Ui.Click(m, "button1_Click");
            allert f = Ui.Open<allert>();
            Ui.Run(() =>
            {
                CheckedListBox list = Ui.Field<CheckedListBox>(f, "checkedListBox1");
                foreach (string medic in medics)
                    list.SetItemChecked(list.Items.IndexOf(medic), true);
                Ui.Field<TextBox>(f, "textBox1").Text = sw;
                Ui.Field<TextBox>(f, "textBox2").Text = ort;
                Ui.Field<TextBox>(f, "textBox3").Text = "Zusatz " + ort;
            });
            return f;
        }

        [Fact]
        public void AlarmierungSavesAlertAndMailsEachTickedMedic()
        {
            string a = Uniq(), b = Uniq(), sw = Uniq(), ort = Uniq();
            string ida = AddMedic(a), idb = AddMedic(b);
            Main m = Ui.OpenMain();
            try
            {
                allert f = OpenAllert(m, sw, ort, a, b);
                Ui.Clear();
                Ui.Call(f, "button1_Click", null, EventArgs.Empty);
                Ui.Message("Alarm wurde ausgelöst");
                // Single fails unless exactly one alert row carries this keyword.
                object[] row = Ui.Sql("SELECT * FROM alert WHERE sw=@0", sw).Single();
                // Row indices follow the table's column order: 2 names, 3 place, 4 time, 5 extra
                // text, 6 state. Medics a and b must be joined as "a, b, " with a trailing
                // separator, and a new alert must start with state 0.
                Assert.Equal(a + ", " + b + ", ", row[2]);
                Assert.Equal(ort, row[3]);
                Assert.Matches(new Regex(@"^\d\d\.\d\d\.\d{4} \d\d:\d\d$"), (string)row[4]);
                Assert.Equal("Zusatz " + ort, row[5]);
                Assert.Equal(0, row[6]);
                // One mail per ticked medic is expected, shaped ALERT/id/keyword/place/extra. For
                // medic id 17, keyword Tx and place Ty that is "ALERT/17/Tx/Ty/Zusatz Ty".
                List<string> mails = Ui.Mails(t => t.Contains(sw), 2);
                Assert.Equal(2, mails.Count);
                Assert.Contains("ALERT/" + ida + "/" + sw + "/" + ort + "/Zusatz " + ort, mails);
                Assert.Contains("ALERT/" + idb + "/" + sw + "/" + ort + "/Zusatz " + ort, mails);
            }
            finally
            {
                Ui.CloseMain(m);
                Ui.Sql("DELETE FROM user_data WHERE name IN (@0, @1)", a, b);
                Ui.Sql("DELETE FROM alert WHERE sw=@0", sw);
            }
        }

        [Fact]
        public void AlarmierungWithoutStichwortSavesNothing()
        {
            string a = Uniq(), ort = Uniq();
            AddMedic(a);
            Main m = Ui.OpenMain();
            try
            {
                allert f = OpenAllert(m, "", ort, a);
                Ui.Clear();
                Ui.Call(f, "button1_Click", null, EventArgs.Empty);
                Ui.Message("Bitte ein Stichwort eingeben");
                Assert.Empty(Ui.Sql("SELECT * FROM alert WHERE ort=@0", ort));
                // After rejecting the empty keyword the alarm form must still be open, so the test
                // closes it itself.
                Assert.True(Ui.Run(() => f.Visible));
                Ui.Run(() => f.Close());
            }
            finally
            {
                Ui.CloseMain(m);
                Ui.Sql("DELETE FROM user_data WHERE name=@0", a);
            }
        }

        [Fact]
        public void StatusAnzeigenEndsSelectedAlert()
        {
            string sw = Uniq();
            // State 0 makes the alert one of the current ones.
            string id = AddAlert(sw, 0);
            Main m = Ui.OpenMain();
            try
            {
                Ui.Call(m, "ribbonButton13_Click", null, EventArgs.Empty);
                curr_alert c = curr_alert.Instance;
                Ui.Call(c, "button1_Click", null, EventArgs.Empty);
                DataGridView g = Ui.Field<DataGridView>(c, "dataGridView1");
                // Column 1 holds the keyword. If the alert is not listed, i is -1 and Rows[-1]
                // throws, failing the test.
                int i = Column(g, 1).IndexOf(sw);
                Ui.Run(() => g.CurrentCell = g.Rows[i].Cells[0]);
                Ui.Call(c, "button2_Click", null, EventArgs.Empty);
                // Ending the alert must set its state to 1 and drop it from the grid.
                Assert.Equal(1, Ui.Sql("SELECT state FROM alert WHERE id=@0", id)[0][0]);
                Assert.DoesNotContain(sw, Column(g, 1));
            }
            finally
            {
                Ui.CloseMain(m);
                Ui.Sql("DELETE FROM alert WHERE sw=@0", sw);
            }
        }

        [Fact]
        public void VerlaufListsAllAlertsNewestFirst()
        {
            string old = Uniq(), neu = Uniq();
            AddAlert(old, 1);
            AddAlert(neu, 0);
            Main m = Ui.OpenMain();
            try
            {
                Ui.Call(m, "label6_Click", null, EventArgs.Empty);
                Ui.Call(history.Instance, "button1_Click", null, EventArgs.Empty);
                List<string> sws = Column(Ui.Field<DataGridView>(history.Instance, "dataGridView1"), 1);
                // Passes only if both keywords are listed and the one inserted second comes first.
                // With old at index 5, neu must be at 0 to 4. A missing old gives the range 0 to
                // -2, which nothing meets.
                Assert.InRange(sws.IndexOf(neu), 0, sws.IndexOf(old) - 1);
            }
            finally
            {
                Ui.CloseMain(m);
                Ui.Sql("DELETE FROM alert WHERE sw IN (@0, @1)", old, neu);
            }
        }

        [Fact]
        public void ProtokollSavesOneReportAndShowsItWhenPicked()
        {
            string sw = Uniq(), other = Uniq();
            string id = AddAlert(sw, 1), otherId = AddAlert(other, 1);
            Main m = Ui.OpenMain();
            try
            {
                Ui.Click(m, "ribbonButton12_Click");
                protokoll f = Ui.Open<protokoll>();
                List<string> ids = Ui.Field<List<string>>(f, "ids");
                ComboBox cb = Ui.Field<ComboBox>(f, "comboBox1");
                TextBox tb = Ui.Field<TextBox>(f, "textBox1");
                Ui.Clear();
                // The same alert gets two reports in turn, and exactly one row holding the second
                // text must remain, so a second save replaces the first.
                foreach (string text in new[] { "Erster Bericht", "Bericht " + sw })
                {
                    // ids runs parallel to the combo box items, so an alert id's index in ids is
                    // the item to select.
                    Ui.Run(() => { cb.SelectedIndex = ids.IndexOf(id); tb.Text = text; });
                    Ui.Call(f, "button1_Click", null, EventArgs.Empty);
                }
                Ui.Message("gespeichert");
                object[] row = Ui.Sql("SELECT * FROM protokoll WHERE alert_id=@0", id).Single();
                Assert.Equal("Bericht " + sw, row[2]);
                // Picking an alert without a report must empty the text box. Picking the first
                // alert again must show its saved report.
                Ui.Run(() => cb.SelectedIndex = ids.IndexOf(otherId));
                Assert.Equal("", Ui.Run(() => tb.Text));
                Ui.Run(() => cb.SelectedIndex = ids.IndexOf(id));
                Assert.Equal("Bericht " + sw, Ui.Run(() => tb.Text));
                Ui.Run(() => f.Close());
            }
            finally
            {
                Ui.CloseMain(m);
                Ui.Sql("DELETE FROM protokoll WHERE alert_id IN (@0, @1)", id, otherId);
                Ui.Sql("DELETE FROM alert WHERE sw IN (@0, @1)", sw, other);
            }
        }

        [Fact]
        public void ProtokollWithoutEinsatzSavesNothing()
        {
            Main m = Ui.OpenMain();
            try
            {
                // All report rows are counted before and after, since without a chosen alert there
                // is no alert_id to filter by.
                int before = Ui.Sql("SELECT * FROM protokoll").Count;
                Ui.Click(m, "ribbonButton12_Click");
                protokoll f = Ui.Open<protokoll>();
                Ui.Clear();
                Ui.Call(f, "button1_Click", null, EventArgs.Empty);
                Ui.Message("Bitte einen Einsatz auswählen");
                Assert.Equal(before, Ui.Sql("SELECT * FROM protokoll").Count);
                Ui.Run(() => f.Close());
            }
            finally
            {
                Ui.CloseMain(m);
            }
        }
    }
}
