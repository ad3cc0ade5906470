/*
 * Configures AutoMapper maps from the two key representations, ATEncryptionKey and EncryptionKey,
 * into EncryptionKeyModel. Both maps fill Key, HasKey, Stamp as bytes and Time as formatted text.
 * After mapping, each resolves the image service from the service locator and renders a 100 by 100
 * QR code of the key. This happens only when HasKey came out true, meaning the key text is not
 * blank.
 */
using CyraTor.Data.Mapping.Resolvers;
using CyraTor.Infrastructure.Models;
using CyraTor.Infrastructure.Services;
using CyraTor.Protocol.Application;
using CyraTor.Protocol.Security;
using AutoMapper;
using CommonServiceLocator;

namespace CyraTor.Data.Mapping.Profiles
{
	public class EncryptionKeyProfile : Profile
	{
		public EncryptionKeyProfile()
		{
			CreateMap<ATEncryptionKey, EncryptionKeyModel>().ForMember(dest => dest.Key, opt => opt.MapFrom(src => src.Key))
			.ForMember(dest => dest.HasKey, opt => opt.MapFrom(src => !string.IsNullOrWhiteSpace(src.Key)))
			.ForMember(dest => dest.Stamp, opt => opt.MapFrom(src => src.Stamp.ToByteArray()))
			.ForMember(dest => dest.Time, opt => opt.MapFrom(src => CTime.ToString(src.Ctime)))
			.AfterMap((src, dest) =>
				{
					// HasKey is nullable, so it is checked for null before the cast; a blank key
					// skips the QR code and leaves QRCode unset.
					if (dest.HasKey != null && (bool) dest.HasKey)
					{
						var imageService = ServiceLocator.Current.GetInstance<IImageProcessingService>();
						dest.QRCode = imageService.QRKeyEncode(dest.Key, 100, 100);
					}
				});

			// For EncryptionKey the key text is the object's ToString result, so HasKey depends on
			// that string being non-blank.
			CreateMap<EncryptionKey, EncryptionKeyModel>().ForMember(dest => dest.Key, opt => opt.MapFrom(src => src.ToString()))
			.ForMember(dest => dest.HasKey, opt => opt.MapFrom(src => !string.IsNullOrWhiteSpace(src.ToString())))
			.ForMember(dest => dest.Stamp, opt => opt.MapFrom(src => src.Stamp))
			.ForMember(dest => dest.Time, opt => opt.MapFrom(src => CTime.ToString(src.CTime)))
			.AfterMap((src, dest) =>
			{
				if (dest.HasKey != null && (bool) dest.HasKey)
				{
					var imageService = ServiceLocator.Current.GetInstance<IImageProcessingService>();
					dest.QRCode = imageService.QRKeyEncode(dest.Key, 100, 100);
				}
			});
		}
	}

}
