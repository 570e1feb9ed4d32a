/*
 * Entity row for an employee: a [Key] EmployeeKey, name and email strings, and a float Extension.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;


namespace PcInventory_v1_1.Models
{
    public class Employee
    {
        [Key]
        public int EmployeeKey { get; set; }
        public string First { get; set; }
        public string Last { get; set; }
        public string Email { get; set; }
        public float Extension { get; set; }
    }
}
