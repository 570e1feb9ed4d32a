/*
 * Seeds a new inventory database with fixed sample rows each time Entity Framework creates it.
 * Seed adds rows one table at a time through the context's DbSets. It starts with suppliers,
 * vendors and device types, then device specs and employees, then the department, division and
 * section hierarchy, then employee-asset links, and last the assets. Later rows point at earlier
 * ones only through integer key properties, so the lists are added in that order and SaveChanges
 * is called between most groups. Every value is a literal written in the code, and nothing is read
 * from outside.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data.Entity;
using PcInventory_v1_1.Models;


namespace PcInventory_v1_1.DAL
{
    /// <summary>
    /// Deriving from DropCreateDatabaseIfModelChanges means Entity Framework calls Seed only right
    /// after it has created the database. That happens when none existed, or when the model changed
    /// and the old database was dropped. If the model is unchanged, existing rows are kept and
    /// nothing here runs.
    /// </summary>
    public class pcInventoryInitializer : DropCreateDatabaseIfModelChanges<pcinvnetory>
    {
        /// <summary>
        /// The context points at a freshly created, empty database. An exception from any
        /// SaveChanges call leaves the call and stops every later group from being seeded, but
        /// groups saved before it stay written.
        /// </summary>
        protected override void Seed(pcinvnetory context)
        {
            // A single supplier with key 1, which every asset below names through SupplierKey=1.
            var suppl = new List<Supplier>
            {
                new Supplier { SupplierKey = 1, SupplierName = "DELL" }
            };
            // Add only starts tracking the entity; nothing reaches the database until SaveChanges
            // runs.
            suppl.ForEach(s => context.Suppliers.Add(s));
            context.SaveChanges();

            // A single vendor with key 1, which every asset below names through VendorKey=1.
            var vend = new List<Vendor>
            {
                new Vendor { VendorKey = 1, VendorName = "Audcomp" }
            };

            // No SaveChanges follows here, so the vendor stays pending and is written by the save
            // after the device types.
            vend.ForEach(s => context.Vendors.Add(s));
            

            // Four device types keyed 1 to 4. Device spec rows pick one through DeviceTypeKey; for
            // example, key 4 is "Enhanced Desktop", which the Precision spec uses.
            var devicet = new List<DeviceType>
            {
                new DeviceType {DeviceTypeKey=1, Type = "Laptop"},
                new DeviceType {DeviceTypeKey=2, Type = "Desktop"},
                new DeviceType {DeviceTypeKey=3, Type = "Enhanced Laptop"},
                new DeviceType {DeviceTypeKey=4, Type = "Enhanced Desktop"} 
                
            };
            devicet.ForEach(s => context.DeviceTypes.Add(s));
            // This one save writes both the pending vendor and the four device types.
            context.SaveChanges();
            
            // Six hardware spec rows. Several carry the same specs under different DeviceInfoKey
            // values: 1, 5 and 6 are identical, as are 2 and 4, so only the key tells them apart.
            var deviceinfo = new List<DeviceInformation>
            {
                new DeviceInformation {
                    // DeviceTypeKey 1 ties this spec to the "Laptop" type added above.
                    DeviceInfoKey=1,
                    Make="Dell", 
                    Model_Description="Latitude E6420 with Docking Station",
                    ModelNumber="E6420",
                    Processor="Intel® Core™ i5-2520M processor",
                    Speed="2.50GHz, 3M cache",
                    HDD="250GB 5400rpm Hard Drive",
                    DeviceTypeKey= 1},
                new DeviceInformation { 
                    DeviceInfoKey=2,
                    Make="Dell",
                    Model_Description="Optiplex 990",
                    ModelNumber="990",
                    Processor="Intel® Core™ i5-2400",
                    Speed="3.1GHz, 6M",
                     HDD="250GB 3.5 6.0Gb/s SATA with 8MB DataBurst Cache™",
                    DeviceTypeKey= 2},
                new DeviceInformation { 
                    DeviceInfoKey=3,
                    Make="Dell",
                    Model_Description="Precision T3500",
                    ModelNumber="T3500",
                    Processor="Quad Core Intel® Xeon® W3530",
                    Speed="2.80GHz, 8M L3, 4.8GT/s",
                    HDD="250GB SATA 3.0Gb/s with NCQ and 8MB DataBurst Cache™",
                    DeviceTypeKey= 4},
                new DeviceInformation {
                    DeviceInfoKey=4,
                    Make="Dell", 
                    Model_Description="Optiplex 990",
                    ModelNumber="990",
                    Processor="Intel® Core™ i5-2400",
                    Speed="3.1GHz, 6M",
                    HDD="250GB 3.5 6.0Gb/s SATA with 8MB DataBurst Cache™",
                    DeviceTypeKey= 2},
                new DeviceInformation { 
                    DeviceInfoKey=5,
                    Make="Dell", 
                    Model_Description="Latitude E6420 with Docking Station",
                    ModelNumber="E6420",
                    Processor="Intel® Core™ i5-2520M processor",
                    Speed="2.50GHz, 3M cache",
                    HDD="250GB 5400rpm Hard Drive",
                    DeviceTypeKey= 1},
                new DeviceInformation { 
                    DeviceInfoKey=6,
                    Make="Dell", 
                    Model_Description="Latitude E6420 with Docking Station",
                    ModelNumber="E6420",
                    Processor="Intel® Core™ i5-2520M processor",
                    Speed="2.50GHz, 3M cache",
                    HDD="250GB 5400rpm Hard Drive",
                    DeviceTypeKey= 1}
                };

            // The specs are only tracked here; they are written together with the employees by the
            // SaveChanges that follows that list.
            deviceinfo.ForEach(s => context.DeviceInformations.Add(s));
              
            
            // Employee keys are set to explicit five-digit values, not a 1-to-n run. Extension is
            // a float, so the integer literal 1234 is converted on assignment, and every employee
            // gets that same value.
            var employees = new List<Employee>
            {
                new Employee {EmployeeKey = 11234, First = "Alex", Last = "Marston", 
                Email="aMarston@city.example", Extension = 1234 },
                new Employee {EmployeeKey = 12235, First = "Brian", Last = "Calder", 
                Email="bCalder@city.example", Extension = 1234 },
                new Employee {EmployeeKey = 14568, First = "Chris", Last = "Dunmore", 
                Email="cDunmore@city.example", Extension = 1234 },
                new Employee {EmployeeKey = 17845, First = "Dana", Last = "Ellison", 
                Email="dEllison@city.example", Extension = 1234 },
                new Employee {EmployeeKey = 17848, First = "Evan", Last = "Fairweather", 
                Email="eFairweather@city.example", Extension = 1234 }
            };
            employees.ForEach(s => context.Employees.Add(s));
            // Writes the employees along with the device specs still pending from above.
            context.SaveChanges();
            
            // Top level of the organisation hierarchy: departments 1 to 3, which divisions name by
            // DepartmentKey.
            var department = new List<Department>
            {
                new Department{DepartmentKey=1, DeparmentDescription="CorporateServices"},
                new Department{DepartmentKey=2, DeparmentDescription="Public Works"},
                new Department{DepartmentKey=3, DeparmentDescription="CommunityServices"}
            };

            department.ForEach(s => context.Departments.Add(s));
            // Departments are written before any division is added, so each department a division
            // names already exists in the database.
            context.SaveChanges();

            // Each division names its department by key. DivisionKey 2 and 3 both carry
            // DepartmentKey 2, which puts two divisions under "Public Works".
            var divisions = new List<Division>
            {
                new Division{
                    DivisionKey=1, DivisionDescription="InformationServices", DepartmentKey = 1},
                new Division{
                    DivisionKey=2, DivisionDescription="Operations & Waste Management", DepartmentKey = 2},
                new Division {
                    DivisionKey = 3, DivisionDescription = "Facility Services", DepartmentKey = 2 },
                new Division {
                    DivisionKey = 4, DivisionDescription = "Recreation", DepartmentKey = 3} 
            };

            divisions.ForEach(s => context.Divisions.Add(s));
            // Divisions are saved before sections, which point at them by DivisionKey.
            context.SaveChanges();

            // Sections sit under divisions through DivisionKey. Sections 2 and 3 both use division
            // 2, which belongs to department 2, so a section's department is reached by following
            // SectionKey to DivisionKey to DepartmentKey.
            var section = new List<Section>
            {
                new Section{
                    SectionKey=1,
                    SectionDesciption="BusinessApplications",
                    DivisionKey = 1},
                new Section{
                    SectionKey=2,
                    SectionDesciption="Parks Maintenance",
                    DivisionKey = 2},
                new Section{
                    SectionKey=3,
                    SectionDesciption="Road Operations & Maintenance",
                    DivisionKey = 2},
                new Section{
                    SectionKey=4,
                    SectionDesciption="Facility Services",
                    DivisionKey = 3},
                new Section{
                    SectionKey=5,
                    SectionDesciption="DistrictOperations", DivisionKey=4}
            };

            section.ForEach(s => context.Sections.Add(s));
            // Sections must be written before the assets, which name them by SectionKey.
            context.SaveChanges();

            // Each link row pairs an asset tag with an EmployeeKey and an effective date. Assets
            // refer back to these rows through EmpAssetKey.
            var empAsset = new List<EmployeeAsset>
            {
                new EmployeeAsset{ 
                    // DateTime.Parse turns the year-month-day string into midnight of that day,
                    // with DateTimeKind.Unspecified.
                    EmpAssetKey=1, 
                    AssetTag = "lfo123456",
                    EmployeeKey=1,
                    EffectiveDate = DateTime.Parse("2005-09-01"),
                    },
                new EmployeeAsset{
                    EmpAssetKey=2,
                    AssetTag="dfg123456",
                    EmployeeKey=2, 
                    EffectiveDate = DateTime.Parse("2005-09-01"),
                    },
                new EmployeeAsset{
                    EmpAssetKey=3,
                    AssetTag="ghy123456",
                    EmployeeKey=4, 
                    EffectiveDate = DateTime.Parse("2005-09-01"),
                    },
                new EmployeeAsset{
                    EmpAssetKey=4,
                    AssetTag="qwe123456", 
                    EmployeeKey=3, 
                    EffectiveDate = DateTime.Parse("2005-09-01"),
                    },
                        
            };

            empAsset.ForEach(s => context.EmployeeAssets.Add(s));
            // Link rows are saved before the assets that reference them by EmpAssetKey.
            context.SaveChanges(); 

            // Eight assets, each with its own AssetTag and serial number. All of them use
            // SectionKey 3, SupplierKey 1, VendorKey 1 and DeviceInfoKey 1. Status is either
            // "Current" or "Owned". EmpAssetKey values repeat: key 1 is named by three assets and
            // keys 2 and 4 by two each, so one link row can be referenced by several assets.
            var assets = new List<Asset>
            {
                new Asset{
                    // The price and lease figures are double literals, and each of them has the
                    // same value in all eight entries.
                    AssetTag="lfo123456", 
                    SerialNumber="A123456", 
                    WarrantyPeriod= 4, 
                    DeviceApprover="Harlow, Sam",
                    EmpAssetKey=1, 
                    AssetLocation="10 sample street",
                    SectionKey=3, 
                    PurchasePrice = 3.35, 
                    BaseLeaseRate = 33.56, 
                    MonthlyChargeRate = 45.65,
                    LeaseTotal = 8564.65, 
                    LeaseStartDate = DateTime.Parse("2005-09-01"), 
                    LeaseEndDate = DateTime.Parse("2005-09-01"), 
                    RunnungLeaseTotal = 456.32,
                    SupplierKey=1, 
                    VendorKey=1, 
                    DeviceInfoKey=1, 
                    Confirm=true, 
                    Status="Current"
                },
                new Asset{
                    AssetTag="qwe123456", 
                    SerialNumber="B123456", 
                    WarrantyPeriod= 4, 
                    DeviceApprover="Ingram, Lee",
                    EmpAssetKey=2, 
                    AssetLocation="20 example avenue",
                    SectionKey=3, 
                    PurchasePrice = 3.35, 
                    BaseLeaseRate = 33.56, 
                    MonthlyChargeRate = 45.65,
                    LeaseTotal = 8564.65, 
                    LeaseStartDate = DateTime.Parse("2005-09-01"), 
                    LeaseEndDate = DateTime.Parse("2005-09-01"), 
                    RunnungLeaseTotal = 456.32,
                    SupplierKey=1, 
                    VendorKey=1, 
                    DeviceInfoKey=1, 
                    Confirm=true, 
                    Status="Current"
                },
                new Asset{
                    AssetTag="tuy123456", 
                    SerialNumber="C123456", 
                    WarrantyPeriod= 4, 
                    DeviceApprover="Ingram, Lee",
                    EmpAssetKey=3, 
                    AssetLocation="30 placeholder drive",
                    SectionKey=3, 
                    PurchasePrice = 3.35, 
                    BaseLeaseRate = 33.56, 
                    MonthlyChargeRate = 45.65,
                    LeaseTotal = 8564.65, 
                    LeaseStartDate = DateTime.Parse("2005-09-01"),
                    LeaseEndDate = DateTime.Parse("2005-09-01"), 
                    RunnungLeaseTotal = 456.32,
                    SupplierKey=1, 
                    VendorKey=1, 
                    DeviceInfoKey=1, 
                    Confirm=true, 
                    Status="Owned"},
                new Asset{
                    AssetTag="dfg123456", 
                    SerialNumber="D123456", 
                    WarrantyPeriod= 4, 
                    DeviceApprover="Harlow, Sam",
                    EmpAssetKey=2, 
                    AssetLocation="40 demo road",
                    SectionKey=3, 
                    PurchasePrice = 3.35, 
                    BaseLeaseRate = 33.56, 
                    MonthlyChargeRate = 45.65,
                    LeaseTotal = 8564.65, 
                    LeaseStartDate = DateTime.Parse("2005-09-01"), 
                    LeaseEndDate = DateTime.Parse("2005-09-01"), 
                    RunnungLeaseTotal = 456.32,
                    SupplierKey=1, 
                    VendorKey=1, 
                    DeviceInfoKey=1, 
                    Confirm=true, 
                    Status="Current"
                },
                new Asset{
                    AssetTag="tre123456", 
                    SerialNumber="E123456", 
                    WarrantyPeriod= 4, 
                    DeviceApprover="Ingram, Lee",
                    EmpAssetKey=4, 
                    AssetLocation="10 sample street",
                    SectionKey=3, 
                    PurchasePrice = 3.35, 
                    BaseLeaseRate = 33.56, 
                    MonthlyChargeRate = 45.65,
                    LeaseTotal = 8564.65, 
                    LeaseStartDate = DateTime.Parse("2005-09-01"), 
                    LeaseEndDate = DateTime.Parse("2005-09-01"), 
                    RunnungLeaseTotal = 456.32,
                    SupplierKey=1, 
                    VendorKey=1, 
                    DeviceInfoKey=1, 
                    Confirm=true, 
                    Status="Current"
                },
                new Asset{
                AssetTag="bcd123456", 
                    SerialNumber="F123456", 
                    WarrantyPeriod= 4, 
                    DeviceApprover="Jarvis, Pat",
                    EmpAssetKey=1, 
                    AssetLocation="50 test terrace",
                    SectionKey=3, 
                    PurchasePrice = 3.35, 
                    BaseLeaseRate = 33.56, 
                    MonthlyChargeRate = 45.65,
                    LeaseTotal = 8564.65, 
                    LeaseStartDate = DateTime.Parse("2005-09-01"), 
                    LeaseEndDate = DateTime.Parse("2005-09-01"), 
                    RunnungLeaseTotal = 456.32,
                    SupplierKey=1, 
                    VendorKey=1, 
                    DeviceInfoKey=1, 
                    Confirm=true, 
                    Status="Owned"
                },
                new Asset{
                AssetTag="ghy123456", 
                    SerialNumber="G123456", 
                    WarrantyPeriod= 4, 
                    DeviceApprover="Keller, Robin",
                    EmpAssetKey=4, 
                    AssetLocation="10 sample street",
                    SectionKey=3, 
                    PurchasePrice = 3.35, 
                    BaseLeaseRate = 33.56, 
                    MonthlyChargeRate = 45.65,
                    LeaseTotal = 8564.65, 
                    LeaseStartDate = DateTime.Parse("2005-09-01"), 
                    LeaseEndDate = DateTime.Parse("2005-09-01"), 
                    RunnungLeaseTotal = 456.32,
                    SupplierKey=1, 
                    VendorKey=1, 
                    DeviceInfoKey=1, 
                    Confirm=true, 
                    Status="Owned"
                },
                new Asset{
                AssetTag="gby123456", 
                    SerialNumber="H123456", 
                    WarrantyPeriod= 4, 
                    DeviceApprover="Keller, Robin",
                    EmpAssetKey=1, 
                    AssetLocation="30 placeholder drive",
                    SectionKey=3, 
                    PurchasePrice = 3.35,
                    BaseLeaseRate = 33.56, 
                    MonthlyChargeRate = 45.65,
                    LeaseTotal = 8564.65, 
                    LeaseStartDate = DateTime.Parse("2005-09-01"), 
                    LeaseEndDate = DateTime.Parse("2005-09-01"), 
                    RunnungLeaseTotal = 456.32,
                    SupplierKey=1, 
                    VendorKey=1, 
                    DeviceInfoKey=1, 
                    Confirm=true, 
                    Status="Current"}


            };
            // Assets are added last because they name suppliers, vendors, device specs, sections
            // and employee-asset rows by key, and all of those were saved earlier.
            assets.ForEach(s => context.Assets.Add(s));
            // Final save, which writes all eight assets at once.
            context.SaveChanges();
        }
    }
}
