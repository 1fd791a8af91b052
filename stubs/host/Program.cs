// Example of the DCI host's part, which the host program does for real: creates EntryPoint with
// a console log, calls init(), runs start() and calls stop() when Enter is pressed.
using System;
using System.Threading;
using vs.com.dalbero.evdalor.telrerel.dci.ped.itf;
using vs.com.galretro.dds3.basic.maeclient;

class ConsoleLog : IDCILog
{
    public void log(int iLevel, string sMessage)
    {
        Console.WriteLine("[{0}] {1}", iLevel, sMessage);
    }
}

class Program
{
    static void Main()
    {
        EntryPoint ep = new EntryPoint(null, new ConsoleLog());
        ep.init();
        new Thread(() => { Console.ReadLine(); ep.stop(); }) { IsBackground = true }.Start();
        ep.start();
    }
}
