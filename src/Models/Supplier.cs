/*
 * Lookup row for a supplier: an integer key and its name.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace PcInventory_v1_1.Models
{
    public class Supplier
    {
        [Key]
        public int SupplierKey { get; set; }
        public string SupplierName { get; set; }
    }
}
