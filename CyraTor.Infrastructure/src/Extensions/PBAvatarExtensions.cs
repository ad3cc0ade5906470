/*
 * Checks whether both avatar files exist. The full-size and thumbnail checks are both started
 * before either is awaited. They are then awaited together, and the result is true only when both
 * report that the file exists.
 */
using System.Linq;
using System.Threading.Tasks;
using CyraTor.Protocol.Application;

namespace CyraTor.Extensions
{
    public static class PBAvatarExtensions
    {
        public static async Task<bool> IsExistsAsync(this PBAvatar avatar)
        {
            Task<bool> avatarTask = avatar.AvatarUrl.IsFileExistsAsync();
            Task<bool> thumbTask = avatar.ThumbAvatarUrl.IsFileExistsAsync();
            var allTask = TaskExt.WhenAll(avatarTask, thumbTask);
            var results = await allTask;
            return results.All(r => r);
        }
    }
}
