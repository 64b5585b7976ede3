namespace Evritra.BootableGenerator.Domain
{
    /// <summary>
    /// The state of a generation run, shared by the view model and the bootable that runs it.
    /// </summary>
    public class BootableContextImpl : BootableContext
    {
        #region Events

        public event ProgressEventHandler ProgressChanged;

        #endregion Events

        #region Properties

        public BootableArgs Args { get; set; }

        public bool IsRunning { get; set; }

        public bool IsCancelled { get; set; }

        public bool HasError { get; private set; }

        public string ExceptionCaughtedMessage { get; private set; }

        public string ExceptionCaughtedTitle { get; private set; }

        public string StatusMessage { get; private set; }

        #endregion Properties

        #region Methods

        public void SetStatusMessage(string statusMessage)
        {
            this.StatusMessage = statusMessage;
        }

        public void SetError(string message, string title)
        {
            this.HasError = true;
            this.ExceptionCaughtedMessage = message;
            this.ExceptionCaughtedTitle = title;
        }

        public void CleanError()
        {
            this.HasError = false;
            this.ExceptionCaughtedMessage = null;
            this.ExceptionCaughtedTitle = null;
        }

        public void SetProgress(double progress)
        {
            ProgressEventHandler progressChanged = this.ProgressChanged;
            if (progressChanged != null)
            {
                progressChanged(this, progress);
            }
        }

        #endregion Methods
    }
}
