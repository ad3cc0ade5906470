/*
 * Startup configuration: container registration through a caller-supplied RegisterTypeIfMissing
 * callback, view-model location, and mapper setup.
 */
using System;

namespace CyraTor.Infrastructure.Services
{
    public interface IConfigurationService
    {
        void ConfigureContainer(Action<Type, Type, bool> RegisterTypeIfMissing);

        void ConfigureViewModelLocationProvider();

        void ConfigureMapper();
    }
}
