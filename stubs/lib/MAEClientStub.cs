// Stand-in for the DCI framework's MAE network client, written from Form1's calls: real TCP,
// one message a line, its fields split by tabs (the code first, then each argument as text).
// The first line registers the application; the server takes it by answering "OK".
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace vs.com.dalbero.quabenex.telrerel.dci.post.net
{
    public delegate object CommandHandler(uint CmdCode, params object[] aoArg);

    public delegate void StopHandler(object oValue);

    public class MAEClientStub
    {
        private readonly string m_sHost;
        private readonly int m_iPort;
        private TcpClient m_tc;
        private StreamWriter m_sw;
        private volatile bool m_bStopped;

        // Raised on the reader's thread for each message the server sends.
        public event CommandHandler onCommand;

        // Raised when the server ends the connection, never after stop().
        public event StopHandler onStop;

        public MAEClientStub(string sAddress)
        {
            string[] asPart = sAddress.Split(':');
            m_sHost = asPart[0];
            m_iPort = int.Parse(asPart[1]);
        }

        // Throws SocketException when nothing listens; false when the server refuses the registration.
        public bool start(string sAppName, string sVersion, string sPassword)
        {
            m_tc = new TcpClient(m_sHost, m_iPort);
            StreamReader sr = new StreamReader(m_tc.GetStream(), Encoding.UTF8);
            m_sw = new StreamWriter(m_tc.GetStream(), new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\n" };
            m_sw.WriteLine(string.Join("\t", sAppName, sVersion, sPassword));
            if (sr.ReadLine() != "OK")
            {
                stop();
                return false;
            }

            new Thread(() => read(sr)) { IsBackground = true }.Start();
            return true;
        }

        public void command(uint uiCode, params object[] aoArg)
        {
            lock (m_sw)
                m_sw.WriteLine(uiCode + "\t" + string.Join("\t", aoArg));
        }

        // Closes the connection without waiting for the reader, which may be inside onCommand.
        public void stop()
        {
            m_bStopped = true;
            if (m_tc != null)
                m_tc.Close();
        }

        private void read(StreamReader sr)
        {
            try
            {
                string sLine;
                while ((sLine = sr.ReadLine()) != null && !m_bStopped)
                {
                    string[] asField = sLine.Split('\t');
                    object[] aoArg = new object[asField.Length - 1];
                    Array.Copy(asField, 1, aoArg, 0, aoArg.Length);
                    onCommand?.Invoke(uint.Parse(asField[0]), aoArg);
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }

            if (!m_bStopped)
                onStop?.Invoke(null);
        }
    }
}
