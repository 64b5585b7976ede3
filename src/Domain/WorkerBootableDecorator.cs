/*
 * Wraps another bootable so its generation runs on a BackgroundWorker while the calling thread
 * keeps pumping UI events until the work ends or a cancel is requested. Finish and error events
 * are raised from the worker thread, and cancellation is passed both to the wrapped bootable and
 * to the worker.
 */
using System;
using System.ComponentModel;
using System.Windows;

namespace Evritra.BootableGenerator.Domain
{
    public class WorkerBootableDecorator : BootableDecorator
    {
        public override event BootableEventHandler OnFinish;
        public override event BootableEventHandler OnError;
        private BackgroundWorker GenerateWorker = null;

        public WorkerBootableDecorator(ref IBootable Bootable) : base(ref Bootable)
        {
            
        }

        public override void Generate(Object sender, BootableContext context)
        {
            GenerateWorker = new BackgroundWorker {
                WorkerReportsProgress = true,
                WorkerSupportsCancellation = true
            };

            GenerateWorker.DoWork += delegate(object senderInternal, DoWorkEventArgs e) {
                // Any exception from the wrapped generation is caught and reported only through
                // OnError, so the caller of Generate never sees it.
                try
                {
                    base.Generate(senderInternal, context);

                    if (OnFinish != null)
                        OnFinish(this, context);
                }
                catch
                {
                    if (OnError != null)
                        OnError(this, context);
                }
            };
            GenerateWorker.ProgressChanged += delegate(object senderInternal, ProgressChangedEventArgs e) {
                context.SetProgress(e.ProgressPercentage);
            };

            if (GenerateWorker != null)
                GenerateWorker.RunWorkerAsync();

            // Generate blocks here until the worker finishes, but a pending cancel ends the wait
            // early even if the wrapped generation is still running.
            while (GenerateWorker != null && GenerateWorker.IsBusy && !GenerateWorker.CancellationPending)
                App.DoEvents();

            GenerateWorker = null;
        }

        public override void Cancel(object sender, BootableContext context)
        {
            base.Cancel(sender, context);

            // The worker field is null before Generate and after it returns, when there is no run
            // to cancel.
            if (GenerateWorker != null)
                GenerateWorker.CancelAsync();
        }
    }
}
