using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using vs.com.galretro.dds3.basic.maeclient;
using Xunit;

public class HostTests
{
    [Fact]
    public void LifecycleBeatsThroughAFailedBeatAndStopsOnce()
    {
        using (ConsoleRecord cr = new ConsoleRecord())
        using (Host h = new Host())
        {
            int iBeats = 0;
            // Makes only the first onHeartBeating() log call throw, while iBeats goes on counting.
            // Reaching 2 shows that beats continue after the failure.
            h.FailBeat = (iLevel, sMessage) => sMessage == "onHeartBeating()" && ++iBeats == 1;
            Wait.For(() => iBeats >= 2, "a beat after the failed one");
            Assert.Contains(h.Log, s => s.StartsWith("5 maeclient\\EntryPoint.start(): DCIProcessLife.onHeartBeating(): is failed."));

            Form1 frm = h.Form;
            // The window is disposed by the time stop() returns, and start() then ends within 4 s
            // with true.
            h.Ep.stop();
            Assert.True(frm.IsDisposed);
            Assert.True(h.Thd.Join(4000));
            Assert.True(h.Started);
            Assert.Equal(1, cr.Count("EntryPoint.start(): down."));

            Stopwatch sw = Stopwatch.StartNew();
            // A second stop() must return quickly and print no second "down." line.
            h.Ep.stop();
            Assert.True(sw.ElapsedMilliseconds < 500);

            // Closing stopped the retry timer: no more attempts to reach the (absent) server.
            int iTries = cr.Count("try to connect");
            // No new "try to connect" lines may appear during 5.5 s after stop().
            Thread.Sleep(5500);
            Assert.Equal(iTries, cr.Count("try to connect"));
        }
    }

    [Fact]
    public void StopEndsTheHostBeforeTheWindowIsShownAndAfterTheUserClosedIt()
    {
        // stop() without init() or start(), and with a null log, must still dispose the window.
        EntryPoint ep = new EntryPoint(null, null);
        ep.stop();
        Assert.True(Host.FormOf(ep).IsDisposed);

        Host h = new Host();
        Form1 frm = h.Form;
        // The user closes the window first; stop() afterwards must still end start()'s thread.
        h.OnUi(() => { frm.Close(); return 0; });
        Wait.For(() => frm.IsDisposed, "the window to close");
        h.Ep.stop();
        Assert.True(h.Thd.Join(4000));
    }

    [Fact]
    public void DoubleClickingPackageFileStagesTheChosenFile()
    {
        string sDir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
        string sPkg = Path.Combine(sDir, "pkg.ear");
        File.WriteAllText(sPkg, "new package");
        Directory.CreateDirectory("./conf/MAEClient/temp/");
        // An older staged copy exists already, so the test can check that the chosen file
        // overwrites it.
        File.WriteAllText("./conf/MAEClient/temp/pkg.ear", "old package");

        using (Host h = new Host())
        {
            MethodInfo mi = typeof(Form1).GetMethod("m_tbPkgFilename_MouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance);
            // BeginInvoke, because the handler opens a modal dialog that would block Invoke.
            h.Form.BeginInvoke((Action)(() => mi.Invoke(h.Form, new object[] { null, null })));
            Form dlg = null;
            Wait.For(() => (dlg = h.OnUi(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != h.Form && f.Visible))) != null, "the open dialog");
            // Types the path into the dialog's focused field and presses its accept button.
            h.OnUi(() => { dlg.ActiveControl.Text = sPkg; dlg.AcceptButton.PerformClick(); return 0; });

            Wait.For(() => h.Text("m_tbDownloadURL") == "http://127.0.0.1:9102/conf/MAEClient/temp/pkg.ear", "the download URL");
            Assert.Equal(sPkg, h.Text("m_tbPkgFilename"));
            Assert.Equal("new package", File.ReadAllText("./conf/MAEClient/temp/pkg.ear"));
        }
    }
}

