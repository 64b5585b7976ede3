using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Threading;
using System.Windows;

namespace Microsoft.Shell
{
    /// <summary>
    /// Keeps one running copy of the application per user. The first copy holds a named mutex and
    /// listens on an IPC channel; a later copy sends its command line there and stops.
    /// </summary>
    public static class SingleInstance<TApplication> where TApplication : Application, ISingleInstanceApp
    {
        private const string ServiceName = "SingleInstanceApplicationService";

        private static Mutex singleInstanceMutex;
        private static IpcServerChannel channel;

        #region Methods

        /// <summary>
        /// True for the first process that claims the name; false after handing this process's
        /// command line to that one.
        /// </summary>
        public static bool InitializeAsFirstInstance(string uniqueName)
        {
            string channelName = uniqueName + Environment.UserName;
            bool firstInstance;
            singleInstanceMutex = new Mutex(true, channelName, out firstInstance);

            if (firstInstance)
            {
                channel = new IpcServerChannel(channelName);
                ChannelServices.RegisterChannel(channel, true);
                RemotingConfiguration.RegisterWellKnownServiceType(typeof(RemoteService), ServiceName, WellKnownObjectMode.Singleton);
            }
            else
            {
                ChannelServices.RegisterChannel(new IpcClientChannel(), true);
                var service = (RemoteService)RemotingServices.Connect(typeof(RemoteService), "ipc://" + channelName + "/" + ServiceName);
                service.InvokeFirstInstance(Environment.GetCommandLineArgs());
            }

            return firstInstance;
        }

        public static void Cleanup()
        {
            if (singleInstanceMutex != null)
            {
                singleInstanceMutex.Close();
                singleInstanceMutex = null;
            }

            if (channel != null)
            {
                ChannelServices.UnregisterChannel(channel);
                channel = null;
            }
        }

        #endregion Methods

        /// <summary>
        /// Served by the first copy; runs the application's handler on its UI thread.
        /// </summary>
        private class RemoteService : MarshalByRefObject
        {
            public void InvokeFirstInstance(string[] args)
            {
                Application.Current.Dispatcher.BeginInvoke((Action)(() => ((TApplication)Application.Current).SignalExternalCommandLineArgs(args)));
            }

            /// <summary>
            /// The service lives as long as the first copy.
            /// </summary>
            public override object InitializeLifetimeService()
            {
                return null;
            }
        }
    }
}
