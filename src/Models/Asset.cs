/*
 * Describes one asset row keyed by its tag string. It holds serial, warranty, location, pricing,
 * lease dates and totals, plus integer keys that sit beside virtual navigation properties to
 * related rows.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace PcInventory_v1_1.Models
{
    public class Asset
    {
        /// <summary>
        /// The key is a string, so Entity Framework does not generate it and the caller must set a
        /// unique tag before saving.
        /// </summary>
        [Key]
        public string AssetTag { get; set; }
        public string SerialNumber { get; set; }
        public int WarrantyPeriod { get; set; }
        public string DeviceApprover { get; set; }
        public string AssetLocation { get; set; }
        public int EmpAssetKey { get; set; }
        public int SectionKey { get; set; }
        public double PurchasePrice { get; set; }
        public double BaseLeaseRate { get; set; }
        public double MonthlyChargeRate { get; set; }
        public double LeaseTotal { get; set; }
        public DateTime LeaseStartDate { get; set; }
        public DateTime LeaseEndDate { get; set; }
        public double RunnungLeaseTotal { get; set; } // shows the current total of lease without including subsequent months 
        public int SupplierKey { get; set; }
        public int VendorKey { get; set; }
        public int DeviceInfoKey { get; set; }
        public bool Confirm { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// Virtual navigation properties allow lazy loading. Non-nullable int keys such as
        /// SectionKey and SupplierKey make those links required.
        /// </summary>
        public virtual Section Section { get; set; }
        public virtual Supplier Supplier { get; set; }
        public virtual Vendor Vendor { get; set; }
        public virtual DeviceInformation DeviceInformation { get; set; }
        public virtual EmployeeAsset EmployeeAsset { get; set; }
    }
}
