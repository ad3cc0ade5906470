// Stand-in for the Microsoft.Shell SingleInstance helper: Microsoft.Shell.SingleInstance<TApplication>.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Threading;
using System.Windows;

namespace Microsoft.Shell
{
    /// <summary>
    /// Keeps an application to one instance per user. The first instance owns a named mutex and
    /// listens on a named pipe; a later launch writes its command line (one argument a line) to
    /// that pipe and stops, and the first instance hands the arguments to its application on the
    /// UI thread.
    /// </summary>
    public static class SingleInstance<TApplication> where TApplication : Application, ISingleInstanceApp
    {
        private const int ConnectTimeout = 3000;

        private static Mutex singleInstanceMutex;
        private static string pipeName;
        private static Thread listener;
        private static volatile bool isListening;

        /// <summary>
        /// True when this is the first instance; otherwise the command line has been handed to the
        /// first instance and the caller should exit.
        /// </summary>
        public static bool InitializeAsFirstInstance(string uniqueName)
        {
            var applicationIdentifier = uniqueName + "." + Environment.UserName;
            pipeName = applicationIdentifier + ".SingleInstance";

            bool isFirstInstance;
            singleInstanceMutex = new Mutex(true, applicationIdentifier, out isFirstInstance);
            if (isFirstInstance)
            {
                StartListening();
            }
            else
            {
                SignalFirstInstance(Environment.GetCommandLineArgs());
            }

            return isFirstInstance;
        }

        /// <summary>
        /// Stops listening and releases the mutex, so that a new launch becomes the first instance.
        /// </summary>
        public static void Cleanup()
        {
            if (isListening)
            {
                isListening = false;
                WakeListener();
                listener.Join(ConnectTimeout);
            }

            if (singleInstanceMutex != null)
            {
                singleInstanceMutex.ReleaseMutex();
                singleInstanceMutex.Dispose();
                singleInstanceMutex = null;
            }
        }

        private static void StartListening()
        {
            isListening = true;
            listener = new Thread(Listen) { IsBackground = true, Name = "SingleInstance listener" };
            listener.Start();
        }

        private static void Listen()
        {
            while (isListening)
            {
                using (var server = new NamedPipeServerStream(pipeName, PipeDirection.In, 1))
                {
                    server.WaitForConnection();
                    if (!isListening)
                    {
                        return;
                    }

                    var args = new List<string>();
                    using (var reader = new StreamReader(server))
                    {
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            args.Add(line);
                        }
                    }

                    var application = Application.Current as TApplication;
                    application?.Dispatcher.BeginInvoke(new Action(() => application.SignalExternalCommandLineArgs(args)));
                }
            }
        }

        private static void SignalFirstInstance(IList<string> args)
        {
            try
            {
                using (var client = new NamedPipeClientStream(".", pipeName, PipeDirection.Out))
                {
                    client.Connect(ConnectTimeout);
                    using (var writer = new StreamWriter(client))
                    {
                        foreach (var arg in args)
                        {
                            writer.WriteLine(arg);
                        }
                    }
                }
            }
            catch (TimeoutException)
            {
                // The first instance is not listening (it is starting or closing): nothing to tell.
            }
            catch (IOException)
            {
            }
        }

        /// <summary>
        /// Connects once to the listener's pipe so that its wait returns and it sees it must stop.
        /// </summary>
        private static void WakeListener()
        {
            try
            {
                using (var client = new NamedPipeClientStream(".", pipeName, PipeDirection.Out))
                {
                    client.Connect(ConnectTimeout);
                }
            }
            catch (TimeoutException)
            {
            }
            catch (IOException)
            {
            }
        }
    }
}
