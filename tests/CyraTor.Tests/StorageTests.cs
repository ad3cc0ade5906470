/*
 * Saves, reloads and deletes one settings record through the file-system settings repository in a
 * throwaway folder. xUnit creates a new instance for each test and calls Dispose afterwards, so
 * each test gets its own GUID-named folder, which is then deleted with everything in it.
 */
using System;
using System.IO;
using CyraTor.Protocol.Application;
using CyraTor.Repository.FileSystem;
using Xunit;

namespace CyraTor.Tests
{
    public class StorageTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "CyraTorTests", Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(_folder))
            {
                Directory.Delete(_folder, true);
            }
        }

        [Fact]
        public void SettingsRepositorySavesReadsBackAndDeletesAMessage()
        {
            // Both repositories below are opened with this same config, so they share one store.
            var config = new RepositoryConfig { Path = _folder }.UpdateName("Settings");
            var repository = new FileSystemSettingsRepository(config);
            // An empty folder yields null rather than an empty record.
            Assert.Null(repository.GetSettings<ATUserSettings, ATUserSettings.Builder>());

            // The record covers integer, bool, enum and repeated fields.
            var settings = ATUserSettings.CreateBuilder().SetUid(42).SetDeviceId(5).SetAuthorize(true).SetContactSortOrder(ATContactSortOrder.lastName).AddContactList(7).Build();
            repository.SaveSettings<ATUserSettings, ATUserSettings.Builder>(settings);
            // A second repository over the same folder reads what the first one wrote.
            var read = new FileSystemSettingsRepository(config).GetSettings<ATUserSettings, ATUserSettings.Builder>();
            Assert.Equal(42UL, read.Uid);
            Assert.Equal(ATContactSortOrder.lastName, read.ContactSortOrder);
            Assert.Equal(new ulong[] { 7 }, read.ContactListList);

            // The form without type arguments keys the record by the message type too.
            repository.SaveSettings(read.ToBuilder().SetUid(43).Build());
            // Reading with type arguments sees 43, so both forms of SaveSettings write the same
            // record.
            Assert.Equal(43UL, repository.GetSettings<ATUserSettings, ATUserSettings.Builder>().Uid);

            repository.DeleteSettings<ATUserSettings, ATUserSettings.Builder>();
            // After the delete, reading returns null again.
            Assert.Null(repository.GetSettings<ATUserSettings, ATUserSettings.Builder>());
        }
    }
}
