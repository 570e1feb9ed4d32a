/*
 * Holds one lease total per year, with the year as key.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace PcInventory_v1_1.Models
{
    public class LeaseTotalByYear
    {
        [Key]
        public int Year { get; set; }
        public decimal Total { get; set; }
    }
}
