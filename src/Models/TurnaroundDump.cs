/*
 * Flat row of computer, monitor, owner, location, supplier and lease details keyed by asset tag.
 * Every field, including price, term, warranty and expiry, is held as text.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace PcInventory_v1_1.Models
{
    public class TurnaroundDump
    {
        [Key]
        public string AssetTag { get; set; }
        public string Make { get; set; }
        public string ModelDesc { get; set; }
        public string ModelNumber { get; set; }
        public string Processor { get; set; }
        public string Speed { get; set; }
        public string HardDrive { get; set; }
        public string SerialNumber { get; set; }
        public string MonitorMake { get; set; }
        public string MonitorDesc { get; set; }
        public string MonitorModel { get; set; }
        public string MonitorSerial { get; set; }
        public string SupplierName { get; set; }
        public string DeptId { get; set; }
        public string Section { get; set; }
        public string Location { get; set; }
        public string First { get; set; }
        public string Last { get; set; }
        /// <summary>
        /// Unlike the double, int and DateTime fields on Asset, these values are strings, so
        /// filling Asset from them needs parsing that can fail on malformed text.
        /// </summary>
        public string PurchasePrice { get; set; }
        public string LeaseTerm { get; set; }
        public string Approver { get; set; }
        public string WarrantyPeriod { get; set; }
        public string expiry { get; set; }
    }
}
