/*
 * Converts protocol device records (PBDevice) into DeviceModel objects through an AutoMapper
 * profile that the constructor registers. Most members copy straight across. The registration date
 * comes from CTime.ToDateTime, the country code is resolved into a display name, and the family
 * type is reduced to three device types. IsCurrent and IsConfirmed are fixed values rather than
 * taken from the source.
 */
using System;
using System.Globalization;
using CyraTor.Infrastructure;
using CyraTor.Infrastructure.Models;
using CyraTor.Protocol.Application;
using AutoMapper;

namespace CyraTor.Data.Mapping.Profiles
{
    public class DeviceProfile : Profile
    {
        #region [ ctor ]

        public DeviceProfile()
            : base()
        {
            // Every device mapped here gets IsCurrent false and IsConfirmed true, whatever the
            // source record holds.
            this.CreateMap<PBDevice, DeviceModel>()
                .ForMember(dest => dest.DeviceId, opt => opt.MapFrom(src => src.DeviceId))
                .ForMember(dest => dest.Name, opt => opt.MapFrom(src => src.Name))
                .ForMember(dest => dest.IpAddress, opt => opt.MapFrom(src => src.IpAddress))
                .ForMember(dest => dest.RegistrationDate, opt => opt.MapFrom(src => CTime.ToDateTime(src.Ctime)))
                .ForMember(dest => dest.IsOnline, opt => opt.MapFrom(src => src.Online))
                .ForMember(dest => dest.Country, opt => opt.MapFrom((src, dest) => ResolveCountry(src)))
                .ForMember(dest => dest.Type, opt => opt.MapFrom((src, dest) => ResolveType(src)))
                .ForMember(dest => dest.IsCurrent, opt => opt.MapFrom(src => false))
                .ForMember(dest => dest.IsConfirmed, opt => opt.MapFrom(src => true));
        }

        #endregion  // ctor

        #region [ Private Methods ]

        /// <summary>
        /// Returns RegionInfo.DisplayName, which follows the current UI culture; for example "US"
        /// under an English UI culture becomes "United States".
        /// </summary>
        private String ResolveCountry(PBDevice src)
        {
            // RegionInfo throws ArgumentException when src.Country is empty or not a recognised
            // region name or culture; such a code is shown as it is.
            try
            {
                RegionInfo region = new RegionInfo(src.Country);
                return region.DisplayName;
            }
            catch (ArgumentException)
            {
                return src.Country;
            }
        }

        private DeviceTypes ResolveType(PBDevice src)
        {
            // The cast reinterprets FamilyType's raw value as the enum; a value with no named
            // member falls through to default.
            switch ((PBDeviceFamilyType)src.FamilyType)
            {
                // Player is grouped with Phone, so both map to Phone.
                case PBDeviceFamilyType.Player:
                case PBDeviceFamilyType.Phone:
                    return DeviceTypes.Phone;
                case PBDeviceFamilyType.Tablet:
                    return DeviceTypes.Tablet;
                // Unknown, Desktop, Laptop and any unlisted value all map to Desktop, making
                // Desktop the fallback type.
                case PBDeviceFamilyType.UnknownFamily:
                case PBDeviceFamilyType.Desktop:
                case PBDeviceFamilyType.Laptop:
                default:
                    return DeviceTypes.Desktop;
            }
        }
        #endregion  // Private Methods
    }
}
