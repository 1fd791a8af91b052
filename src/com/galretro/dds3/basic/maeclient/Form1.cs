/*
 * Provides a window for sending commands to an MAE server through MAEClientStub. A connection
 * attempt runs when the form is shown, on each retry-timer tick, when the stub raises onStop, and
 * when the reset button is clicked. A SocketException starts a 5-second retry timer, and a
 * successful connection enables Execute. Load and shutdown commands run on a thread-pool thread
 * and block on areCommandDone until onCommand receives a reply or the form closes. Double-clicking
 * the package box copies a chosen .ear file into a local conf folder and fills in the download
 * URL.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using vs.com.dalbero.quabenex.telrerel.dci.post.net;

namespace vs.com.galretro.dds3.basic.maeclient
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Auto-reset, so each Set releases one waiting worker and the event then clears itself. It
        /// is set by the reply handler and by FormClosed.
        /// </summary>
        private AutoResetEvent areCommandDone = new AutoResetEvent(false);
        /// <summary>
        /// Non-null only while connection retries are pending; it is created and cleared under
        /// lock(this).
        /// </summary>
        System.Timers.Timer m_tmr;
        MAEClientStub m_maecs = null;
        string m_SMAEAddress;
        const string g_sDDSAppName = "MAEClient";
        const string g_sUploadSubDir = "temp/";
        private string m_sMAEResponse;

        public Form1()
        {
            InitializeComponent();
            // Creates ./conf/MAEClient/temp/ so that File.Copy in the double-click handler has a
            // target folder.
            Directory.CreateDirectory(string.Format("./conf/{0}/{1}",g_sDDSAppName, g_sUploadSubDir));
            m_SMAEAddress = "127.0.0.1:9300";
        }

        /// <summary>
        /// Called directly with null arguments and also by the timer, which raises Elapsed on a
        /// pool thread, so the button is changed through Invoke.
        /// </summary>
        void m_tmr_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (connectMAEServer())
                {
                    Console.WriteLine("form1.m_tmr_Elapsed(): OK! connected to MAE server.");

                    m_btExe.Invoke((Action)(() => { m_btExe.Enabled = true; }));
                }

            }
            catch (SocketException)
            {
                Console.WriteLine("form1.m_tmr_Elapsed(): try to connect to MAE server...");

                // The null check under the lock lets only one retry timer exist when a timer tick
                // and a direct call both fail. The timer repeats every 5000 ms until a
                // non-throwing attempt clears it.
                lock (this)
                if (m_tmr == null)
                {
                    m_tmr = new System.Timers.Timer(5000);
                    m_tmr.Elapsed += new System.Timers.ElapsedEventHandler(m_tmr_Elapsed);
                    m_tmr.Start();
                }

                return; 
            }


            // Reached whether start() returned true or false; the retry timer is stopped in both
            // cases.
            lock (this)
            if (m_tmr != null)
            {
                m_tmr.Stop();
                m_tmr = null;
            }
        }

        bool connectMAEServer()
        {
            m_maecs = new MAEClientStub(m_SMAEAddress);
            m_maecs.onCommand += m_maecs_onCommand;
            // When the stub stops, Execute is disabled and a new attempt starts, and that attempt
            // schedules retries if the server can't be reached.
            m_maecs.onStop += (object oValue) =>
            {
                m_btExe.Invoke((Action)(() => { m_btExe.Enabled = false; }));
                m_tmr_Elapsed(this, null);
            };

            // A false return is reported but not thrown, so no retry is scheduled for it, and
            // Execute stays disabled.
            bool bStarted = m_maecs.start(g_sDDSAppName, "1.1.1.1", "<no-pwd>");
            if (!bStarted)
                MessageBox.Show(string.Format("Form1.connectMAEServer(): failed to start: address = {0}", m_SMAEAddress), "Error !");
            return bStarted;
        }

        /// <summary>
        /// For a chosen pkg.ear, the file is copied with overwrite to
        /// ./conf/MAEClient/temp/pkg.ear, and the URL box gets a URL whose path ends in
        /// conf/MAEClient/temp/pkg.ear.
        /// </summary>
        private void m_tbPkgFilename_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            openFileDialog1.InitialDirectory = @"C:\1.workspace\dotnet\prd\DDS_V3_2010_x64\0.DDSCore\bin\Debug\deploy";
            openFileDialog1.Filter = "package files (*.ear)|*.ear";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.m_tbPkgFilename.Text = openFileDialog1.FileName;
                string sFile = openFileDialog1.SafeFileName;
                m_tbDownloadURL.Text = string.Format("http://127.0.0.1:9102/conf/{0}/{1}{2}", g_sDDSAppName, g_sUploadSubDir, sFile);
                File.Copy(openFileDialog1.FileName, string.Format("./conf/{0}/{1}{2}", g_sDDSAppName, g_sUploadSubDir, sFile),true);
            }
        }

        /// <summary>
        /// Control values are read here on the UI thread, because the queued worker must not touch
        /// controls. Command text other than load, shutdown or tree does nothing.
        /// </summary>
        private void m_btExe_Click(object sender, EventArgs e)
        {
            string sModDotPath = m_tbModDotPath.Text;
            string sSelectedCmd = m_cbCommand.Text;
            string sExePath = m_tbExePath.Text;
            string sLoaderAsmName = m_cbLoaderAsmName.Text;
            string sMoreParams = m_tbMoreParams.Text;
            string sDownloadURL = m_tbDownloadURL.Text;
            ThreadPool.QueueUserWorkItem((object oState) =>
            {
                switch (sSelectedCmd)
                {
                    case "load":
                        // With the default fields and no extra parameters, this gives ". load ./
                        // DDSCore " including a trailing space. The command is sent with code 1
                        // together with the download URL.
                        string sCmd = string.Format("{0} {1} {2} {3} {4}",
                                sModDotPath, sSelectedCmd, sExePath, sLoaderAsmName, sMoreParams);

                        this.Invoke((Action)(() =>
                        {
                            toolStripStatusLabel1.Text = string.Format("執行命令 {0}, 請等待...", sCmd);
                            m_btExe.Enabled = false;
                            Cursor.Current = Cursors.WaitCursor;
                        }));
                        m_maecs.command(1, sCmd, sDownloadURL);

                        // NOTE: Waits for MAE to response with task information.
                        areCommandDone.WaitOne();
                        break;

                    case "shutdown":
                        string sCmd2 = string.Format("{0} {1}", sModDotPath, sSelectedCmd);
                        this.Invoke((Action)(() =>
                        {
                            toolStripStatusLabel1.Text = string.Format("執行命令 {0}, 請等待...", sCmd2);
                            m_btExe.Enabled = false;
                            Cursor.Current = Cursors.WaitCursor;
                        }));
                        m_maecs.command(2, sCmd2);

                        // Blocks this pool thread until onCommand or FormClosed sets the event.
                        areCommandDone.WaitOne();
                        break;

                    // Sent with code 5, without disabling Execute and without waiting for a reply.
                    case "tree":
                        string sCmd3 = string.Format("{0} {1}", sModDotPath, sSelectedCmd);
                        m_maecs.command(5, sCmd3);
                        break;
                }
            });
        }

        /// <summary>
        /// Stores the first argument, or null if it isn't a string, and releases the waiting
        /// worker. It then restores the status text, the button and the cursor through Invoke.
        /// </summary>
        private object m_maecs_onCommand(uint CmdCode, params object[] aoArg)
        {
            Console.Out.WriteLine("CmdCode={0}, aoArg={1}", CmdCode, string.Join(",", aoArg));

            this.m_sMAEResponse = aoArg[0] as string;
            areCommandDone.Set();

            this.Invoke((Action)(() =>
            {
                toolStripStatusLabel1.Text = "命令完成.";
                m_btExe.Enabled = true;
                Cursor.Current = Cursors.Arrow;
            }));

            return null;
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            // Centers the form on the primary screen; for example, a 1920x1080 screen and a
            // 600x370 form give (660, 355).
            this.Location = new Point((Screen.PrimaryScreen.Bounds.Width - this.Width) / 2, (Screen.PrimaryScreen.Bounds.Height - this.Height) / 2);
            // The first attempt runs only once the form is shown, so its handle exists for the
            // Invoke calls.
            m_tmr_Elapsed(this, null);
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases a worker that is still waiting for a reply before the retry timer and the
            // stub are shut down.
            areCommandDone.Set();

            lock (this)
            if (m_tmr != null)
            {
                m_tmr.Stop();
                m_tmr = null;
            }

            if (m_maecs != null)
            {
                m_maecs.stop();
                m_maecs = null;
            }
        }

        /// <summary>
        /// Disables Execute, stops and drops the current stub, and then starts a new connection
        /// attempt at once.
        /// </summary>
        private void m_btRecConn_Click(object sender, EventArgs e)
        {
            this.m_btExe.Enabled = false;
            if (m_maecs != null)
            {
                m_maecs.stop();
                m_maecs = null;
            }
            m_tmr_Elapsed(this, null);
        }
    }
}
