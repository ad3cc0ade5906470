// Stand-in for the messaging server: the console program that starts it on this machine.
using System;
using System.Threading;

namespace CyraTor.Server
{
    public static class Program
    {
        /// <summary>
        /// Options: --host (default 127.0.0.1), --mux-port (80), --talk-port (5100), --upload-port (5101),
        /// and --update-file F with --update-version V to publish F as version V at /update.
        /// Runs until Ctrl+C.
        /// </summary>
        public static int Main(string[] args)
        {
            string host = "127.0.0.1";
            int muxPort = 80, talkPort = 5100, uploadPort = 5101;
            string updateFile = null, updateVersion = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--host": host = args[i + 1]; break;
                    case "--mux-port": muxPort = int.Parse(args[i + 1]); break;
                    case "--talk-port": talkPort = int.Parse(args[i + 1]); break;
                    case "--upload-port": uploadPort = int.Parse(args[i + 1]); break;
                    case "--update-file": updateFile = args[i + 1]; break;
                    case "--update-version": updateVersion = args[i + 1]; break;
                    default:
                        Console.Error.WriteLine("unknown option " + args[i]);
                        return 2;
                }
            }

            var server = new StandInServer(host, muxPort, talkPort, uploadPort, Console.Out) { UpdateFile = updateFile, UpdateVersion = updateVersion };
            server.Start();
            Console.WriteLine("Server stand-in: mux http://{0}:{1}/, talk {0}:{2}, upload socket {0}:{3}. Ctrl+C stops it.",
                host, server.MuxPort, server.TalkPort, server.UploadPort);

            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            stop.WaitOne();
            server.Stop();
            return 0;
        }
    }
}
