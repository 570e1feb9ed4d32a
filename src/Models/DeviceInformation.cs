/*
 * Stores one device's hardware details as free-text strings under the integer key DeviceInfoKey,
 * and ties the device to a DeviceType through both the DeviceTypeKey value and the DeviceType
 * object property.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace PcInventory_v1_1.Models
{
    public class DeviceInformation
    {
        [Key]
        public int DeviceInfoKey { get; set; }
        public string Make { get; set; }
        public string Model_Description { get; set; }
        public string ModelNumber { get; set; }
        public string Processor { get; set; }
        /// <summary>
        /// Speed and HDD are plain strings, so no unit or number format is enforced.
        /// </summary>
        public string Speed { get; set; }
        public string HDD { get; set; }

        /// <summary>
        /// This is a non-nullable int, so every record carries a device type key.
        /// </summary>
        public int DeviceTypeKey { get; set; }
        public virtual DeviceType DeviceType { get; set; }

    }
}
