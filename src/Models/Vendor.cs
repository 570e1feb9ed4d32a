/*
 * Entity row for a vendor: a [Key] VendorKey plus a VendorName string.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;


namespace PcInventory_v1_1.Models
{
    public class Vendor
    {
        
        [Key]
        public int VendorKey { get; set; }
        public string VendorName { get; set; }




    }
}
