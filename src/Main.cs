/*
 * Main window of the dispatcher application. It builds one coloured tile per user_data row and
 * keeps those tiles in step with the database. It also raises and relays alerts, and swaps views
 * into panel5 from the ribbon. The constructor only prepares worker threads and starts the alert
 * checker; Main_Load starts getUserData and getUserRights, and getUserData starts getStatus once
 * the tiles exist, because getStatus reads the id list and user array that getUserData fills. The
 * Großschadensereignis button drives a chain of one-shot threads, getActiveSan to addAlert to
 * sendMail, each starting the next and passing the semicolon-joined id text along. The two running
 * flags end both polling loops, and every exit path clears them before Application.Exit.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Threading;
using SSD_Main.ZALVITRO;
using System.IO;
using SSD_Main.log;
using SSD_Main.MsgBx;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Net.Mail;
using OpenPop.Mime;
using OpenPop.Pop3;
using System.Reflection;
using SSD_Main.MsgBx.Sonderdienstplan;
using SSD_Main.Properties;

namespace SSD_Main
{
    public partial class Main : Form
    {
        /// <summary>
        /// name, klasse, status and id are parallel lists filled row by row in getUserData. Index i
        /// in each describes the same user, and it also matches user[i] and the tile name "p"+i.
        /// </summary>
        private List<string> name; 
        private List<string> klasse;
        private List<int> status;
        /// <summary>
        /// Static, so it is shared by every Main instance; each constructor call replaces it with a
        /// new empty list.
        /// </summary>
        public static List<int> ac_status;
        
        private List<int> id;

        /// <summary>
        /// One tile per loaded user, created on the UI thread in getUserData. It stays null until
        /// then, which getStatus checks before touching it. Each tile holds the EINSATZ label at
        /// Controls[0], the name label at [1] and the klasse label at [2], and getStatus relies on
        /// that order.
        /// </summary>
        private Panel[] user;
        
        /// <summary>
        /// Worker threads created in the constructor. A Thread object can be started only once, so
        /// getAS, setAlDb and sendAl are built again right before each use, and the copies made in
        /// the constructor are replaced then.
        /// </summary>
        private Thread check_alert;
        private Thread getUserQuery;
        private Thread status_tread;
        private Thread user_rights;
        
        private Thread getAS;
        private Thread setAlDb;
        private Thread sendAl;

        /// <summary>
        /// MySQL connection string built once in the constructor from the saved db_server and
        /// db_name settings. Every query method opens its own short-lived connection with it.
        /// </summary>
        private string connStr;


        /// <summary>
        /// Id of the logged-in pc_user row, passed to the constructor; getUserRights uses it to
        /// select the permission row.
        /// </summary>
        public int user_id = 0;

        public static int panX=0; public static int panY=0;

        /// <summary>
        /// Builds the form, loads settings-driven state and prepares the threads, but starts only
        /// the alert checker. The other workers Invoke onto the form, so they are started later in
        /// Main_Load.
        /// </summary>
        public Main(int uid)
        {
            InitializeComponent();

            // Setzen des Fenster Statuses
            this.WindowState = FormWindowState.Maximized;

            // Bildschirmauflösung holen
            int screen_width = Screen.PrimaryScreen.Bounds.Width;
            int screen_height = Screen.PrimaryScreen.Bounds.Height;

            user_id = uid;

            //Listen initialisieren
            name = new List<string>();
            klasse = new List<string>();
            status = new List<int>();
            ac_status = new List<int>();
            id = new List<int>();

            // Port 3306 is fixed, while server and database come from settings, so a changed
            // setting takes effect only for Main instances built afterwards.
            connStr = "server=" + Properties.Settings.Default.db_server + ";user=root;database=" + Properties.Settings.Default.db_name + ";port=3306;password=DB_PASSWORD_PLACEHOLDER";

            // Must run before the date test below, because getSDienst is what writes today's date
            // into SDienstDate when the sonder_dienst table has an entry for today.
            getSDienst();

            // Compares day.month.year strings. SDienstDate holds a date in that same format,
            // written either by getSDienst or by ribbonButton33_Click, so the special-duty tab
            // reappears after a restart on the same day and stays hidden on any other day.
            if(Properties.Settings.Default.SDienstDate == DateTime.Now.ToString("dd.MM.yyyy"))
            {
                ribbonTab9.Visible = true;
                ribbonButton33.Checked = true;
            }

            // Stacks the content below the ribbon. With the designer's ribbon at (0,-24), this
            // puts groupBox1 at (10,186), tableLayoutPanel1 at (10,386) and panel5 at (10,506).
            // Each block is placed relative to the one above, so moving the ribbon moves all
            // three.
            groupBox1.Location = new Point(ribbon1.Location.X+10, ribbon1.Location.Y+210);
            tableLayoutPanel1.Location = new Point(groupBox1.Location.X, groupBox1.Location.Y+200);
            panel5.Location = new Point(tableLayoutPanel1.Location.X, tableLayoutPanel1.Location.Y+120);

            #region Thread Deklaration

            // Only this worker is started here; it waits one second before its first cycle.
            check_alert = new Thread(new ThreadStart(alert_checkAsync));
            check_alert.SetApartmentState(ApartmentState.STA);
            check_alert.Start();

            // Prepared but not started. Main_Load starts getUserQuery and user_rights, and
            // getUserData starts status_tread itself once the tiles exist.
            getUserQuery = new Thread(new ThreadStart(getUserData));
            getUserQuery.SetApartmentState(ApartmentState.STA);

            user_rights = new Thread(new ThreadStart(getUserRights));
            user_rights.SetApartmentState(ApartmentState.STA);

            status_tread = new Thread(new ThreadStart(getStatus));
            status_tread.SetApartmentState(ApartmentState.STA);

            getAS = new Thread(new ThreadStart(getActiveSan));
            getAS.SetApartmentState(ApartmentState.STA);
            // These two take the semicolon-joined id text as their start argument.
            setAlDb = new Thread(new ParameterizedThreadStart(addAlert));
            setAlDb.SetApartmentState(ApartmentState.STA);
            sendAl = new Thread(new ParameterizedThreadStart(sendMail));
            sendAl.SetApartmentState(ApartmentState.STA);

            #endregion

            Logging log = new Logging();
            log.write("Main.cs gestarter", false, "Main.cs");

        }
        #region Benutzerrechte
        /// <summary>
        /// Hides the ribbon entries and main buttons the logged-in user may not use, reading the
        /// pc_user row for user_id. It runs on its own thread, and all control changes go through
        /// Invoke.
        /// </summary>
        private void getUserRights()
        {
            try
            {
                Logging log = new Logging();
                log.write("Setze Benutzerrechte", false, "Main.cs");
                MySqlConnection conn = new MySqlConnection(connStr);
                conn.Open();
                string sql = "SELECT * FROM pc_user WHERE id=@id;";
                MySqlCommand cmd = new MySqlCommand(sql, conn);
                cmd.Parameters.AddWithValue("@id", user_id.ToString());
                MySqlDataReader rdr = cmd.ExecuteReader();
                // Invoke blocks until the UI thread has run the delegate. The reader is therefore
                // still open and positioned on the row while its columns are read inside it, and
                // conn is closed only afterwards. If no row matches, nothing is hidden.
                if(rdr.Read()) Invoke(new System.Windows.Forms.MethodInvoker(() =>
                {
                    // Column 4 gates everything: any value other than "0" leaves every control
                    // visible. Otherwise columns 5 to 21, except 18, each govern one element. For
                    // example, column 5 at "0" hides the Alarmierung button, and column 16 at "0"
                    // hides the whole Mobile Zentrale tab.
                    if(rdr[4].ToString() == "0")
                    {
                        if (rdr[5].ToString() == "0")
                        {
                            button1.Visible = false;
                        }
                        if(rdr[6].ToString() == "0")
                        {
                            button2.Visible = false;
                        }
                        if (rdr[7].ToString() == "0")
                        {
                            ribbonButton26.Visible = false;
                        }
                        if(rdr[8].ToString() == "0")
                        {
                            ribbonButton25.Visible = false;
                        }
                        if (rdr[9].ToString() == "0")
                        {
                            ribbonButton22.Visible = false;
                        }
                        if(rdr[10].ToString() == "0")
                        {
                            ribbonButton20.Visible = false;
                        }
                        if(rdr[11].ToString() == "0")
                        {
                            ribbonButton21.Visible = false;
                        }
                        if (rdr[12].ToString() == "0")
                        {
                            ribbonButton19.Visible = false;
                        }
                        if(rdr[13].ToString() == "0")
                        {
                            ribbonButton11.Visible = false;
                        }
                        if (rdr[14].ToString() == "0")
                        {
                            ribbonButton17.Visible = false;
                        }
                        if(rdr[15].ToString() == "0")
                        {
                            ribbonButton16.Visible = false;
                        }
                        if(rdr[16].ToString() == "0")
                        {
                            ribbonTab2.Visible = false;
                        }
                        if(rdr[17].ToString() == "0")
                        {
                            ribbonOrbMenuItem4.Visible = false;
                        }
                        if(rdr[19].ToString() == "0")
                        {
                            ribbonButton27.Visible = false;
                        }
                        if(rdr[20].ToString() == "0")
                        {
                            ribbonButton28.Visible = false;
                        }
                        if(rdr[21].ToString() == "0")
                        {
                            ribbonButton29.Visible = false;
                        }

                        // Hides the Fenster panel once its Dienstplan, PC user and App user
                        // buttons are all hidden. ribbonButton27 and ribbonButton33, which sit in
                        // the same panel, are not part of this test.
                        if(!ribbonButton16.Visible && !ribbonButton19.Visible && !ribbonButton22.Visible)
                        {
                            ribbonPanel18.Visible = false;
                        }
                    }
                }));
                
                conn.Close();
            }
            catch (Exception ex)
            {
                // On failure the message box is shown from this worker thread, and the controls
                // keep their designer defaults.
                Logging log = new Logging();
                log.write("Fehler: " + ex.Message, true, "Main.cs");
                MessageBox.Show("Es ist ein Fehler beim Holen der Benutzerrechte aufgetreten.\n\nFehler:\n" + ex.Message, "SSD Benutzerrechteabfrage", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            
        }
        # endregion
        #region selbtslaufende Funktionen
        /// <summary>
        /// Background loop started on its own thread by the constructor. Each cycle does three
        /// steps in order: the daily end-of-duty switch, the POP3 inbox scan, and the active-alert
        /// tab update; then it waits ten seconds. An exception in any step skips only the rest of
        /// that cycle, and the loop continues.
        /// </summary>
        private async void alert_checkAsync()
        {
            // The thread's start method returns at this first await. From here on the loop runs as
            // continuations of the awaited delays.
            await Task.Delay(1000);
            // The exit paths clear this flag, but a cycle already under way still finishes, so one
            // more pass may run after shutdown begins.
            while (isAlertCheckRunning)
            {
                try
                {
                    // offDate remembers the last day the switch took effect, so the switch fires
                    // at most once per day once a row has actually changed.
                    if(Properties.Settings.Default.offDate != DateTime.Now.ToString("dd.MM.yyyy"))
                    {
                        // True from 15:15 on. At 15:14 the hour is 15 but the minute test fails;
                        // at 16:02 the hour test alone passes.
                        if(DateTime.Now.Hour > 15 || (DateTime.Now.Hour == 15 && DateTime.Now.Minute >= 15))
                        {
                            MySqlConnection con = new MySqlConnection(connStr);
                            con.Open();
                            string sql1 = "UPDATE user_data SET status='2' WHERE status='1';";
                            MySqlCommand cmd1 = new MySqlCommand(sql1, con);
                            // offDate is saved only if at least one row changed. With nobody at
                            // status 1, the UPDATE simply repeats every cycle for the rest of the
                            // day, so a user set to 1 later that evening is still moved to 2.
                            if(cmd1.ExecuteNonQuery() > 0)
                            {
                                Properties.Settings.Default.offDate = DateTime.Now.ToString("dd.MM.yyyy");
                                Properties.Settings.Default.Save();
                                Logging log = new Logging();
                                log.write("Alle Sanitäter außer Dienst", false, "Main.cs");
                                // This code runs off the UI thread, so the balloon tip is shown
                                // through Invoke; the 1000 ms is passed as the display time.
                                Invoke(new System.Windows.Forms.MethodInvoker(() => notifyIcon1.ShowBalloonTip(1000, "Alle Sanitäter sind nun außer Dienst", "15.15 Uhr Dienstschluss für alle Sanitäter. Einen schönen Feierabend noch!", ToolTipIcon.Info)));
                            }
                            con.Close();
                        }
                    }
                    // Connects on port 995 with SSL on every cycle and disconnects at the end, so
                    // each scan sees the mailbox as the server holds it at that moment.
                    OpenPop.Pop3.Pop3Client client = new OpenPop.Pop3.Pop3Client();
                    // Connect to the server
                    client.Connect(Properties.Settings.Default.pop3_server, 995, true);
                    // Authenticate ourselves towards the server
                    client.Authenticate("api@alerts.example", "MAIL_PASSWORD_PLACEHOLDER");
                    // Get the number of messages in the inbox
                    int messageCount = client.GetMessageCount();

                    if (messageCount > 0)
                    {
                        // Download the message
                        for (int i = messageCount; i > 0; i--)
                        {
                            // Walks from the newest message number down to 1. POP3 message numbers
                            // stay fixed for a session, and DeleteMessage only marks a message;
                            // the server removes marked messages when Disconnect ends the session.
                            // Messages containing SEK are therefore handled once, while all others
                            // stay on the server and are read again every cycle.
                            OpenPop.Mime.Message message = client.GetMessage(i);
                            string msg = message.FindFirstPlainTextVersion().GetBodyAsText();
                            // Only the first plain-text body is checked. If it contains SEK, the
                            // whole text is handed to the alert form.
                            if (msg.Contains("SEK"))
                            {
                                Logging log = new Logging();
                                log.write("SEK alarm eingegangen", false, "Main.cs");
                                client.DeleteMessage(i);
                                // From this worker InvokeRequired is true, so the alert form is
                                // created and shown on the UI thread and belongs to the UI message
                                // loop.
                                if (InvokeRequired)
                                {
                                    Invoke(new System.Windows.Forms.MethodInvoker(() =>
                                    {
                                        alert a = new alert(msg);
                                        a.Show();
                                    }));
                                }
                                else
                                {
                                    alert a = new alert(msg);
                                    a.Show();
                                }
                            }
                        }
                    }
                    else
                    {
                        Debug.WriteLine("Keine Email");
                    }
                    client.Disconnect();

                    //ActiveAlert
                    MySqlConnection con1 = new MySqlConnection(connStr);
                    // Any alert row with state '0' keeps the Aktive Alarme tab visible; with none
                    // the tab is hidden. The tab therefore follows the table within about one
                    // cycle.
                    string sql = "SELECT * FROM alert WHERE state='0';";
                    MySqlCommand cmd = new MySqlCommand(sql, con1);
                    con1.Open();
                    MySqlDataReader rdr = cmd.ExecuteReader();
                    if (rdr.HasRows)
                    {
                        ribbonTab3.Visible = true;
                    }
                    else
                    {
                        ribbonTab3.Visible = false;
                    }
                    rdr.Close();
                    con1.Close();
                }
                catch (Exception ex)
                {
                    // Once shutdown has cleared the flag, failures from torn-down connections are
                    // neither logged nor shown.
                    if(isAlertCheckRunning)
                    {
                        Logging log = new Logging();
                        log.write("Hintergrundabfragen Fehler: " + ex.Message, true, "Main.cs");
                        MessageBox.Show("Fehler bei dfer Hinergrundabfrage.\n\nFehler:\n" + ex.Message, "SSD Hintergrundabfrage-01", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                // The ten seconds are counted after the work finishes, so the period grows with
                // slow mail or database responses.
                await Task.Delay(10000);
            }
        }

        /// <summary>
        /// Polls each loaded user's row once a second and recolours the matching tile. getUserData
        /// starts it after the tiles exist, and it reads id and user, which only getUserData
        /// writes. It opens and closes a new connection per user on every pass, so 20 users mean 20
        /// round trips each second.
        /// </summary>
        private void getStatus()
        {
            while (isGetStatusRunning)
            {

                try
                {
                    Logging log = new Logging();
                    log.write("Rufe Status ab", false, "Main.cs");
                    foreach (int t in id)
                    {
                        MySqlConnection conn = new MySqlConnection(connStr);
                        conn.Open();
                        string sql1 = "SELECT * FROM user_data WHERE id=@id;";
                        MySqlCommand cmd1 = new MySqlCommand(sql1, conn);
                        cmd1.Parameters.AddWithValue("@id", t.ToString());
                        MySqlDataReader rdr = cmd1.ExecuteReader();
                        while (rdr.Read())
                        {
                            if (user != null)
                            {
                                // IndexOf gives this id's position in the parallel lists. That
                                // position equals the tile index, because getUserData creates
                                // user[i] for id[i].
                                int i = id.IndexOf(t);
                                // Tiles are created on the UI thread, so from this worker
                                // InvokeRequired is true. Invoke waits for the delegate, which
                                // lets the delegate read rdr while the reader is still on this
                                // row.
                                if (user[i].InvokeRequired)
                                {
                                    user[i].Invoke(new System.Windows.Forms.MethodInvoker(() => {
                                        // Column 5 drives the tile: 1 paints it lime with black
                                        // text; 2 grey with white text; 4 red with black text and
                                        // the EINSATZ label shown. Any other value leaves the tile
                                        // as it was, so a tile keeps its grey starting colour
                                        // until one of these values is read.
                                        if (int.Parse(rdr[5].ToString()) == 1)
                                        {
                                            user[i].BackColor = Color.Lime;
                                            user[i].Controls[0].Visible = false;
                                            user[i].Controls[1].ForeColor = System.Drawing.Color.Black;
                                            user[i].Controls[2].ForeColor = System.Drawing.Color.Black;
                                        }
                                        if (int.Parse(rdr[5].ToString()) == 2)
                                        {
                                            user[i].BackColor = Color.Gray;
                                            user[i].Controls[0].Visible = false;
                                            user[i].Controls[1].ForeColor = System.Drawing.Color.White;
                                            user[i].Controls[2].ForeColor = System.Drawing.Color.White;
                                        }
                                        if (int.Parse(rdr[5].ToString()) == 4)
                                        {
                                            user[i].BackColor = Color.Red;
                                            user[i].Controls[0].Visible = true;
                                            user[i].Controls[1].ForeColor = System.Drawing.Color.Black;
                                            user[i].Controls[2].ForeColor = System.Drawing.Color.Black;
                                        }
                                    }));
                                }
                                else
                                {
                                    // Same mapping as above, used only when this code already runs
                                    // on the UI thread.
                                    if (int.Parse(rdr[5].ToString()) == 1)
                                    {
                                        user[i].BackColor = Color.Lime;
                                        user[i].Controls[0].Visible = false;
                                        user[i].Controls[1].ForeColor = System.Drawing.Color.Black;
                                        user[i].Controls[2].ForeColor = System.Drawing.Color.Black;
                                    }
                                    if (int.Parse(rdr[5].ToString()) == 2)
                                    {
                                        user[i].BackColor = Color.Gray;
                                        user[i].Controls[0].Visible = false;
                                        user[i].Controls[1].ForeColor = System.Drawing.Color.White;
                                        user[i].Controls[2].ForeColor = System.Drawing.Color.White;
                                    }
                                    if(int.Parse(rdr[5].ToString()) == 4)
                                    {
                                        user[i].BackColor = Color.Red;
                                        user[i].Controls[0].Visible = true;
                                        user[i].Controls[1].ForeColor = System.Drawing.Color.Black;
                                        user[i].Controls[2].ForeColor = System.Drawing.Color.Black;
                                    }
                                }
                            }
                        }
                        rdr.Close();
                        conn.Close();
                    }
                }
                catch (Exception ex)
                {
                    // Error boxes are suppressed once shutdown has cleared the flag. A box shown
                    // here blocks this loop until it is closed, so a lasting failure produces one
                    // box at a time rather than a flood.
                    if(isGetStatusRunning)
                    {
                        Logging log = new Logging();
                        log.write("Status holen Fehler: " + ex.Message, true, "Main.cs");
                        MessageBox.Show("Fehler bei der Statusabfrage.\n\nFehler:\n" + ex.Message, "SSD Statusabfrage", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
                // One second passes between rounds over all users.
                Thread.Sleep(1000);
            }
        }
        #endregion
        #region Alarm Abfragen
        /// <summary>
        /// Opens the allert dialog modally; this handler returns only after it closes.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            allert a = new allert();
            a.ShowDialog();
        }
        #endregion
        /// <summary>
        /// Runs on getUserQuery. It reads every user_data row except id 3 into the parallel lists,
        /// builds one tile per row on the UI thread, then starts status_tread. It can run only once
        /// per Main, because it appends to the lists and status_tread can be started only once.
        /// </summary>
        private void getUserData()
        {
            SSD_Main.MsgBx.LoadGetData load = new LoadGetData();
            if (load.InvokeRequired)
            {
                load.Invoke(new System.Windows.Forms.MethodInvoker(delegate
                {
                    load.Show();
                }));
            }

            // Layout values for the tiles. Tiles start at (6,30) inside groupBox1 and step 110 px
            // to the right, and the EINSATZ, name and klasse labels sit at fixed offsets inside
            // each 102×116 tile.
            int num = 0;
            int posX = 6, posY = 30;
            int posXEinsatz = 5, posYEinsatz = 6;
            int posXName = 3, posYName = 46;
            int posXKlasse = 3, posYKlasse = 89;
            try
            {
                MySqlConnection conn = new MySqlConnection(connStr);
                conn.Open();
                // The row with id 3 never gets a tile and is therefore never polled by getStatus.
                string sql = "SELECT * FROM user_data WHERE NOT id='3';";
                MySqlCommand cmd = new MySqlCommand(sql, conn);
                MySqlDataReader rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    // Columns used here: 0 for id, 3 for name, 4 for klasse. The status list
                    // starts at 3 for every user; getStatus recolours tiles from the database but
                    // never writes this list.
                    id.Add(int.Parse(rdr[0].ToString()));
                    name.Add(rdr[3].ToString());
                    if (rdr[4].ToString() == "ORGL_SD" || rdr[4].ToString() == "S_ORGL_SD")
                    {
                        klasse.Add(rdr[4].ToString());
                    }
                    else
                    {
                        klasse.Add(rdr[4].ToString());
                    }
                    status.Add(3);
                    num++;
                }
                // This method runs on a worker thread, so the tiles are built inside Invoke. The
                // delegate captures posX and the other layout locals and updates them.
                if(this.InvokeRequired)
                {
                    this.Invoke(new System.Windows.Forms.MethodInvoker(delegate {
                        // Sized to exactly num entries so that user[i] lines up with id[i]. With
                        // no rows it is an empty array, and getStatus finds nothing to recolour.
                        user = new Panel[num];
                        for (int i = 0; i < num; i++)
                        {
                            user[i] = new Panel();
                            user[i].Size = new System.Drawing.Size(102, 116);
                            user[i].Location = new System.Drawing.Point(posX, posY);
                            user[i].BackColor = System.Drawing.Color.Gray;
                            user[i].Visible = true;
                            // The panel and both text labels all open change_state for the same
                            // user; each handler finds the user by the index encoded in the
                            // control's Name.
                            user[i].Click += new System.EventHandler(this.p_Click);
                            // The names p<i>, l<i> and l1<i> are parsed back in p_Click, l_Click
                            // and l1_Click, so renaming them breaks those handlers.
                            user[i].Name = "p" + i;
                            posX += 110;

                            // Added first so that it becomes Controls[0]; getStatus shows it only
                            // for status 4.
                            Label EINSATZ = new Label();
                            EINSATZ.Location = new Point(posXEinsatz, posYEinsatz);
                            EINSATZ.Text = "EINSATZ";
                            EINSATZ.ForeColor = System.Drawing.Color.White;
                            EINSATZ.Visible = false;
                            EINSATZ.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold);
                            user[i].Controls.Add(EINSATZ);

                            Label l = new Label();
                            l.Location = new System.Drawing.Point(posXName, posYName);
                            l.Text = name[i];
                            l.ForeColor = System.Drawing.Color.White;
                            l.Visible = true;
                            l.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
                            l.Name = "l" + i;
                            l.Click += new System.EventHandler(this.l_Click);
                            user[i].Controls.Add(l);
                            // Shrinks the name font in 0.5 pt steps until the measured text fits
                            // the label width, for example 10 → 9.5 → 9 for a long name.
                            while (l.Width < TextRenderer.MeasureText(l.Text, new Font(l.Font.FontFamily, l.Font.Size, l.Font.Style)).Width)
                            {
                                l.Font = new Font(l.Font.FontFamily, l.Font.Size - 0.5f, l.Font.Style);
                            }

                            Label l1 = new Label();
                            l1.Location = new System.Drawing.Point(posXKlasse, posYKlasse);
                            l1.Text = klasse[i];
                            l1.ForeColor = System.Drawing.Color.White;
                            l1.Visible = true;
                            l1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
                            l1.Name = "l1" + i;
                            l1.Click += new System.EventHandler(this.l1_Click);
                            user[i].Controls.Add(l1);
                            groupBox1.Controls.Add(user[i]);
                            // Resized on every pass, so the box ends up posX+20 wide and 176 high
                            // (116 for the tile plus 60). With three tiles, posX goes 6 → 116 →
                            // 226 → 336, and the width is 356.
                            groupBox1.Size = new Size(posX+20, user[i].Size.Height+ 60);
                        }
                    }));
                }else
                {
                    // Same construction when already on the UI thread. Here only the width is set,
                    // after the loop, and the height stays as it was.
                    user = new Panel[num];
                    for (int i = 0; i < num; i++)
                    {
                        user[i] = new Panel();
                        user[i].Size = new System.Drawing.Size(102, 116);
                        user[i].Location = new System.Drawing.Point(posX, posY);
                        user[i].BackColor = System.Drawing.Color.Gray;
                        user[i].Visible = true;
                        user[i].Click += new System.EventHandler(this.p_Click);
                        user[i].Name = "p" + i;
                        posX += 110;

                        Label EINSATZ = new Label();
                        EINSATZ.Location = new Point(posXEinsatz, posYEinsatz);
                        EINSATZ.Text = "EINSATZ";
                        EINSATZ.ForeColor = System.Drawing.Color.White;
                        EINSATZ.Visible = false;
                        EINSATZ.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold);
                        user[i].Controls.Add(EINSATZ);

                        Label l = new Label();
                        l.Location = new System.Drawing.Point(posXName, posYName);
                        l.Text = name[i];
                        l.ForeColor = System.Drawing.Color.White;
                        l.Visible = true;
                        l.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
                        l.Name = "l" + i;
                        l.Click += new System.EventHandler(this.l_Click);
                        user[i].Controls.Add(l);
                        while (l.Width < TextRenderer.MeasureText(l.Text, new Font(l.Font.FontFamily, l.Font.Size, l.Font.Style)).Width)
                        {
                            l.Font = new Font(l.Font.FontFamily, l.Font.Size - 0.5f, l.Font.Style);
                        }

                        Label l1 = new Label();
                        l1.Location = new System.Drawing.Point(posXKlasse, posYKlasse);
                        l1.Text = klasse[i];
                        l1.ForeColor = System.Drawing.Color.White;
                        l1.Visible = true;
                        l1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
                        l1.Name = "l1" + i;
                        l1.Click += new System.EventHandler(this.l1_Click);
                        user[i].Controls.Add(l1);
                        groupBox1.Controls.Add(user[i]);
                    }
                    groupBox1.Size = new Size(posX+20, groupBox1.Size.Height);
                }

                rdr.Close();
                conn.Close();
                // Started only after the tiles exist, because getStatus indexes user by id
                // position. If anything above throws, the status poller is never started.
                status_tread.Start();

                if(load.InvokeRequired)
                {
                    load.Invoke(new System.Windows.Forms.MethodInvoker(() =>
                    {
                        load.Close();
                    }));
                }
            }
            catch (Exception ex)
            {
                Logging log = new Logging();
                log.write("Benutzerdaten holen Fehler: " + ex.Message, true, "Main.cs");
                MessageBox.Show("Fehler beim holen der Benutzerdaten.\n\nFehler:\n" + ex.Message, "SSD Datenabfrage", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #region Events
        /// <summary>
        /// Shows the alarm history view. Like every view switch here, it hides context tabs 5 to 8,
        /// empties panel5 and docks the view's Instance to fill it. Because panel5 was just
        /// cleared, the Contains test is false and the Instance is added again.
        /// </summary>
        private void label6_Click(object sender, EventArgs e)
        {
            ribbonTab6.Visible = false;
            ribbonTab7.Visible = false;
            ribbonTab8.Visible = false;
            ribbonTab5.Visible = false;

            panel5.Controls.Clear();
            if (!panel5.Controls.Contains(history.Instance))
            {
                panel5.Controls.Add(history.Instance);
                history.Instance.Dock = DockStyle.Fill;
                history.Instance.BringToFront();
            }
            else
                history.Instance.BringToFront();
        }
        /// <summary>
        /// Shows the mobZ view in panel5 with the same hide, clear and dock steps.
        /// </summary>
        private void label3_Click(object sender, EventArgs e)
        {
            ribbonTab6.Visible = false;
            ribbonTab7.Visible = false;
            ribbonTab5.Visible = false;
            ribbonTab8.Visible = false;

            panel5.Controls.Clear();
            if (!panel5.Controls.Contains(mobZ.Instance))
            {
                panel5.Controls.Add(mobZ.Instance);
                mobZ.Instance.Dock = DockStyle.Fill;
                mobZ.Instance.BringToFront();
            }
            else
                mobZ.Instance.BringToFront();
        }

        /// <summary>
        /// Turns the tile name back into an index, so "p3" becomes 3, and id[3] is passed to
        /// change_state as text.
        /// </summary>
        private void p_Click(object sender, EventArgs e)
        {
            Control control = sender as Control;
            int num = int.Parse(control.Name.Replace("p", ""));

            SSD_Main.MsgBx.change_state cState = new change_state(id[num].ToString());
            cState.ShowDialog();
        }

        private void l_Click(object sender, EventArgs e)
        {
            Control control = sender as Control;
            // Removes every l, so "l12" becomes 12.
            int num = int.Parse(control.Name.Replace("l", ""));

            SSD_Main.MsgBx.change_state cState = new change_state(id[num].ToString());
            cState.ShowDialog();
        }
        private void l1_Click(object sender, EventArgs e)
        {
            Control control = sender as Control;
            // Removes the l1 prefix: "l15" becomes 5 and "l110" becomes 10, because the digits
            // after the prefix contain no l.
            int num = int.Parse(control.Name.Replace("l1", ""));

            SSD_Main.MsgBx.change_state cState = new change_state(id[num].ToString());
            cState.ShowDialog();
        }
        #endregion

        #region notifyIcon

        /// <summary>
        /// Tray menu entry: brings the hidden window back, maximised.
        /// </summary>
        private void sSDAnzeigenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Show();
            this.WindowState = FormWindowState.Maximized;
        }

        #region Form interaction
        /// <summary>
        /// Clicking the window's close box only hides the window to the tray and cancels the close,
        /// so the background loops keep running. Only Application.Exit, reached through the tray
        /// menu or the orb exit entry, takes the ApplicationExitCall branch that stops the loops.
        /// </summary>
        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            if(e.CloseReason == CloseReason.UserClosing)
            {
                this.Hide();
                e.Cancel = true;
                notifyIcon1.ShowBalloonTip(1000, "Das Fenster wurde minimiert", "Um die Anwendung zu beenden, unter auf das Icon einen Rechtsklick und dann wird die Software geschlossen", ToolTipIcon.Info);
            }

            if (e.CloseReason == CloseReason.ApplicationExitCall)
            {
                isAlertCheckRunning = false;
                isGetStatusRunning = false;
                // Disposing the tray icon removes it from the notification area right away, not
                // only when the process ends.
                notifyIcon1.Dispose();
            }
        }

        /// <summary>
        /// Tray Beenden exits without the confirmation that the orb menu asks for. The flags are
        /// cleared before Exit so that errors raised during shutdown are not shown.
        /// </summary>
        private void beendenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            isAlertCheckRunning = false;
            isGetStatusRunning = false;
            notifyIcon1.Dispose();
            Application.Exit();
        }

        private void Main_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows the window again in the state it was hidden in.
        /// </summary>
        private void notifyIcon1_DoubleClick(object sender, EventArgs e)
        {
            this.Show();
        }
        #endregion
        #endregion

        #region Events
        /// <summary>
        /// Both workers start together and run independently, and getUserData starts the status
        /// poller once it is done. The view then starts on home, with every context tab hidden.
        /// </summary>
        private void Main_Load(object sender, EventArgs e)
        {
            // Erst mit Handle: getUserData und getUserRights ändern die Felder per Invoke.
            getUserQuery.Start();
            user_rights.Start();
            ribbonTab6.Visible = false;
            ribbonTab7.Visible = false;
            ribbonTab8.Visible = false;
            ribbonTab5.Visible = false;

            panel5.Controls.Clear();
            if (!panel5.Controls.Contains(home.Instance))
            {
                panel5.Controls.Add(home.Instance);
                home.Instance.Dock = DockStyle.Fill;
                home.Instance.BringToFront();
            }
            else
                home.Instance.BringToFront();
        }

        #endregion

        #region High Alert

        /// <summary>
        /// After confirmation, starts the alert chain on a fresh getAS thread and shows the GSA
        /// form. The chain runs in the background, so the GSA window appears even when no user is
        /// active.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Achtung!\n\nBitte bestätigen um eine Großschadenslage zu melden!", "SSD High Alert", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                Logging log = new Logging();
                log.write("GSA ausgelöst", false, "Main.cs");
                // Needs a fresh Thread each time, because the one made in the constructor, or by a
                // previous click, cannot be started again.
                getAS = new Thread(new ThreadStart(getActiveSan));
                getAS.SetApartmentState(ApartmentState.STA);
                getAS.Start();
                // With more than one screen, GSA gets the top-left corner of the working area of
                // the second entry in AllScreens; otherwise it opens at its default position.
                if (Screen.AllScreens.Length > 1)
                {
                    GSA g = new GSA();
                    g.Location = Screen.AllScreens[1].WorkingArea.Location;
                    g.Show();
                }
                else
                {
                    GSA g = new GSA();
                    g.Show();
                }
            }
        }
        /// <summary>
        /// Collects the ids of all users with status 1 as text such as "5;9;", always ending in ;,
        /// and passes it to addAlert on a new thread. With nobody at status 1, no alert row is
        /// written and no mail is sent.
        /// </summary>
        private void getActiveSan()
        {
            try
            {
                MySqlConnection conn = new MySqlConnection(connStr);
                string sql = "SELECT * FROM user_data WHERE status='1';";
                string t = "";

                conn.Open();
                MySqlCommand cmd = new MySqlCommand(sql, conn);
                MySqlDataReader rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    t = t + rdr[0].ToString() + ";";
                }
                conn.Close();
                // The text is empty only when the query returned no rows.
                if (t != "")
                {
                    setAlDb = new Thread(new ParameterizedThreadStart(addAlert));
                    setAlDb.SetApartmentState(ApartmentState.STA);
                    setAlDb.Start(t);
                }
                else
                {
                    MessageBox.Show("Keine Sanitäter in der Bereitschaft vorhanden.\n\nDer Einsatz kann nicht gestartet werden", "SSD Alarmcontroller", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }


            }
            catch (Exception ex)
            {
                Logging log = new Logging();
                log.write("getActiveSan Fehler: " + ex.Message, false, "Main.cs");
                MessageBox.Show("Ein Fehler beim Suchen der aktiven Sanitäter ist aufgetreten.\n\nFehler:\n" + ex.Message, "SSD Alarmcontroller", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns the name (column 3) of every user_data row with this id, each followed by ", ".
        /// It returns empty text when no row matches and null on error.
        /// </summary>
        private string getName(string uid)
        {
            try
            {
                string us = "";
                Logging log = new Logging();
                log.write("Rufe Namen von UID ab", false, "Main.cs");
                MySqlConnection conn = new MySqlConnection(connStr);
                string sql = "SELECT * FROM user_data WHERE id=@id;";
                conn.Open();
                MySqlCommand cmd = new MySqlCommand(sql, conn);
                cmd.Parameters.AddWithValue("@id", uid);
                MySqlDataReader rdr = cmd.ExecuteReader();
                if(rdr.HasRows)
                {
                    while(rdr.Read())
                    {
                        us = us + rdr[3].ToString() + ", ";
                    }
                }
                conn.Close();
                return us;
            } catch(Exception ex)
            {
                Logging log = new Logging();
                log.write("Ein Fehler beim Abrufen der UIDs ist aufgetreten. Fehler: " + ex.Message, true, "Main.cs");
                MessageBox.Show("Ein Fehler beim Abrufen der UIDs ist aufgetreten\n\nFehler:\n" + ex.Message, "SSD GSA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
        /// <summary>
        /// Runs on setAlDb. It writes one GSA row into alert with the names of all given ids and
        /// the current time, then starts sendMail with the same id text.
        /// </summary>
        private void addAlert(object ud)
        {
            try
            {
                string uids = (string)ud;
                string sql;
                string names = "";

                DateTime d = DateTime.Now;

                // Splitting "5;9;" gives "5", "9" and a trailing empty piece, which is also passed
                // to getName. A null from a failed lookup adds nothing, because string
                // concatenation treats null as empty.
                foreach(string t in uids.Split(';'))
                {
                    names += getName(t);
                }

                // Only the names and the time are parameters; the type GSA, the place and the
                // message text are fixed in the statement.
                sql = "INSERT INTO alert (sw, alert_usr, ort, zeit, extra) VALUES ('GSA', @names, 'Sekretariat', @zeit, 'Alle Sanitäter unverzüglich im Sekretariat einfinden! Das ist keine Übung!');";
                MySqlConnection conn = new MySqlConnection(connStr);
                conn.Open();
                MySqlCommand cmd = new MySqlCommand(sql, conn);
                cmd.Parameters.AddWithValue("@names", names);
                // The time is stored as text in day.month.year hours:minutes form, precise to the
                // minute.
                cmd.Parameters.AddWithValue("@zeit", d.ToString("dd.MM.yyyy HH:mm"));
                // Mail goes out only when the insert reports at least one written row.
                if (cmd.ExecuteNonQuery() > 0)
                {
                    conn.Close();
                    sendAl = new Thread(new ParameterizedThreadStart(sendMail));
                    sendAl.SetApartmentState(ApartmentState.STA);
                    sendAl.Start(uids);
                }
                else
                {
                    conn.Close();
                }
            }
            catch (Exception ex)
            {
                Logging log = new Logging();
                log.write("Füge alarm Hinzu Fehler: " + ex.Message, true, "Main.cs");
                MessageBox.Show("Ein Fehler beim Suchen der aktiven Sanitäter ist aufgetreten.\n\nFehler:\n" + ex.Message, "SSD GSA", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Runs on sendAl. It sends one mail per id to the app mailbox over SMTP with SSL, each
        /// with body "GSA/&lt;id&gt;", then confirms with a message box.
        /// </summary>
        private void sendMail(object ud)
        {
            try
            {
                string uids = (string)ud;

                SmtpClient client = new SmtpClient(Properties.Settings.Default.smtp_server);
                client.EnableSsl = true;
                client.UseDefaultCredentials = false;
                System.Net.NetworkCredential netCred = new System.Net.NetworkCredential("api@alerts.example", "MAIL_PASSWORD_PLACEHOLDER");
                client.Credentials = netCred;
                MailAddress sender = new MailAddress("api@alerts.example", "Dispatcher");
                MailAddress reciever = new MailAddress("api@alerts.example", "App");
                MailMessage mail = new MailMessage(sender, reciever);
                mail.Subject = "alert";
                mail.SubjectEncoding = Encoding.UTF8;
                // Removing the last element drops the empty piece after the final ;, so "5;9;"
                // yields exactly 5 and 9. This depends on getActiveSan always ending the text with
                // ;.
                List<string> recievers = uids.Split(';').ToList();
                recievers.RemoveAt(recievers.Count - 1);

                foreach(string t in recievers)
                {
                    Debug.WriteLine("ID: "+t);
                    // The same MailMessage is reused with a new body for each send. Mails go out
                    // one after another, so a failure stops the remaining sends and jumps to the
                    // error box.
                    mail.Body = "GSA/" + t;
                    mail.BodyEncoding = Encoding.UTF8;
                    client.Send(mail);
                }
                // Shown only after every send has returned.
                MessageBox.Show("Großschadenslage wurde gemeldet", "SSD Alarmcontroller", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch(Exception ex)
            {
                Logging log = new Logging();
                log.write("GSA send Mail Fehler: " + ex.Message, true, "Main.cs");
                MessageBox.Show("Ein Fehler beim Senden der Nachricht ist aufgetreten.\n\nFehler:\n" + ex.Message, "SSD Alarmcontroller", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region Sonderdienstplan
        /// <summary>
        /// Looks for a sonder_dienst row whose column 1 equals today's date text and, if one is
        /// found, sets SDienstDate to today in memory only. It neither saves the settings nor
        /// clears an older value.
        /// </summary>
        private void getSDienst()
        {
            try
            {
                SSD_Main.log.Logging log = new Logging();
                log.write("Rufe Sonderdienstplan ab", false, "sonderdienstplan.cs");
                // Builds its own connection string in a local variable of the same name, from the
                // same settings the field uses.
                string connStr = "server=" + SSD_Main.Properties.Settings.Default.db_server + ";user=root;database=" + SSD_Main.Properties.Settings.Default.db_name + ";port=3306;password=DB_PASSWORD_PLACEHOLDER";
                MySqlConnection conn = new MySqlConnection(connStr);
                string sql = "SELECT * FROM sonder_dienst;";
                MySqlCommand cmd = new MySqlCommand(sql, conn);
                conn.Open();
                MySqlDataReader rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    // This is an exact text comparison, so column 1 must hold the date in
                    // day.month.year form with two-digit day and month.
                    if (rdr[1].ToString() == DateTime.Now.ToString("dd.MM.yyyy"))
                    {
                        Properties.Settings.Default.SDienstDate = DateTime.Now.ToString("dd.MM.yyyy");
                    }
                }
                conn.Close();
            }
            catch(Exception ex)
            {
                SSD_Main.log.Logging log = new Logging();
                log.write("Fehler beim Abrufen des Sonderdienstplanes. Fehler: " + ex.Message, true, "sonderdienstplan.cs");
                MessageBox.Show("Fehler beim Abrufen des Sonderdiensplanes\n\nFehler:\n" + ex.Message, "SSD Sonderdienstplan", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        #endregion

        private void ribbonButton6_Click(object sender, EventArgs e)
        {
            // Opens the help file through xdg-open without the shell. The path is wrapped in
            // quotes because the file name contains a space, and it is resolved against the
            // current working directory.
            Process.Start(new ProcessStartInfo("xdg-open", "\"" + Directory.GetCurrentDirectory() + "/help/Hilfe SSD.chm\"") { UseShellExecute = false });
        }

        #region Support
        /// <summary>
        /// Shows the App Benutzerverwaltung view and makes ribbonTab8, its context tab, the only
        /// visible tab among tabs 5 to 8.
        /// </summary>
        private void ribbonButton3_Click(object sender, EventArgs e)
        {
            ribbonTab6.Visible = false;
            ribbonTab7.Visible = false;
            ribbonTab8.Visible = true;
            ribbonTab5.Visible = false;

            panel5.Controls.Clear();
            if (!panel5.Controls.Contains(benutzerverwaltung.Instance))
            {
                panel5.Controls.Add(benutzerverwaltung.Instance);
                benutzerverwaltung.Instance.Dock = DockStyle.Fill;
                benutzerverwaltung.Instance.BringToFront();
            }
            else
                benutzerverwaltung.Instance.BringToFront();
        }
        #endregion
        /// <summary>
        /// Home view, wired to the Home ribbon button; it is the same view Main_Load shows at
        /// start.
        /// </summary>
        private void ribbonOrbMenuItem2_Click(object sender, EventArgs e)
        {
            ribbonTab6.Visible = false;
            ribbonTab7.Visible = false;
            ribbonTab8.Visible = false;
            ribbonTab5.Visible = false;

            panel5.Controls.Clear();

            if (!panel5.Controls.Contains(home.Instance))
            {
                panel5.Controls.Add(home.Instance);
                home.Instance.Dock = DockStyle.Fill;
                home.Instance.BringToFront();
            }
            else
                home.Instance.BringToFront();
        }

        /// <summary>
        /// Shared by the orb entry Auf Updates prüfen and ribbonButton9; opens checkUpdate modally.
        /// </summary>
        private void ribbonOrbMenuItem1_Click(object sender, EventArgs e)
        {
            checkUpdate cUpdate = new checkUpdate();
            cUpdate.ShowDialog();
        }

        /// <summary>
        /// Opened by ribbonButton26, the add button in the App user tab.
        /// </summary>
        private void ribbonButton7_Click(object sender, EventArgs e)
        {
            SSD_Main.MsgBx.addUser cUser = new SSD_Main.MsgBx.addUser();
            cUser.ShowDialog();
        }

        #region Dienstplan
        private void ribbonButton2_Click(object sender, EventArgs e)
        {
            SSD_Main.MsgBx.addDienst aDienst = new SSD_Main.MsgBx.addDienst();
            aDienst.ShowDialog();
        }
        #endregion
        #region Orb Menü Buttons
        /// <summary>
        /// Shared by the orb Beenden entry and Software beenden. It asks first, then clears both
        /// loop flags, removes the tray icon, logs and exits; the exit reaches Main_FormClosing
        /// with ApplicationExitCall.
        /// </summary>
        private void ribbonOrbMenuItem3_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Soll das Programm wirklich beendet werden?\n\nDie Erreichbarkeit für weiterhin aktive Sanitäter ist danach nicht gegeben", "SSD Disponentensoftware", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                isAlertCheckRunning = false;
                isGetStatusRunning = false;
                notifyIcon1.Dispose();
                Logging log = new Logging();
                log.write("Programm wird geschlossen", false, "Main.cs");
                Application.Exit();
            }
        }
        #endregion

        /// <summary>
        /// Opens the version info dialog modally.
        /// </summary>
        private void ribbonButton10_Click(object sender, EventArgs e)
        {
            verInfo vInfo = new verInfo();
            vInfo.ShowDialog();
        }

        /// <summary>
        /// Opened by ribbonButton17, Dienst löschen in the Dienstplan tab.
        /// </summary>
        private void ribbonPanel14_Click(object sender, EventArgs e)
        {
            SSD_Main.MsgBx.removeDpEintrag rDp = new removeDpEintrag();
            rDp.ShowDialog();
        }

        /// <summary>
        /// Opened by ribbonButton25, the delete button in the App user tab.
        /// </summary>
        private void ribbonButton18_Click(object sender, EventArgs e)
        {
            SSD_Main.MsgBx.removeAppUser aUser = new removeAppUser();
            aUser.ShowDialog();
        }

        /// <summary>
        /// Opened by ribbonButton20, the delete button in the PC user tab.
        /// </summary>
        private void ribbonButton19_Click(object sender, EventArgs e)
        {
            SSD_Main.MsgBx.removePcUser pcUser = new removePcUser();
            pcUser.ShowDialog();
        }

        /// <summary>
        /// Support entry Log öffnen: opens log/log.txt below the current working directory through
        /// xdg-open.
        /// </summary>
        private void ribbonOrbRecentItem4_Click(object sender, EventArgs e)
        {
            Process.Start(new ProcessStartInfo("xdg-open", "\"" + Directory.GetCurrentDirectory() + "/log/log.txt\"") { UseShellExecute = false });
        }
        #region PCUser
        /// <summary>
        /// Shows the PC Benutzerverwaltung view, with ribbonTab7 and its add and delete buttons as
        /// the only visible context tab.
        /// </summary>
        private void ribbonButton15_Click(object sender, EventArgs e)
        {
            ribbonTab6.Visible = false;
            ribbonTab7.Visible = true;
            ribbonTab8.Visible = false;
            ribbonTab5.Visible = false;

            panel5.Controls.Clear();
            if (!panel5.Controls.Contains(pc_user.Instance))
            {
                panel5.Controls.Add(pc_user.Instance);
                pc_user.Instance.Dock = DockStyle.Fill;
                pc_user.Instance.BringToFront();
            }
            else
                pc_user.Instance.BringToFront();
        }

        #endregion

        #region Geräte Verwaltung

        /// <summary>
        /// Shows the phone_stats device view, with ribbonTab5 as its context tab.
        /// </summary>
        private void ribbonButton27_Click(object sender, EventArgs e)
        {
            ribbonTab6.Visible = false;
            ribbonTab7.Visible = false;
            ribbonTab8.Visible = false;
            ribbonTab5.Visible = true;

            panel5.Controls.Clear();
            if (!panel5.Controls.Contains(phone_stats.Instance))
            {
                panel5.Controls.Add(phone_stats.Instance);
                phone_stats.Instance.Dock = DockStyle.Fill;
                phone_stats.Instance.BringToFront();
            }
            else
                phone_stats.Instance.BringToFront();
        }

        /// <summary>
        /// Opens addPhone modally to register a device.
        /// </summary>
        private void ribbonButton28_Click(object sender, EventArgs e)
        {
            SSD_Main.MsgBx.addPhone aPhone = new addPhone();
            aPhone.ShowDialog();
        }

        /// <summary>
        /// Gerät löschen only shows a message pointing to the delete function inside the device
        /// view.
        /// </summary>
        private void ribbonButton29_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Um ein Gerät zu löschen, gehen Sie bitte in die Geräteverwaltung, dann auf Geräte status und dann auf Gerät löschen.\n\nWenn Sie weitere Hilfe brauchen, dann im Hilfebereich nachschauen!", "SSD Geräteverwaltung", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion

        #region Sondersuchen
        /// <summary>
        /// Switches to the special duty plan for the rest of the day. It notifies every user at
        /// status 1, shows ribbonTab9, checks the button and saves today's date, so a restart on
        /// the same day restores this state (see the constructor). Nothing here resets it, and a
        /// second click sends the notices again.
        /// </summary>
        private void ribbonButton33_Click(object sender, EventArgs e)
        {
            if(MessageBox.Show("Soll wirklich der Sonderdienstplan aktiviert werden?\n\nAlle Dienste für heute sind ungültig. Die Aktion kann für heute nicht rückgängig gemacht werden!", "SSD Sonderdienst", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                MySqlConnection conn = new MySqlConnection(connStr);
                string sql = "SELECT * FROM user_data WHERE status='1';";
                MySqlCommand cmd = new MySqlCommand(sql, conn);
                conn.Open();
                MySqlDataReader rdr = cmd.ExecuteReader();
                while(rdr.Read())
                {
                    // Column 5 is the status column, as in getStatus. Each user at "1" gets a
                    // separate notice mail through sendBen, sent one after another on the UI
                    // thread while the reader stays open.
                    if (rdr[5].ToString() == "1")
                    {
                        sendBen(rdr[0].ToString(), "Sonderdienst", "Der Sonderdienstplan ist ab SOFORT in Kraft");
                    }
                }
                conn.Close();
                ribbonTab9.Visible = true;
                ribbonButton33.Checked = true;
                // Saved, unlike the value getSDienst sets, so it survives a restart.
                Properties.Settings.Default.SDienstDate = DateTime.Now.ToString("dd.MM.yyyy");
                Properties.Settings.Default.Save();
            }
        }

        #region Benachrichtigung
        /// <summary>
        /// Sends one notice mail whose body is BEN/&lt;uid&gt;/&lt;title&gt;/&lt;content&gt;, for
        /// example BEN/7/Sonderdienst/Der Sonderdienstplan ist ab SOFORT in Kraft. Errors are
        /// logged and shown per call, so a failing server gives one box per recipient.
        /// </summary>
        private void sendBen(string uid, string title, string content)
        {
            try
            {
                Logging log = new Logging();
                log.write("Sende benachrichtigung an Diensthandys", false, "allert.cs");
                SmtpClient client = new SmtpClient(Properties.Settings.Default.smtp_server);
                client.EnableSsl = true;
                client.UseDefaultCredentials = false;
                System.Net.NetworkCredential netCred = new System.Net.NetworkCredential("api@alerts.example", "MAIL_PASSWORD_PLACEHOLDER");
                client.Credentials = netCred;

                MailAddress sender = new MailAddress("api@alerts.example", "Dispatcher");
                MailAddress reciever = new MailAddress("api@alerts.example", "App");

                MailMessage mail = new MailMessage(sender, reciever);
                mail.Subject = "alert";
                mail.SubjectEncoding = Encoding.UTF8;
                mail.Body = "BEN/"+uid+"/" + title + "/" + content;

                // The full body is written to the log before sending.
                log.write("Sende Benachrichtigung: "+mail.Body, false, "allert.cs");
                mail.BodyEncoding = Encoding.UTF8;
                client.Send(mail);
                log.write("Benachrichtigung gesendet", false, "Main.cs");
            }
            catch (Exception ex)
            {
                Logging log = new Logging();
                log.write("Ein Fehler bei der Benachrichtung der Diensthandys ist aufgetreten. Fehler: " + ex.Message, true, "Main.cs");
                MessageBox.Show("Ein Fehler beim senden der Benachrichtung ist aufgetreten\n\nFehler:\n" + ex.Message, "SSD Benachrichtigungen", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        private string getUID(string name)
        {
            try
            {
                string us = "";
                Logging log = new Logging();
                log.write("Rufe UIDs ab", false, "allert.cs");
                MySqlConnection conn = new MySqlConnection(connStr);
                string sql = "SELECT * FROM user_data WHERE name=@name;";
                conn.Open();
                MySqlCommand cmd = new MySqlCommand(sql, conn);
                cmd.Parameters.AddWithValue("@name", name);
                MySqlDataReader rdr = cmd.ExecuteReader();
                if (rdr.HasRows)
                {
                    while (rdr.Read())
                    {
                        us = us + rdr[0].ToString() + "; ";
                    }
                }
                conn.Close();
                return us;
            }
            catch (Exception ex)
            {
                Logging log = new Logging();
                log.write("Ein Fehler beim Abrufen der UIDs ist aufgetreten. Fehler: " + ex.Message, true, "allert.cs");
                MessageBox.Show("Ein Fehler beim Abrufen der UIDs ist aufgetreten\n\nFehler:\n" + ex.Message, "SSD Alarm", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
        #endregion

        private void ribbonPanel22_Click(object sender, EventArgs e)
        {

        }

        #region Sonderdienstplan
        /// <summary>
        /// Opens addSDienst modally from the Sonderdienstplan tab.
        /// </summary>
        private void ribbonButton31_Click(object sender, EventArgs e)
        {
            addSDienst a = new addSDienst();
            a.ShowDialog();
        }

        /// <summary>
        /// Opens delSDienst modally from the Sonderdienstplan tab.
        /// </summary>
        private void ribbonButton32_Click(object sender, EventArgs e)
        {
            delSDienst d = new delSDienst();
            d.ShowDialog();
        }
        /// <summary>
        /// Shows the sonderdienstplan view with the usual hide, clear and dock steps; ribbonTab9
        /// stays as it is.
        /// </summary>
        private void ribbonButton34_Click(object sender, EventArgs e)
        {
            ribbonTab6.Visible = false;
            ribbonTab7.Visible = false;
            ribbonTab8.Visible = false;
            ribbonTab5.Visible = false;

            panel5.Controls.Clear();

            if (!panel5.Controls.Contains(sonderdienstplan.Instance))
            {
                panel5.Controls.Add(sonderdienstplan.Instance);
                sonderdienstplan.Instance.Dock = DockStyle.Fill;
                sonderdienstplan.Instance.BringToFront();
            }
            else
                sonderdienstplan.Instance.BringToFront();
        }
        #endregion

        /// <summary>
        /// Opens sndBen modally from the Benachrichtigungen panel.
        /// </summary>
        private void ribbonButton35_Click(object sender, EventArgs e)
        {
            sndBen b = new sndBen();
            b.ShowDialog();
        }

        /// <summary>
        /// Settings view from the orb menu, docked into panel5 like the other views.
        /// </summary>
        private void ribbonOrbMenuItem4_Click(object sender, EventArgs e)
        {
            ribbonTab6.Visible = false;
            ribbonTab7.Visible = false;
            ribbonTab8.Visible = false;
            ribbonTab5.Visible = false;

            panel5.Controls.Clear();

            if (!panel5.Controls.Contains(SSD_Main.ZALVITRO.einstellungen.Instance))
            {
                panel5.Controls.Add(SSD_Main.ZALVITRO.einstellungen.Instance);
                einstellungen.Instance.Dock = DockStyle.Fill;
                einstellungen.Instance.BringToFront();
            }
            else
                einstellungen.Instance.BringToFront();
        }

        /// <summary>
        /// KeyPreview, set in the designer, lets the form see F1 even when a child control has
        /// focus. It opens the same help file as the Hilfe button.
        /// </summary>
        private void Main_KeyUp(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.F1)
            {
                Process.Start(new ProcessStartInfo("xdg-open", "\"" + Directory.GetCurrentDirectory() + "/help/Hilfe SSD.chm\"") { UseShellExecute = false });
            }
        }

        #region Benutzerverwaltung
        /// <summary>
        /// Opened by ribbonButton21, the add button in the PC user tab.
        /// </summary>
        private void ribbonButton16_Click(object sender, EventArgs e)
        {
            SSD_Main.MsgBx.addPcUser pUser = new addPcUser();
            pUser.ShowDialog();
        }

        #endregion

        /// <summary>
        /// Shows the dienstplan view and makes ribbonTab6 the visible context tab, with its add,
        /// delete and print buttons.
        /// </summary>
        private void ribbonButton16_Click_1(object sender, EventArgs e)
        {
            ribbonTab6.Visible = true;
            ribbonTab7.Visible = false;
            ribbonTab8.Visible = false;
            ribbonTab5.Visible = false;

            panel5.Controls.Clear();
            if (!panel5.Controls.Contains(dienstplan.Instance))
            {
                panel5.Controls.Add(dienstplan.Instance);
                dienstplan.Instance.Dock = DockStyle.Fill;
                dienstplan.Instance.BringToFront();
            }
            else
                dienstplan.Instance.BringToFront();
        }

        /// <summary>
        /// Flips isDebug, saves it, and shows the new value as True or False.
        /// </summary>
        private void ribbonButton18_Click_1(object sender, EventArgs e)
        {
            if (Settings.Default.isDebug)
            {
                Settings.Default.isDebug = false;
            }
            else
            {
                Settings.Default.isDebug = true;
            }
            Settings.Default.Save();
            MessageBox.Show("DEBUG MODE\n\n" + Settings.Default.isDebug , "SSD DEBGUG", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Logout: clears and saves stayLogged, opens the login form and hides this one. Main is
        /// hidden rather than closed, so its loops keep running.
        /// </summary>
        private void ribbonButton11_Click(object sender, EventArgs e)
        {
            Settings.Default.stayLogged = false;
            Settings.Default.Save();
            login log = new login();
            log.Show();
            this.Hide();
        }

        /// <summary>
        /// Opens the protokoll dialog modally from the Einsatzprotokoll panel.
        /// </summary>
        private void ribbonButton12_Click(object sender, EventArgs e)
        {
            SSD_Main.MsgBx.protokoll pr = new protokoll();
            pr.ShowDialog();
        }

        /// <summary>
        /// Status anzeigen in the Aktive Alarme tab shows the curr_alert view in panel5.
        /// </summary>
        private void ribbonButton13_Click(object sender, EventArgs e)
        {
            ribbonTab6.Visible = false;
            ribbonTab7.Visible = false;
            ribbonTab8.Visible = false;
            ribbonTab5.Visible = false;

            panel5.Controls.Clear();
            if (!panel5.Controls.Contains(curr_alert.Instance))
            {
                panel5.Controls.Add(curr_alert.Instance);
                curr_alert.Instance.Dock = DockStyle.Fill;
                curr_alert.Instance.BringToFront();
            }
            else
                curr_alert.Instance.BringToFront();
        }
    }
}
