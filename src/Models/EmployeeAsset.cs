/*
 * Records which employee holds an asset tag from a given effective date. EmployeeKey sits beside
 * the virtual Employee navigation property.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace PcInventory_v1_1.Models
{
    public class EmployeeAsset
    {
        [Key]
        public int EmpAssetKey { get; set; }
        public string AssetTag { get; set; }
        public int EmployeeKey { get; set; }
        public DateTime EffectiveDate { get; set; }
        public virtual Employee Employee { get; set; }
    }
}
