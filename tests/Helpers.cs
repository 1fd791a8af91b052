/*
 * Gives the tests a host, a server and a console recorder. Wait.For polls a condition every 50 ms
 * and fails the test once it has not held within the limit. Host stands in for the DCI host and is
 * also its log: it builds EntryPoint, calls init(), runs start() on its own thread, and waits
 * until EntryPoint's private window is visible. Every later read or click on that window goes
 * through Form.Invoke. Server runs MAEServer.exe under mono and keeps its printed lines, while
 * ConsoleRecord swaps Console.Out for a recorder. Tests run one after another because several of
 * them replace Console.Out or use the same port.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using vs.com.dalbero.evdalor.telrerel.dci.ped.itf;
using vs.com.galretro.dds3.basic.maeclient;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Wait
{
    public static void For(Func<bool> fnCondition, string sWhat, int iMs = 10000)
    {
        Stopwatch sw = Stopwatch.StartNew();
        while (!fnCondition())
        {
            // The condition is checked once before any timeout check, so a condition that already
            // holds passes even when iMs is 0.
            Assert.True(sw.ElapsedMilliseconds < iMs, "timed out waiting for " + sWhat);
            Thread.Sleep(50);
        }
    }
}

// Plays the DCI host: creates EntryPoint, init(), start() on its own thread; records the log.
class Host : IDCILog, IDisposable
{
    public readonly List<string> Log = new List<string>();
    public readonly EntryPoint Ep;
    public readonly Thread Thd;
    public bool Started;
    /// <summary>
    /// By default no log call fails. Tests swap this in to make log() throw for chosen messages.
    /// </summary>
    public Func<int, string, bool> FailBeat = (iLevel, sMessage) => false;

    public Host()
    {
        Ep = new EntryPoint(null, this);
        Ep.init();
        // Started keeps start()'s return value; read it only after Thd has been joined.
        Thd = new Thread(() => Started = Ep.start());
        Thd.Start();
        // Form and its handle are checked before OnUi, because Invoke needs a created handle.
        Wait.For(() => Form != null && Form.IsHandleCreated && OnUi(() => Form.Visible), "the window");
    }

    public Form1 Form { get { return FormOf(Ep); } }

    public static Form1 FormOf(EntryPoint ep)
    {
        return (Form1)typeof(EntryPoint).GetField("m_frm", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ep);
    }

    public void log(int iLevel, string sMessage)
    {
        lock (Log) Log.Add(iLevel + " " + sMessage);
        if (FailBeat(iLevel, sMessage))
            throw new InvalidOperationException("beat refused");
    }

    /// <summary>
    /// Invoke runs fn on the window's thread and blocks until it returns.
    /// </summary>
    public T OnUi<T>(Func<T> fn) { return (T)Form.Invoke(fn); }

    /// <summary>
    /// Searches nested controls and takes the first match, so a name with no match throws.
    /// </summary>
    public Control Ctl(string sName) { return OnUi(() => Form.Controls.Find(sName, true)[0]); }

    public string Text(string sName) { return OnUi(() => Ctl(sName).Text); }

    public bool ExeEnabled { get { return OnUi(() => Ctl("m_btExe").Enabled); } }

    public string Status { get { return OnUi(() => ((StatusStrip)Ctl("m_ssInfo")).Items[0].Text); } }

    /// <summary>
    /// Returns 0 only because OnUi takes a Func.
    /// </summary>
    public void Click(string sName) { OnUi(() => { ((Button)Ctl(sName)).PerformClick(); return 0; }); }

    public void Dispose()
    {
        // Stops only while start() still runs, so Dispose after a test's own stop(), or a second
        // Dispose, does nothing.
        if (Thd.IsAlive)
        {
            Ep.stop();
            Thd.Join();
        }
    }
}

// The MAE server stand-in, run as its README command runs it.
class Server : IDisposable
{
    readonly List<string> m_lsLines = new List<string>();
    readonly Process m_p;

    public Server()
    {
        string sExe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MAEServer.exe");
        m_p = new Process { StartInfo = new ProcessStartInfo("mono", "\"" + sExe + "\"") { UseShellExecute = false, RedirectStandardOutput = true } };
        m_p.OutputDataReceived += (o, e) => { if (e.Data != null) lock (m_lsLines) m_lsLines.Add(e.Data); };
        m_p.Start();
        m_p.BeginOutputReadLine();
        // The constructor returns only once the server has printed its listening line.
        Wait.For(() => Count("listening") == 1, "the server");
    }

    public int Count(string sPart)
    {
        lock (m_lsLines) return m_lsLines.Count(s => s.Contains(sPart));
    }

    public void Dispose()
    {
        if (!m_p.HasExited)
            m_p.Kill();
        m_p.WaitForExit();
    }
}

// Records what the window prints.
class ConsoleRecord : IDisposable
{
    readonly StringWriter m_sw = new StringWriter();
    readonly TextWriter m_twOld = Console.Out;
    readonly TextWriter m_tw;

    public ConsoleRecord() { Console.SetOut(m_tw = TextWriter.Synchronized(m_sw)); }

    public int Count(string sPart)
    {
        // Locks the synchronized writer so that no write lands in the buffer while it is read.
        lock (m_tw) return m_sw.ToString().Split('\n').Count(s => s.Contains(sPart));
    }

    public void Dispose() { Console.SetOut(m_twOld); }
}
