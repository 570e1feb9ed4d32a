/*
 * Lookup row naming a device type, keyed by an integer the database generates.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace PcInventory_v1_1.Models
{
    public class DeviceType
    {
        [Key]
        public int DeviceTypeKey { get; set; }
        public string Type { get; set; }       
    }
}
