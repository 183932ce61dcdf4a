/*
 * Checks that dienst and sonder_dienst entries added or deleted through their dialogs reach the
 * tables and appear on the dienstplan, sonderdienstplan and home pages. InMain gives each test two
 * fresh user_data names that share a random prefix, together with an open Main. Its finally block
 * resets Accept, closes Main and calls Cleanup, which deletes by that prefix from all three
 * tables. Dates are compared as dd.MM.yyyy strings, matching the values written to and read from
 * the dienst tables. The last test builds dienstplan directly and calls getPlan to check which
 * rows it shows by week and year.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using SSD_Main.MsgBx;
using SSD_Main.MsgBx.Sonderdienstplan;
using SSD_Main.ZALVITRO;
using Xunit;

namespace SSD_Main.Tests
{
    public class DienstplanTests
    {
        /// <summary>
        /// Same dd.MM.yyyy text that the dienst rows hold, so it can be compared with column values
        /// directly.
        /// </summary>
        private static readonly string Today = DateTime.Today.ToString("dd.MM.yyyy");

        private static bool GridHas(object page, string text)
        {
            // Searches every cell of every row. Null values become empty strings, so ToString
            // never runs on null.
            return Ui.Run(() => Ui.Field<DataGridView>(page, "dataGridView1").Rows.Cast<DataGridViewRow>()
                .Any(r => r.Cells.Cast<DataGridViewCell>().Any(c => (c.Value ?? "").ToString() == text)));
        }

        private static void Cleanup(string u)
        {
            // LIKE prefix% matches both InMain names and the u+"1" to u+"4" rows of the week test,
            // because all of them start with u.
            Ui.Sql("DELETE FROM user_data WHERE name LIKE @0;", u + "%");
            Ui.Sql("DELETE FROM dienst WHERE san1 LIKE @0;", u + "%");
            Ui.Sql("DELETE FROM sonder_dienst WHERE san1 LIKE @0;", u + "%");
        }

        // Main mit zwei Sanitätern eigener Namen (u + "A", u + "B"), die die Auswahllisten der Dialoge anbieten.
        private static void InMain(Action<Main, string, string[]> test)
        {
            // Random prefix; n[0] and n[1] append "A" and "B" to it.
            string u = "Dp" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string[] n = { u + "A", u + "B" };
            Ui.Sql("INSERT INTO user_data (name) VALUES (@0), (@1);", n[0], n[1]);
            Ui.Clear();
            Main m = Ui.OpenMain();
            try
            {
                test(m, u, n);
            }
            finally
            {
                // Reset before Main closes, so a test that declined a prompt does not leave Accept
                // false.
                Ui.Accept = true;
                Ui.CloseMain(m);
                Cleanup(u);
            }
        }

        private static void Choose(Form f, string part)
        {
            Ui.Run(() =>
            {
                ListBox l = Ui.Field<ListBox>(f, "listBox1");
                // Selects the first entry that contains part. FindIndex gives -1 when nothing
                // matches, and SelectedIndex -1 clears the selection.
                l.SelectedIndex = l.Items.Cast<string>().ToList().FindIndex(x => x.Contains(part));
            });
        }

        [Fact]
        public void AddDienstShowsInDienstplanAndHome()
        {
            InMain((m, u, n) =>
            {
                Ui.Click(m, "ribbonButton2_Click");
                addDienst f = Ui.Open<addDienst>();
                Ui.Run(() =>
                {
                    Ui.Field<ComboBox>(f, "comboBox1").SelectedItem = n[0];
                    Ui.Field<ComboBox>(f, "comboBox2").SelectedItem = n[1];
                    Ui.Field<DateTimePicker>(f, "dateTimePicker1").Value = DateTime.Today;
                    // bis is two days after von, so the range is valid.
                    Ui.Field<DateTimePicker>(f, "dateTimePicker2").Value = DateTime.Today.AddDays(2);
                });
                Ui.Call(f, "button1_Click", null, EventArgs.Empty);
                Ui.Message("hinzugefügt");
                object[] row = Ui.Sql("SELECT * FROM dienst WHERE san1=@0;", n[0]).Single();
                // The first two columns are skipped. The rest are san2, von and bis as dd.MM.yyyy
                // strings, followed by two empty strings.
                Assert.Equal(new object[] { n[1], Today, DateTime.Today.AddDays(2).ToString("dd.MM.yyyy"), "", "" }, row.Skip(2));

                Ui.Click(m, "ribbonButton16_Click_1");
                // The page's button1 handler is called before GridHas reads its grid.
                Ui.Call(dienstplan.Instance, "button1_Click", null, EventArgs.Empty);
                Assert.True(GridHas(dienstplan.Instance, n[0]));

                Ui.Click(m, "ribbonOrbMenuItem2_Click");
                Assert.True(Ui.Until(() => GridHas(home.Instance, n[0])));
                // label2 on home must contain today's date.
                Assert.Contains(Today, Ui.Run(() => Ui.Field<Label>(home.Instance, "label2").Text));
            });
        }

        [Fact]
        public void AddDienstWithoutSan1OrBisBeforeVonSaysSoAndSavesNothing()
        {
            InMain((m, u, n) =>
            {
                Ui.Click(m, "ribbonButton2_Click");
                addDienst f = Ui.Open<addDienst>();
                // A first click with nothing selected must mention "Sanitäter 1".
                Ui.Call(f, "button1_Click", null, EventArgs.Empty);
                Ui.Message("Sanitäter 1");

                Ui.Run(() =>
                {
                    Ui.Field<ComboBox>(f, "comboBox1").SelectedItem = n[0];
                    // With bis set to yesterday, the expected "liegt vor" message rejects the
                    // range.
                    Ui.Field<DateTimePicker>(f, "dateTimePicker2").Value = DateTime.Today.AddDays(-1);
                });
                Ui.Call(f, "button1_Click", null, EventArgs.Empty);
                Ui.Message("liegt vor");
                // Neither attempt may have saved a row.
                Assert.Empty(Ui.Sql("SELECT * FROM dienst WHERE san1=@0;", n[0]));
                Ui.Run(() => f.Close());
            });
        }

        [Fact]
        public void RemoveDpEintragDeletesChosenDienstAfterConfirm()
        {
            InMain((m, u, n) =>
            {
                Ui.Sql("INSERT INTO dienst (san1, san2, von, bis) VALUES (@0, 'X', @1, @1);", n[0], Today);
                Ui.Click(m, "ribbonPanel14_Click");
                removeDpEintrag f = Ui.Open<removeDpEintrag>();
                Choose(f, n[0]);
                // The first attempt declines the confirmation, so exactly one row remains. Accept
                // is set back before the second call.
                Ui.Accept = false;
                Ui.Call(f, "button1_Click", null, EventArgs.Empty);
                Ui.Accept = true;
                Ui.Message("wirklich gelöscht");
                Assert.Single(Ui.Sql("SELECT * FROM dienst WHERE san1=@0;", n[0]));

                Ui.Call(f, "button1_Click", null, EventArgs.Empty);
                Ui.Message("wurde gelöscht");
                Assert.Empty(Ui.Sql("SELECT * FROM dienst WHERE san1=@0;", n[0]));
                // After a confirmed deletion the dialog must close.
                Assert.True(Ui.Until(() => !Ui.Run(() => f.Visible)));
            });
        }

        [Fact]
        public void SonderdienstAddedShowsInSonderdienstplanAndHomeAndIsDeleted()
        {
            InMain((m, u, n) =>
            {
                Ui.Click(m, "ribbonButton31_Click");
                addSDienst a = Ui.Open<addSDienst>();
                Ui.Run(() =>
                {
                    Ui.Field<ComboBox>(a, "comboBox1").SelectedItem = n[0];
                    Ui.Field<ComboBox>(a, "comboBox2").SelectedItem = n[1];
                });
                Ui.Call(a, "button1_Click", null, EventArgs.Empty);
                Ui.Message("hinzugefügt");
                // Skipping column 0 leaves the date, san1 and san2. No date was chosen, so today's
                // date must be stored.
                Assert.Equal(new object[] { Today, n[0], n[1] }, Ui.Sql("SELECT * FROM sonder_dienst WHERE san1=@0;", n[0]).Single().Skip(1));

                Ui.Click(m, "ribbonButton34_Click");
                Ui.Call(sonderdienstplan.Instance, "button1_Click", null, EventArgs.Empty);
                Assert.True(GridHas(sonderdienstplan.Instance, n[0]));

                Ui.Click(m, "ribbonOrbMenuItem2_Click");
                // label3 on home must list both names joined by ", ".
                Assert.True(Ui.Until(() => Ui.Run(() => Ui.Field<Label>(home.Instance, "label3").Text).Contains(n[0] + ", " + n[1])));

                Ui.Click(m, "ribbonButton32_Click");
                delSDienst d = Ui.Open<delSDienst>();
                Choose(d, n[0]);
                Ui.Call(d, "button1_Click", null, EventArgs.Empty);
                Ui.Message("wurde gelöscht");
                Assert.Empty(Ui.Sql("SELECT * FROM sonder_dienst WHERE san1=@0;", n[0]));
            });
        }

        // Ein Dienst am Tag von; zeigt ihn ein neuer dienstplan?
        private static bool Shown(string san1, string san2, DateTime von)
        {
            // von and bis fall on the same day.
            Ui.Sql("INSERT INTO dienst (san1, san2, von, bis) VALUES (@0, @1, @2, @2);", san1, san2, von.ToString("dd.MM.yyyy"));
            dienstplan d = Ui.Run(() => new dienstplan());
            // getPlan is called directly on a fresh page, and the page is disposed after reading,
            // so each call of Shown sees only its own new instance.
            Ui.Call(d, "getPlan");
            bool shown = GridHas(d, san1);
            Ui.Run(() => d.Dispose());
            return shown;
        }

        [Fact]
        public void DienstplanShowsRowsByItsWeekAndYearRules()
        {
            string u = "Wr" + Guid.NewGuid().ToString("N").Substring(0, 8);
            DateTime today = DateTime.Today;
            // Woche wie in dienstplan: Wochenbeginn Montag, Woche 1 enthält den 1. Januar.
            int week = new CultureInfo("de-DE").Calendar.GetWeekOfYear(today, CalendarWeekRule.FirstDay, DayOfWeek.Monday);
            try
            {
                // Dieses Jahr ab dieser Woche: nur mit beiden Sanitätern.
                Assert.True(Shown(u + "1", "X", today));
                Assert.False(Shown(u + "2", "", today));
                // Eine kleinere Woche (gibt es erst ab Woche 2): nur in einem späteren Jahr, dann ohne Sanitäter-Prüfung.
                if (week > 1)
                {
                    // A row on 1 January of next year is in week 1, below the current week, yet it
                    // must be shown even with san2 empty.
                    Assert.True(Shown(u + "3", "", new DateTime(today.Year + 1, 1, 1)));
                    // The same week 1 in the current year must stay hidden even with san2 set.
                    Assert.False(Shown(u + "4", "X", new DateTime(today.Year, 1, 1)));
                }
            }
            finally
            {
                Cleanup(u);
            }
        }
    }
}
