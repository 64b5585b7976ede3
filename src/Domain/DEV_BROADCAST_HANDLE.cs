/*
 * Mirrors the Win32 DEV_BROADCAST_HANDLE record. Sequential layout keeps the fields in declared
 * order, so native notification memory can be marshalled into this struct.
 */
using System.Runtime.InteropServices;

namespace Evritra.BootableGenerator.Domain
{
    [StructLayout(LayoutKind.Sequential)]
    public struct DEV_BROADCAST_HANDLE
    {
        public int dbch_size;
        public int dbch_devicetype;
        public int dbch_reserved;
        public System.IntPtr dbch_handle;
        public System.IntPtr dbch_hdevnotify;
        public System.Guid dbch_eventguid;
        public int dbch_nameoffset;
        public byte dbch_data;
        public byte dbch_data1;
    }
}
