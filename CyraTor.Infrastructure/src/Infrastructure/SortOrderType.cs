/*
 * Contact sort keys valued 1 and 2, the same numbers as ATContactSortOrder, so a cast converts
 * between them.
 */
namespace CyraTor.Infrastructure
{
    public enum SortOrderType
    {
        FirstName = 1,
        LastName = 2,
    }
}
