/*
 * Runs the WPF application as a single instance and holds the shared Bootables list. The static
 * constructor runs before Main and fills that list by reflection, so it is ready before any window
 * opens. DoEvents lets long work on the UI thread flush queued dispatcher messages through a
 * nested frame that ExitFrame ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Security.Permissions;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using Evritra.BootableGenerator.Domain;
using Microsoft.Shell;

namespace Evritra.BootableGenerator
{
    /// <summary>
    /// Application entry point.
    /// </summary>
    public partial class App : Application, ISingleInstanceApp
    {
        #region Properties

        public static List<IBootable> Bootables { get; private set; }

        #endregion Properties

        #region Constructors

        static App()
        {
            Bootables = new List<IBootable>();
            // Matches Bootable and every type derived from it; each concrete match needs a public
            // parameterless constructor for Activator.CreateInstance.
            var types = Assembly.GetExecutingAssembly().GetTypes().Where(type => typeof(Bootable).IsAssignableFrom(type));
            foreach (var type in types)
            {
                if (type.IsAbstract || type.IsInterface)
                {
                    continue;
                }
                Bootables.Add((IBootable)Activator.CreateInstance(type));
            }
        }

        #endregion Constructors

        #region Methods

        private const string Unique = "Bootable_Generator_Application";

        [STAThread]
        public static void Main()
        {
            // Every run writes its log file through the log4net section of App.config.
            log4net.Config.XmlConfigurator.Configure();

            // A second launch with the same key gets false and exits without a window; Cleanup
            // runs only after Run returns.
            if (SingleInstance<App>.InitializeAsFirstInstance(Unique))
            {
                var application = new App();
                                
                application.InitializeComponent();
                application.Run();

                // Allow single instance code to perform cleanup operations
                SingleInstance<App>.Cleanup();
            }
        }

        [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        public static void DoEvents()
        {
            // Any exception is swallowed and the 50 ms sleep runs every time, so each call takes
            // at least that long.
            try
            {
                var frame = new DispatcherFrame();
                // ExitFrame is queued at Background priority, below input and render work, so
                // PushFrame pumps those messages until the queue reaches this item.
                Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Background, new DispatcherOperationCallback(ExitFrame), frame);

                Dispatcher.CurrentDispatcher.VerifyAccess();
                Dispatcher.PushFrame(frame);
            }
            catch { /* Ignore underlying message execution errors...if we get any shut the method down */  }
            finally { Thread.Sleep(50); }
        }

        private static object ExitFrame(object f)
        {
            ((DispatcherFrame)f).Continue = false;
            return null;
        }
        #endregion Methods

        #region ISingleInstanceApp Members

        public bool SignalExternalCommandLineArgs(IList<string> args)
        {
            return true;
        }
        #endregion
    }
}
