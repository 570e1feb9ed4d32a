/*
 * A section with its description, tied to a required division through DivisionKey and the virtual
 * Division property.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace PcInventory_v1_1.Models
{
    public class Section
    {
        [Key]
        public int SectionKey { get; set; }
        public string SectionDesciption { get; set; }
        public int DivisionKey { get; set; }
        public virtual Division Division { get; set; }
    }
}
