/*
 * Exposes the emoji set as a list of emoji group models.
 */
using CyraTor.Infrastructure.Models;
using System.Collections.Generic;

namespace CyraTor.Data.Providers
{
    public interface IEmojiInfoProvider
    {
        IList<EmojiGroupModel> Emojies { get; }
    }
}
