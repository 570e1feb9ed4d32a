/*
 * Lookup row for a department: an integer key and its description text.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace PcInventory_v1_1.Models
{
    public class Department
    {
        [Key]
        public int DepartmentKey { get; set; }
        public string DeparmentDescription { get; set; }
    }
}
