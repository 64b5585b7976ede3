/*
 * Callback signature for USB device state changes, carrying their event arguments.
 */
namespace Evritra.BootableGenerator.Domain.UsbManager
{
    public delegate void UsbStateChangedEventHandler(UsbStateChangedEventArgs e);
}
