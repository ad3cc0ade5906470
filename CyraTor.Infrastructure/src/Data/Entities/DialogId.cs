/*
 * Identifies a dialog by its numeric id and whether it is private.
 */
namespace CyraTor.Data.Entities
{
    public class DialogId
    {
        public ulong Id { get; set; }
        public bool IsPrivate { get; set; }
    }
}
