/*
 * Holds one log entry as three plain strings for the column, the changed data and comments, under
 * the integer key LogChildKey.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace PcInventory_v1_1.Models
{
    public class LogChild
    {
        [Key]
        public int LogChildKey { get; set; }
        public string Column { get; set; }
        public string DataChanged { get; set; }        
        public string Comments { get; set; }
    }
}
