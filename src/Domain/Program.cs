/*
 * Describes a command, by file name and arguments, run against a removable UsbDisk. It reports
 * finish or error through events that carry that disk.
 */
namespace Evritra.BootableGenerator.Domain
{
    public interface Program
    {
        string FileName { get; }
        string Arguments { get; }

        event ProgramEventHandler OnFinish;
        event ProgramEventHandler OnError;

        void Execute(BootableGenerator.Domain.UsbManager.UsbDisk removableDevice);
        void Cancel();
    }
}