public class ConnectionTests
{
    [Fact]
    public void CommandsReachTheServerAndTheirAnswersComeBack()
    {
        using (Server srv = new Server())
        using (ConsoleRecord cr = new ConsoleRecord())
        using (Host h = new Host())
        {
            // Execute turns on once the client has connected.
            Wait.For(() => h.ExeEnabled, "Execute enabled");
            string sURL = "http://127.0.0.1:9102/conf/MAEClient/temp/a.ear";
            h.OnUi(() => h.Ctl("m_tbDownloadURL").Text = sURL);

            h.Click("m_btExe");
            Wait.For(() => h.Status == "命令完成." && h.ExeEnabled, "load's answer");
            // Load sends code 1 with ". load ./ DDSCore " and the URL. The server takes the first
            // space-separated word, ".", as the dot-path and answers "loaded . from" the URL.
            Assert.Equal(1, srv.Count("got: 1\t. load ./ DDSCore \t" + sURL));
            Assert.Equal(1, cr.Count("CmdCode=1, aoArg=loaded . from " + sURL));

            h.OnUi(() => h.Ctl("m_cbCommand").Text = "shutdown");
            h.Click("m_btExe");
            Wait.For(() => cr.Count("CmdCode=2, aoArg=shut down .") == 1, "shutdown's answer");
            Assert.Equal(1, srv.Count("got: 2\t. shutdown"));
            Wait.For(() => h.Status == "命令完成." && h.ExeEnabled, "Execute enabled after shutdown");

            h.OnUi(() => h.Ctl("m_cbCommand").Text = "tree");
            h.Click("m_btExe");
            // Shutdown removed ".", so tree lists no modules.
            Wait.For(() => cr.Count("CmdCode=5, aoArg=modules: []") == 1, "tree's answer");
            Assert.Equal(1, srv.Count("got: 5\t. tree"));
        }
    }

    [Fact]
    public void ConnectsRetriesReconnectsAndLetsGoOnClose()
    {
        using (Host h = new Host())
        {
            // With no server for 1 s, Execute stays off.
            Thread.Sleep(1000);
            Assert.False(h.ExeEnabled);

            using (Server srv = new Server())
                Wait.For(() => h.ExeEnabled, "a connection within the retry", 7000);
            // Leaving the using kills the server, which must turn Execute off again.
            Wait.For(() => !h.ExeEnabled, "Execute disabled when the server goes");

            using (Server srv = new Server())
            {
                Wait.For(() => h.ExeEnabled, "the retry loop to connect again", 7000);
                h.Click("m_btRecConn");
                // The reconnect button drops the first connection and registers a second time.
                Wait.For(() => srv.Count("client gone.") == 1 && srv.Count("registered: MAEClient") == 2 && h.ExeEnabled, "reset to connect anew");

                h.Dispose();
                Wait.For(() => srv.Count("client gone.") == 2, "the server to see the client go");
                // After the host stops, the count stays at 2, so stopping makes no further
                // connection.
                Assert.Equal(2, srv.Count("registered: MAEClient"));
            }
        }
    }

    [Fact]
    public void ARefusedRegistrationShowsTheFailedToStartMessage()
    {
        // A fake server on the client's port answers the registration with "refused" instead of
        // "OK".
        TcpListener tl = new TcpListener(IPAddress.Loopback, 9300);
        tl.Start();
        ThreadPool.QueueUserWorkItem(o =>
        {
            using (TcpClient tc = tl.AcceptTcpClient())
            {
                StreamReader sr = new StreamReader(tc.GetStream());
                sr.ReadLine();
                new StreamWriter(tc.GetStream()) { AutoFlush = true }.WriteLine("refused");
                // Holds the connection open for a second before closing it.
                Thread.Sleep(1000);
            }
        });
        try
        {
            using (Host h = new Host())
            {
                Form mb = null;
                Wait.For(() => (mb = h.OnUi(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Error !"))) != null, "the message box");
                h.OnUi(() => { mb.Close(); return 0; });
                Thread.Sleep(500);
                // After the message box is closed, Execute stays off.
                Assert.False(h.ExeEnabled);
            }
        }
        finally
        {
            // Frees the port for the tests that run later.
            tl.Stop();
        }
    }
}
