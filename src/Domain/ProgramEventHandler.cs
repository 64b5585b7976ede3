/*
 * Callback signature for Program's events, passing the affected USB disk.
 */
using Evritra.BootableGenerator.Domain.UsbManager;

namespace Evritra.BootableGenerator.Domain
{
    public delegate void ProgramEventHandler(UsbDisk RemovableDevice);
}
