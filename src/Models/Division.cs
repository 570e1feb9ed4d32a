/*
 * Entity row for a division: its key, a description and a DepartmentKey, next to a virtual
 * Department navigation property.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;


namespace PcInventory_v1_1.Models
{
    public class Division
    {

        [Key]
        public int DivisionKey { get; set; }
        public string DivisionDescription { get; set; }

        public int DepartmentKey { get; set; }

        public virtual Department Department { get; set; }



    }
}
