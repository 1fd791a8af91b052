// MAE server stand-in. The real server commands other machines and is not rebuilt: this one
// listens on 127.0.0.1 (port 9300 unless an argument gives another), takes each registration,
// prints each message it gets and answers it with the same code: load records the module's
// dot-path with its download URL, shutdown drops it, tree lists the dot-paths loaded.
// Wire format as MAEClientStub's: a message a line, fields split by tabs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

class Program
{
    static readonly SortedDictionary<string, string> s_modules = new SortedDictionary<string, string>();

    static void Main(string[] args)
    {
        int iPort = args.Length > 0 ? int.Parse(args[0]) : 9300;
        TcpListener tl = new TcpListener(IPAddress.Loopback, iPort);
        tl.Start();
        Console.WriteLine("MAE server stand-in: listening on 127.0.0.1:{0}", iPort);
        while (true)
        {
            TcpClient tc = tl.AcceptTcpClient();
            new Thread(() => serve(tc)) { IsBackground = true }.Start();
        }
    }

    static void serve(TcpClient tc)
    {
        using (tc)
        {
            StreamReader sr = new StreamReader(tc.GetStream(), Encoding.UTF8);
            StreamWriter sw = new StreamWriter(tc.GetStream(), new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\n" };
            Console.WriteLine("registered: {0}", sr.ReadLine());
            sw.WriteLine("OK");
            try
            {
                string sLine;
                while ((sLine = sr.ReadLine()) != null)
                {
                    Console.WriteLine("got: {0}", sLine);
                    string[] asField = sLine.Split('\t');
                    string sDotPath = asField[1].Split(' ')[0];
                    string sAnswer;
                    lock (s_modules)
                    {
                        switch (asField[0])
                        {
                            case "1":
                                s_modules[sDotPath] = asField.Length > 2 ? asField[2] : "";
                                sAnswer = string.Format("loaded {0} from {1}", sDotPath, s_modules[sDotPath]);
                                break;
                            case "2":
                                s_modules.Remove(sDotPath);
                                sAnswer = "shut down " + sDotPath;
                                break;
                            case "5":
                                sAnswer = "modules: [" + string.Join(" ", s_modules.Keys) + "]";
                                break;
                            default:
                                sAnswer = "unknown command code " + asField[0];
                                break;
                        }
                    }
                    sw.WriteLine(asField[0] + "\t" + sAnswer);
                }
            }
            catch (IOException) { }
            Console.WriteLine("client gone.");
        }
    }
}
