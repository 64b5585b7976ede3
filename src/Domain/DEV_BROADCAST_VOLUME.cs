/*
 * Mirrors the Win32 volume broadcast record, in sequential native field order.
 */
using System.Runtime.InteropServices;

namespace Evritra.BootableGenerator.Domain
{
    [StructLayout(LayoutKind.Sequential)]
    public struct DEV_BROADCAST_VOLUME
    {
        public int dbcv_size;
        public int dbcv_devicetype;
        public int dbcv_reserved;
        /// <summary>
        /// One bit per drive letter, bit 0 for A; for example, 0x4 means C.
        /// </summary>
        public int dbcv_unitmask;
    }
}
