/*
 * Sets up application-wide wiring: it registers services through a callback supplied by the
 * caller, gives a naming rule that maps each view type to its view model type, and sets up the
 * static AutoMapper configuration. The constructor builds the view model name template once, and
 * the locator resolver uses that template for every view. ConfigureMapper makes AutoMapper build
 * its resolvers through the Unity container. The resolver types registered in ConfigureContainer
 * must therefore be in the container before any mapping that needs them runs.
 */
using CyraTor.Data.Entities;
using CyraTor.Data.Providers;
using CyraTor.Data.Providers.Social;
using CyraTor.Infrastructure.Models;
using CyraTor.Infrastructure.ViewModels;
using Prism.Mvvm;
using System;
using System.Globalization;
using System.Reflection;
using Unity;
using CyraTor.Data.Mapping.Resolvers;
using AutoMapper;

namespace CyraTor.Infrastructure.Services
{
    public class ConfigurationService : IConfigurationService
    {
        private string viewModelTypeNameTemplate;

        private IUnityContainer Container { get; set; }

        public ConfigurationService(IUnityContainer container)
        {
            Container = container;
            // The assembly-qualified name splits on commas. Element 0 is the full type name, such
            // as CyraTor.Infrastructure.Services.ConfigurationService. Element 1 is the assembly
            // name with a leading space, CyraTor.Infrastructure.
            var assemblyName = GetType().AssemblyQualifiedName.Split(',');
            // Removing the assembly name from the full type name leaves the namespace tail plus
            // the type, here .Services.ConfigurationService.
            var typeName = assemblyName[0].Replace(assemblyName[1].Trim(), string.Empty).Trim();
            // Replacing that tail gives CyraTor.Infrastructure.ViewModels.{0}ViewModel followed by
            // the unchanged assembly part, so Type.GetType can later load view models from this
            // assembly.
            viewModelTypeNameTemplate = GetType().AssemblyQualifiedName.Replace(typeName, ".ViewModels.{0}ViewModel").Trim();
        }

        public void ConfigureContainer(Action<Type, Type, bool> RegisterTypeIfMissing)
        {
            RegisterTypeIfMissing(typeof(IShellContext), typeof(AppShellViewModel), true);
            RegisterTypeIfMissing(typeof(ILocalizationService), typeof(LocalizationService), true);
            RegisterTypeIfMissing(typeof(IImageProcessingService), typeof(ImageProcessingService), true);
            RegisterTypeIfMissing(typeof(ISecurityService), typeof(SecurityService), true);
            RegisterTypeIfMissing(typeof(ISocialInfoProvider), typeof(SocialInfoProvider), true);
            RegisterTypeIfMissing(typeof(ICountryInfoProvider), typeof(CountryInfoProvider), true);
            RegisterTypeIfMissing(typeof(CyraTorClient), typeof(CyraTorClient), true);
            RegisterTypeIfMissing(typeof(ActionCenter), typeof(ActionCenter), true);
            RegisterTypeIfMissing(typeof(NotificationCenter), typeof(NotificationCenter), true);

            // Each resolver is registered as its own type, so the ConstructServicesUsing hook in
            // ConfigureMapper can create it from the container.
            RegisterTypeIfMissing(typeof(MessageContentResolver), typeof(MessageContentResolver), true);
            RegisterTypeIfMissing(typeof(PersonNameResolver), typeof(PersonNameResolver), true);
            RegisterTypeIfMissing(typeof(GroupNameResolver), typeof(GroupNameResolver), true);
            RegisterTypeIfMissing(typeof(PersonAvatarResolver), typeof(PersonAvatarResolver), true);
            RegisterTypeIfMissing(typeof(GroupAvatarResolver), typeof(GroupAvatarResolver), true);
            RegisterTypeIfMissing(typeof(FirstNameResolver), typeof(FirstNameResolver), true);
            RegisterTypeIfMissing(typeof(LastNameResolver), typeof(LastNameResolver), true);
            RegisterTypeIfMissing(typeof(CompanyNameResolver), typeof(CompanyNameResolver), true);
        }

        public void ConfigureViewModelLocationProvider()
        {
            ViewModelLocationProvider.SetDefaultViewTypeToViewModelTypeResolver(viewType =>
            {
                // A view named MainPage becomes the MainPageViewModel type name from the template.
                // Type.GetType returns null when no such type exists.
                var viewModelTypeName = string.Format(CultureInfo.InvariantCulture, viewModelTypeNameTemplate, viewType.Name);
                return Type.GetType(viewModelTypeName);
            });
        }

        public void ConfigureMapper()
        {
            Mapper.Initialize(cfg => {
                cfg.ConstructServicesUsing(type => Container.Resolve(type));

                cfg.CreateMap<Entity, Entity>();

                // Every AutoMapper Profile in the assembly that holds this class is added, so new
                // profiles placed there are picked up without changes here.
                cfg.AddProfiles(new[] { GetType().GetTypeInfo().Assembly });
            });
        }
    }
}
