// Stand-in for DirectShowLib: DirectShowLib.FilterCategory, the filter category identifiers.
using System;

namespace DirectShowLib
{
    public static class FilterCategory
    {
        /// <summary>
        /// CLSID_VideoInputDeviceCategory: video capture sources such as cameras.
        /// </summary>
        public static readonly Guid VideoInputDevice = new Guid("860BB310-5D01-11d0-BD3B-00A0C911CE86");
    }
}
