/*
 * The three device transitions: added, being removed, and removed.
 */
namespace Evritra.BootableGenerator.Domain.UsbManager
{
    public enum UsbStateChange
    {
        Added,
        Removing,
        Removed,
    }
}
