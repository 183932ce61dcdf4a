// Testhilfe: ein UI-Thread für die Formulare, Zugriff auf ihre privaten Felder und ein Schließer,
// der jede MessageBox mit ihrem Text festhält und mit der gewählten Antwort schließt.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SSD_Main.Tests
{
    public static class Ui
    {
        private static readonly List<string> messages = new List<string>();
        private static readonly HashSet<Form> seen = new HashSet<Form>();
        private static Control host;
        private static System.Threading.Timer closer;

        // true: OK/Ja wird geklickt, false: Abbrechen/Nein.
        public static bool Accept = true;

        static Ui()
        {
            // Eine eigene Datenbank für einen Testlauf (SSD_DB), sonst die der Einstellungen.
            if (Environment.GetEnvironmentVariable("SSD_DB") != null)
                Properties.Settings.Default.db_name = Environment.GetEnvironmentVariable("SSD_DB");
            // Der Thread darf kein statisches Feld berühren, solange dieser Konstruktor läuft.
            ManualResetEvent ready = new ManualResetEvent(false);
            Control c = null;
            Thread t = new Thread(() =>
            {
                c = new Control();
                c.CreateControl();
                IntPtr h = c.Handle;
                ready.Set();
                // Eine Ausnahme im UI-Thread beendet sonst unter Mono die Nachrichtenschleife.
                Application.ThreadException += (s, e) => { lock (messages) messages.Add("Ausnahme: " + e.Exception); };
                // Nach Application.Exit läuft die Schleife weiter.
                while (true)
                    Application.Run();
            });
            t.SetApartmentState(ApartmentState.STA);
            t.IsBackground = true;
            t.Start();
            ready.WaitOne();
            host = c;
            closer = new System.Threading.Timer(_ => CloseBoxes(), null, 100, 100);
        }

        // Andere Threads ändern die Liste: dann erneut lesen.
        private static List<Form> Forms()
        {
            while (true)
                try { return Application.OpenForms.Cast<Form>().ToList(); }
                catch (InvalidOperationException) { }
        }

        private static void CloseBoxes()
        {
            foreach (Form f in Forms())
            {
                if (f.GetType().Name != "MessageBoxForm" || !f.IsHandleCreated) continue;
                lock (messages)
                {
                    if (!seen.Add(f)) continue;
                    messages.Add((string)Field(f, "msgbox_text"));
                }
                Button b = ((Button[])Field(f, "buttons")).Where(x => x != null).FirstOrDefault(x => Accept
                    ? x.Text == "OK" || x.Text == "Yes"
                    : x.Text == "Cancel" || x.Text == "No");
                f.BeginInvoke(new Action(() => { if (b != null) b.PerformClick(); else f.Close(); }));
            }
        }

        public static void Run(Action a)
        {
            host.Invoke(a);
        }

        public static T Run<T>(Func<T> f)
        {
            return (T)host.Invoke(f);
        }

        // Öffnet Main für den PC-Benutzer uid, wie login es tut.
        public static Main OpenMain(int uid = 1)
        {
            // Die 15:15-Umstellung gilt als gelaufen.
            Properties.Settings.Default.offDate = DateTime.Now.ToString("dd.MM.yyyy");
            return Loaded(Run(() => { Main m = new Main(uid); m.Show(); return m; }));
        }

        // Wartet auf Lade- und Rechte-Thread: ein vorher verworfenes Main zeigte sonst Fehlerboxen auf ihnen.
        private static Main Loaded(Main m)
        {
            Field<Thread>(m, "getUserQuery").Join();
            Field<Thread>(m, "user_rights").Join();
            return m;
        }

        // Hält die Hintergrund-Threads von Main an und schließt es.
        public static void CloseMain(Main m)
        {
            Loaded(m);
            Run(() =>
            {
                typeof(Main).GetField("isAlertCheckRunning", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(m, false);
                typeof(Main).GetField("isGetStatusRunning", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(m, false);
                // Die Seiten (home.Instance ...) leben weiter wie im Programm.
                Field<Panel>(m, "panel5").Controls.Clear();
                m.Dispose();
            });
        }

        // Leert die Liste der gesehenen MessageBox-Texte.
        public static void Clear()
        {
            lock (messages) messages.Clear();
        }

        // Wartet auf eine MessageBox, deren Text part enthält.
        public static string Message(string part, int ms = 20000)
        {
            string m = null;
            Until(() => { lock (messages) m = messages.FirstOrDefault(x => x.Contains(part)); return m != null; }, ms);
            lock (messages)
                Assert.True(m != null, "Keine Meldung mit \"" + part + "\", gesehen: " + string.Join(" | ", messages));
            return m;
        }

        public static bool Until(Func<bool> cond, int ms = 20000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                if (cond()) return true;
                Thread.Sleep(100);
            }
            return cond();
        }

        // Wartet auf ein offenes Formular des Typs T.
        public static T Open<T>(int ms = 20000) where T : Form
        {
            T f = null;
            Until(() => (f = Forms().OfType<T>().LastOrDefault()) != null, ms);
            Assert.NotNull(f);
            return f;
        }

        public static object Field(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
                if (fi != null) return fi.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        public static T Field<T>(object o, string name)
        {
            return (T)Field(o, name);
        }

        // Ruft eine (private) Methode auf dem UI-Thread auf, z. B. einen Click-Handler.
        public static object Call(object o, string name, params object[] args)
        {
            MethodInfo mi = o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
            return Run(() => mi.Invoke(o, args));
        }

        // Stößt einen Click-Handler an, ohne auf ihn zu warten (er darf einen Dialog zeigen).
        public static void Click(object o, string handler)
        {
            MethodInfo mi = o.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            host.BeginInvoke(new Action(() => mi.Invoke(o, new object[] { null, EventArgs.Empty })));
        }

        // Wartet bis 30 s auf count passende Mails im Postfach, löscht sie (außer delete ist false).
        public static List<string> Mails(Func<string, bool> match, int count = 0, bool delete = true)
        {
            List<string> found = new List<string>();
            Until(() =>
            {
                OpenPop.Pop3.Pop3Client c = new OpenPop.Pop3.Pop3Client();
                c.Connect(Properties.Settings.Default.pop3_server, 995, true);
                c.Authenticate("api@alerts.example", "MAIL_PASSWORD_PLACEHOLDER");
                for (int i = c.GetMessageCount(); i > 0; i--)
                {
                    OpenPop.Mime.MessagePart p = c.GetMessage(i).FindFirstPlainTextVersion();
                    string text = p == null ? "" : p.GetBodyAsText().Trim();
                    if (match(text)) { found.Add(text); if (delete) c.DeleteMessage(i); }
                }
                c.Disconnect();
                return found.Count >= count;
            }, 30000);
            return found;
        }

        // Führt SQL auf der Datenbank des Programms aus und gibt die Zeilen zurück.
        public static List<object[]> Sql(string sql, params object[] args)
        {
            List<object[]> rows = new List<object[]>();
            using (MySqlConnection conn = new MySqlConnection("server=" + Properties.Settings.Default.db_server + ";user=root;database=" + Properties.Settings.Default.db_name + ";port=3306;password=DB_PASSWORD_PLACEHOLDER"))
            {
                conn.Open();
                MySqlCommand cmd = new MySqlCommand(sql, conn);
                for (int i = 0; i < args.Length; i++)
                    cmd.Parameters.AddWithValue("@" + i, args[i]);
                using (MySqlDataReader rdr = cmd.ExecuteReader())
                    while (rdr.Read())
                    {
                        object[] row = new object[rdr.FieldCount];
                        rdr.GetValues(row);
                        rows.Add(row);
                    }
            }
            return rows;
        }
    }
}
