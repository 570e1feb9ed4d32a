/*
 * Deletes the pcinvnetory database and lets pcInventoryInitializer build it, then checks the
 * seeded row counts and that each seeded employee asset names a seeded employee. It then saves one
 * more vendor and forces initialization again in a new context, to show the existing database is
 * neither recreated nor reseeded.
 */
using System.Data.Entity;
using System.Linq;
using PcInventory_v1_1.DAL;
using PcInventory_v1_1.Models;
using Xunit;

namespace PcInventory.Tests
{
    public class DatabaseTests
    {
        [Fact]
        public void InitializerCreatesSeedsAndKeepsTheDatabase()
        {
            Database.Delete("pcinvnetory");
            Database.SetInitializer<pcinvnetory>(new pcInventoryInitializer());

            using (var context = new pcinvnetory())
            {
                context.Database.Initialize(true);

                // The expected counts line up by position with the sets below, from one supplier
                // to eight assets.
                Assert.Equal(new[] { 1, 1, 4, 6, 5, 3, 4, 5, 4, 8 }, new[] {
                    context.Suppliers.Count(), context.Vendors.Count(), context.DeviceTypes.Count(),
                    context.DeviceInformations.Count(), context.Employees.Count(), context.Departments.Count(),
                    context.Divisions.Count(), context.Sections.Count(), context.EmployeeAssets.Count(),
                    context.Assets.Count() });
                var employees = context.Employees.Select(e => e.EmployeeKey).ToList();
                Assert.All(context.EmployeeAssets.ToList(), a => Assert.Contains(a.EmployeeKey, employees));

                context.Vendors.Add(new Vendor { VendorName = "Added later" });
                context.SaveChanges();
            }

            using (var context = new pcinvnetory())
            {
                // Forcing runs the initializer again although it already ran for this context
                // type; two vendors and still eight assets mean nothing was dropped or reseeded.
                context.Database.Initialize(true);

                Assert.Equal(1, context.Vendors.Count(v => v.VendorName == "Added later"));
                Assert.Equal(2, context.Vendors.Count());
                Assert.Equal(8, context.Assets.Count());
            }
        }
    }
}
