/*
 * Plain description of one hardware item: its type, name, id, and whether it is the current one.
 * No change notification is raised.
 */
namespace CyraTor.Infrastructure.Models
{
    public class HardwareModel
    {
        public HardwareTypes Type { get; set; }

        public string Name { get; set; }

        public bool IsCurrent { get; set; }

        public int Id { get; set; }
    }
}
