/*
 * A titled list of emoji; the group is itself the list.
 */
using CyraTor.Data.Entities;
using System.Collections.Generic;

namespace CyraTor.Infrastructure.Models
{
    public class EmojiGroupModel : List<Emoji>
    {
        public string Title { get; set; }
    }
}
