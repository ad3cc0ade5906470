// Stand-in for DirectShowLib: DirectShowLib.DsDevice, the devices of a DirectShow filter category.
using System;

namespace DirectShowLib
{
    /// <summary>
    /// A device registered under a DirectShow filter category. No DirectShow system enumerator
    /// is reached from here, so no category has devices.
    /// </summary>
    public class DsDevice
    {
        private DsDevice(string name)
        {
            Name = name;
        }

        /// <summary>
        /// The device's friendly name.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// The devices of the category; always empty here.
        /// </summary>
        public static DsDevice[] GetDevicesOfCat(Guid filterCategory)
        {
            return new DsDevice[0];
        }
    }
}
