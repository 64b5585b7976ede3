/*
 * Shared state for one generation run: its arguments, running and cancelled flags, an error with
 * message and title, a status text, and progress reported through ProgressChanged.
 */
namespace Evritra.BootableGenerator.Domain
{
    public interface BootableContext
    {
        BootableArgs Args { get; set; }
        bool IsRunning { get; set; }
        bool IsCancelled { get; set; }
        bool HasError { get; }
        string ExceptionCaughtedMessage { get; }
        string ExceptionCaughtedTitle { get; }
        string StatusMessage { get; }

        void SetStatusMessage(string statusMessage);
        void SetError(string message, string title);
        void CleanError();
        void SetProgress(double progress);

        event ProgressEventHandler ProgressChanged;
    }
}
