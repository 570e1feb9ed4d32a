/*
 * Change-log header row naming the changed table, an employee number and the change date, linked
 * to one LogChild row.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace PcInventory_v1_1.Models
{
    public class LogParent
    {
        [Key]
        public int LogParentKey { get; set; }
        public string Table { get; set; }
        public int Employee { get; set; }
        public DateTime DateChanged { get; set; }
        public int LogChildKey { get; set; }
        public virtual LogChild LogChild { get; set; }
    }
}
