/*
 * Event data pairing a USB disk with its state change; both values are set once in the constructor
 * and are read-only afterwards.
 */
using System;

namespace Evritra.BootableGenerator.Domain.UsbManager
{
    public class UsbStateChangedEventArgs : EventArgs
    {
        private UsbDisk _UsbDisk;
        private UsbStateChange _UsbStateChange;
        
        public UsbStateChangedEventArgs(UsbStateChange state, UsbDisk disk)
        {
            this.State = state;
            this.Disk = disk;
        }

        public UsbDisk Disk
        {
            get { return this._UsbDisk; }
            private set { this._UsbDisk = value; }
        }

        public UsbStateChange State
        {
            get { return this._UsbStateChange; }
            private set { this._UsbStateChange = value; }
        }
    }
}
