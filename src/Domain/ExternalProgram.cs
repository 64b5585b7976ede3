using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using Evritra.BootableGenerator.Domain.UsbManager;

namespace Evritra.BootableGenerator.Domain
{
    /// <summary>
    /// A Program that runs a tool as a process and waits for it. OnError is raised inside Execute
    /// when the tool cannot start or fails, OnFinish otherwise.
    /// </summary>
    public abstract class ExternalProgram : Program
    {
        private Process process;

        #region Events

        public event ProgramEventHandler OnFinish;
        public event ProgramEventHandler OnError;

        #endregion Events

        #region Properties

        public abstract string FileName { get; }

        /// <summary>
        /// Built from RemovableDevice, which Execute sets before it reads them.
        /// </summary>
        public abstract string Arguments { get; }

        protected UsbDisk RemovableDevice { get; private set; }

        /// <summary>
        /// Written to the tool's standard input once it has started.
        /// </summary>
        protected virtual string Input
        {
            get { return string.Empty; }
        }

        #endregion Properties

        #region Methods

        public void Execute(UsbDisk removableDevice)
        {
            this.RemovableDevice = removableDevice;
            bool succeeded;
            var startInfo = new ProcessStartInfo(this.FileName, this.Arguments)
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            };

            using (var started = new Process { StartInfo = startInfo })
            {
                try
                {
                    started.Start();
                    this.process = started;
                    started.StandardInput.Write(this.Input);
                    started.StandardInput.Close();
                    string output = started.StandardOutput.ReadToEnd();
                    started.WaitForExit();
                    succeeded = started.ExitCode == 0 && this.IsSucceeded(output);
                }
                catch (Exception e) when (e is Win32Exception || e is IOException)
                {
                    // The tool was not found, or it ended before taking its input.
                    succeeded = false;
                }
                finally
                {
                    this.process = null;
                }
            }

            ProgramEventHandler handler = succeeded ? this.OnFinish : this.OnError;
            if (handler != null)
            {
                handler(removableDevice);
            }
        }

        /// <summary>
        /// Kills the running tool, which then fails.
        /// </summary>
        public void Cancel()
        {
            Process running = this.process;
            if (running != null && !running.HasExited)
            {
                running.Kill();
            }
        }

        /// <summary>
        /// Lets a tool that exits with 0 still fail on what it printed.
        /// </summary>
        protected virtual bool IsSucceeded(string output)
        {
            return true;
        }

        #endregion Methods
    }
}
