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
        private static string Unique(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        private static int Count(string sql, params object[] args)
        {
            return Convert.ToInt32(Ui.Sql(sql, args)[0][0]);
        }

        private static void Type(Form f, string box, string text)
        {
            Ui.Run(() => Ui.Field<TextBox>(f, box).Text = text);
        }

        /// <summary>Meldet sich über das Anmeldefenster an; es öffnet Main selbst.</summary>
        private static Main Login(login l, string user, string pw)
        {
            Type(l, "textBox1", user);
            Type(l, "textBox2", pw);
            Ui.Call(l, "button1_Click", null, EventArgs.Empty);
            return Ui.Open<Main>();
        }

        private static login ShowLogin()
        {
            Properties.Settings.Default.stayLogged = false;
            return Ui.Run(() => { login l = new login(); l.Show(); return l; });
        }

        private static Panel PanelOf(Main m, string name)
        {
            Panel p = null;
            Ui.Until(() => (p = Ui.Run(() => (Ui.Field<Panel[]>(m, "user") ?? new Panel[0]).FirstOrDefault(x => x.Controls[1].Text == name))) != null);
            Assert.NotNull(p);
            return p;
        }

        [Fact]
        public void LoadGetDataShowsWhileMainLoadsPanels()
        {
            string name = Unique("Lade");
            Ui.Sql("INSERT INTO user_data (name, klasse) VALUES (@0, '9a')", name);
            login l = ShowLogin();
            Main m = null;
            MySqlConnection lockConn = new MySqlConnection("server=" + Properties.Settings.Default.db_server + ";user=root;database=" + Properties.Settings.Default.db_name + ";port=3306;password=DB_PASSWORD_PLACEHOLDER");
            try
            {
                lockConn.Open();
                new MySqlCommand("LOCK TABLES user_data WRITE", lockConn).ExecuteNonQuery();
                m = Login(l, "admin", "admin");
                Assert.True(Ui.Until(() => Ui.Run(() => Application.OpenForms.OfType<LoadGetData>().Any(f => f.Visible))), "LoadGetData nicht gezeigt");
                Assert.Null(Ui.Field(m, "user"));
                lockConn.Close();
                int rows = Count("SELECT COUNT(*) FROM user_data WHERE NOT id='3'");
                Assert.True(Ui.Until(() => Ui.Run(() => Ui.Field<GroupBox>(m, "groupBox1").Controls.OfType<Panel>().Count()) == rows));
                Assert.True(Ui.Until(() => Ui.Run(() => !Application.OpenForms.OfType<LoadGetData>().Any())));
            }
            finally
            {
                lockConn.Close();
                if (m != null) Ui.CloseMain(m);
                Ui.Run(() => l.Dispose());
                Ui.Sql("DELETE FROM user_data WHERE name=@0", name);
            }
        }

        [Fact]
        public void PanelClickSetsStatusAndMainRecolours()
        {
            string name = Unique("San");
            Ui.Sql("INSERT INTO user_data (name, klasse, status) VALUES (@0, '9a', 2)", name);
            Main m = Ui.OpenMain();
            try
            {
                Panel p = PanelOf(m, name);
                Task.Run(() => Ui.Call(m, "p_Click", p, EventArgs.Empty));
                change_state f = Ui.Open<change_state>();
                Assert.Equal(name, Ui.Run(() => Ui.Field<Label>(f, "label1").Text));
                Assert.Equal("Status: außer Dienst", Ui.Run(() => Ui.Field<Label>(f, "label2").Text));
                Ui.Call(f, "button3_Click", null, EventArgs.Empty);
                Assert.Equal(4, Convert.ToInt32(Ui.Sql("SELECT status FROM user_data WHERE name=@0", name)[0][0]));
                Assert.True(Ui.Until(() => Ui.Run(() => p.BackColor) == Color.Red));
            }
            finally
            {
                Ui.CloseMain(m);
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
                Type(a, "textBox1", name);
                Type(a, "textBox2", "10b");
                Type(a, "textBox3", name.ToLower());
                Type(a, "textBox4", "geheim");
                Ui.Call(a, "button1_Click", null, EventArgs.Empty);
                object[] row = Ui.Sql("SELECT * FROM user_data WHERE name=@0", name).Single();
                Assert.Equal(new object[] { name.ToLower(), login.hash("geheim"), name, "10b", 2 }, row.Skip(1));

                Ui.Call(m, "ribbonButton3_Click", null, EventArgs.Empty);
                DataGridView grid = Ui.Field<DataGridView>(benutzerverwaltung.Instance, "dataGridView1");
                Assert.True(Ui.Until(() => Ui.Run(() => grid.Rows.Cast<DataGridViewRow>().Any(r => (string)r.Cells[0].Value == name && (string)r.Cells[2].Value == "außer Dienst"))));

                Ui.Click(m, "ribbonButton18_Click");
                removeAppUser d = Ui.Open<removeAppUser>();
                ComboBox cb = Ui.Field<ComboBox>(d, "comboBox1");
                Ui.Run(() => cb.SelectedIndex = cb.Items.IndexOf(name));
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
            Type(a, "textBox3", Unique("ohne"));
            Ui.Call(a, "button1_Click", null, EventArgs.Empty);
            Ui.Message("Namen");
            Assert.Equal(before, Count("SELECT COUNT(*) FROM user_data"));
            Ui.Run(() => a.Dispose());
        }

        [Fact]
        public void NewPcUserWithoutRightDoesNotSeeItsButton()
        {
            string user = Unique("pc");
            Main m = Ui.OpenMain();
            login l = ShowLogin();
            Main m2 = null;
            try
            {
                Ui.Click(m, "ribbonButton16_Click");
                addPcUser a = Ui.Open<addPcUser>();
                Type(a, "textBox1", "Test PC");
                Type(a, "textBox2", user);
                Type(a, "textBox3", "pw");
                Ui.Run(() => Ui.Field<CheckBox[]>(a, "right")[2].Checked = false);
                Ui.Call(a, "button1_Click", null, EventArgs.Empty);
                Assert.Equal("0", Ui.Sql("SELECT app_user_add FROM pc_user WHERE benutzername=@0", user).Single()[0]);

                Ui.Call(m, "ribbonButton15_Click", null, EventArgs.Empty);
                DataGridView grid = Ui.Field<DataGridView>(pc_user.Instance, "dataGridView1");
                Assert.True(Ui.Until(() => Ui.Run(() => grid.Rows.Cast<DataGridViewRow>().Any(r => (string)r.Cells[1].Value == user && (string)r.Cells[2].Value == "Nein"))));

                m2 = Login(l, user, "pw");
                Assert.NotSame(m, m2);
                Assert.True(Ui.Until(() => !Ui.Field<RibbonButton>(m2, "ribbonButton26").Visible));
                Assert.True(Ui.Field<RibbonButton>(m2, "ribbonButton25").Visible);
            }
            finally
            {
                if (m2 != null) Ui.CloseMain(m2);
                Ui.CloseMain(m);
                Ui.Run(() => l.Dispose());
                Ui.Sql("DELETE FROM pc_user WHERE benutzername=@0", user);
            }
        }

        [Fact]
        public void AddPcUserWithoutPasswordSavesNothing()
        {
            string user = Unique("pc");
            addPcUser a = Ui.Run(() => new addPcUser());
            Ui.Clear();
            Type(a, "textBox2", user);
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
                for (int i = 0; i < 2; i++)
                {
                    Ui.Accept = i == 1;
                    Ui.Click(m, "ribbonButton19_Click");
                    removePcUser d = Ui.Open<removePcUser>();
                    ComboBox cb = Ui.Field<ComboBox>(d, "comboBox1");
                    Ui.Run(() => cb.SelectedIndex = cb.Items.IndexOf("Weg (" + user + ")"));
                    Ui.Call(d, "button1_Click", null, EventArgs.Empty);
                    Assert.Equal(i == 1 ? 0 : 1, Count("SELECT COUNT(*) FROM pc_user WHERE benutzername=@0", user));
                    Ui.Run(() => d.Dispose());
                }
            }
            finally
            {
                Ui.Accept = true;
                Ui.CloseMain(m);
                Ui.Sql("DELETE FROM pc_user WHERE benutzername=@0", user);
            }
        }
    }
}
