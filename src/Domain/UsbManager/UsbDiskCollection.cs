/*
 * Observable list of USB disks with lookups by name, so bound views see removals made by name.
 */
using System.Collections.ObjectModel;
using System.Linq;

namespace Evritra.BootableGenerator.Domain.UsbManager
{
    public class UsbDiskCollection : ObservableCollection<UsbDisk>
    {
        public bool Contains(string name)
        {
            return this.AsQueryable().Any(d => d.Name == name);
        }

        /// <summary>
        /// Removes only the first disk whose name matches; returns false when none does.
        /// </summary>
        public bool Remove(string name)
        {
            UsbDisk item =
                this.AsQueryable().Where(d => d.Name == name).FirstOrDefault();
            if (item != null)
            {
                return base.Remove(item);
            }
            return false;
        }
    }
}
