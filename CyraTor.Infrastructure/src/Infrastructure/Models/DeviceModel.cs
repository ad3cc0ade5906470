/*
 * Holds one device's data as a bindable object. Name, Country, IpAddress, IsOnline and IsConfirmed
 * store into backing fields through Prism's SetProperty, which assigns the field and raises
 * PropertyChanged only when the new value differs from the old one.
 */
using System;
using Prism.Mvvm;

namespace CyraTor.Infrastructure.Models
{

    public class DeviceModel : BindableBase
    {
        private string _name;
        private string _country;
        private string _ipAddress;
        private bool _isOnline;
        private bool _isConfirmed;

        public string Name { get { return _name; } set { SetProperty(ref _name, value); } }
        public string Country { get { return _country; } set { SetProperty(ref _country, value); } }
        public string IpAddress { get { return _ipAddress; } set { SetProperty(ref _ipAddress, value); } }
        public bool IsOnline { get { return _isOnline; } set { SetProperty(ref _isOnline, value); } }
        public bool IsConfirmed { get { return _isConfirmed; } set { SetProperty(ref _isConfirmed, value); } }
        /// <summary>
        /// These four are plain auto-properties, so setting them raises no PropertyChanged and a
        /// bound view will not refresh when they change.
        /// </summary>
        public DateTime RegistrationDate { get; set; }
        public DeviceTypes Type { get; set; }
        public bool IsCurrent { get; set; }
        public UInt64 DeviceId { get; set; }
    }
}
