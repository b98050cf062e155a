using System;
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.Common.Lookups;
using TELRAVIK.Framework.Configuration;
using TELRAVIK.Framework.Exception.DataAccess;
using TELRAVIK.ZENSANIA.Business.HR;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.HR;
using DictionaryType = TELRAVIK.Framework.Common.Lookups.DictionaryType;

namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// Departments and employees of an entity.
    /// </summary>
    [TestFixture]
    public class HRLogicTests
    {
        /// <summary>
        /// Plant shared by both tests. Its level code G-P is the prefix of the level codes of
        /// departments saved under it.
        /// </summary>
        private Entity plant;

        [OneTimeSetUp]
        public void Data()
        {
            Entity group = ServiceCall.MakeGroup("B42-BG");
            plant = ServiceCall.Make(new Entity { EntityCode = "B42-PL", EntityName = "HR plant", LevelCode = "G-P", BGEntity = group });
        }

        private static ZENSANIAList<DepartmentDTO> Departments(PagingOptions paging, string code)
        {
            return ServiceCall.Run(() => DepartmentLogic.GetDepartments(paging, new List<Filter> { Filter.Equal("DeptCode", code) }));
        }

        [Test]
        public void DepartmentIsSavedFoundChangedAndRemoved()
        {
            // GroupCode dictionary entry with value 7, named in the thread's UI culture, so a
            // department's GLGroupCode 7 reads back as "Cost center".
            var type = ServiceCall.Make(new TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.DictionaryType { Id = ((int)DictionaryType.GroupCode).ToString(), DictionaryTypeName = "Group code" });
            Dictionary cost = ServiceCall.Make(new Dictionary { DicValue = 7, SeqNumber = 1, IsDefault_Bool = false, Status = (int)StatusValues.Active, DictionaryTypeCoDictionaryType = type });
            ServiceCall.Make(new DictionaryLn { Dictionary = cost, LanguageCode = System.Threading.Thread.CurrentThread.CurrentUICulture.Name, DicName = "Cost center" });
            ServiceCall.SignIn();
            // Refreshed only after the dictionary rows exist and before the save that reads them.
            GlobalSettings.Refresh();

            int id = ServiceCall.Run(() => DepartmentLogic.SaveDepartment(new DepartmentDTO { DeptCode = "B42-CUT", DeptName = "Cutting", EntityID = plant.Id, GLGroupCode = 7, Status = (int)StatusValues.Active }));
            DepartmentDTO read = Departments(new PagingOptions(), "B42-CUT").Items.Single();
            // The creating user is the signed-in one.
            Assert.AreEqual(new object[] { id, "Cutting", "Cost center", ServiceCall.SignIn().Id }, new object[] { read.Id, read.DeptName, read.GLGroupCodeName, read.CreatedUserID });
            // A page size of 0 still reports the total count.
            Assert.AreEqual(1, Departments(new PagingOptions { PageSize = 0 }, "B42-CUT").TotalRecordCount);
            Assert.Throws<DuplicateKeyException>(() => ServiceCall.Run(() => DepartmentLogic.SaveDepartment(new DepartmentDTO { DeptCode = "B42-CUT", DeptName = "Again", EntityID = plant.Id })));

            read.DeptName = "Cutting room";
            // The read DTO carries its Id, so this save updates it rather than inserting.
            ServiceCall.Run(() => DepartmentLogic.SaveDepartment(read));
            Assert.AreEqual("Cutting room", ServiceCall.Run(() => DepartmentLogic.GetDepartmentByID(id)).DeptName);
            // The stored level code extends the plant's G-P: "G-P-B" followed by the department
            // code B42-CUT.
            Assert.AreEqual("G-P-BB42-CUT", new TELRAVIK.ZENSANIA.DataAccess.HR.ManagerObjects.DepartmentManager().GetById(id).LevelCode);

            ServiceCall.Run(() => DepartmentLogic.RemoveDepartment(new List<int> { id }));
            Assert.AreEqual(0, Departments(new PagingOptions(), "B42-CUT").TotalRecordCount);
        }
    
        [Test]
        public void EmployeesOfADepartmentAreSavedFoundChangedAndRemoved()
        {
            int dept = ServiceCall.Run(() => DepartmentLogic.SaveDepartment(new DepartmentDTO { DeptCode = "B43-SEW", DeptName = "Sewing", EntityID = plant.Id }));
            int boss = ServiceCall.Run(() => EmployeeLogic.SaveEmployee(new EmployeeDTO { EmployeeCode = "B43-E1", EmployeeName = "Boss", DeptID = dept, EntityID = plant.Id, EntryDate = new DateTime(2020, 1, 6) }));
            int worker = ServiceCall.Run(() => EmployeeLogic.SaveEmployee(new EmployeeDTO { EmployeeCode = "B43-E2", EmployeeName = "Worker", DeptID = dept, EntityID = plant.Id, ParentEmployeeID = boss }));

            EmployeeDTO read = ServiceCall.Run(() => EmployeeLogic.GetEmployeeByID(worker));
            // An OfficeAddressID that was never set reads back as 0, and so does a missing parent
            // below, not null.
            Assert.AreEqual(new object[] { "Worker", dept, boss, 0, plant.Id }, new object[] { read.EmployeeName, read.DeptID, read.ParentEmployeeID, read.OfficeAddressID, read.EntityID });
            Assert.AreEqual(0, ServiceCall.Run(() => EmployeeLogic.GetEmployeeByID(boss)).ParentEmployeeID);
            List<Filter> ofDept = new List<Filter> { Filter.Equal("DeptDepartment.Id", dept) };
            // Sorted here because the order of the returned list is not part of the check.
            Assert.AreEqual(new[] { "B43-E1", "B43-E2" }, ServiceCall.Run(() => EmployeeLogic.GetEmployees(new PagingOptions(), ofDept)).Items.Select(p => p.EmployeeCode).OrderBy(p => p).ToArray());
            Assert.AreEqual(2, ServiceCall.Run(() => EmployeeLogic.GetEmployees(new PagingOptions { PageSize = 0 }, ofDept)).TotalRecordCount);
            // A null filter list returns employees of every department.
            Assert.IsTrue(ServiceCall.Run(() => EmployeeLogic.GetEmployees(new PagingOptions { PageSize = 0 }, null)).Items.Any(p => p.Id == boss));
            Assert.Throws<DuplicateKeyException>(() => ServiceCall.Run(() => EmployeeLogic.SaveEmployee(new EmployeeDTO { EmployeeCode = "B43-E1", DeptID = dept, EntityID = plant.Id })));

            read.EmployeeName = "Tailor";
            ServiceCall.Run(() => EmployeeLogic.SaveEmployee(read));
            Assert.AreEqual("Tailor", ServiceCall.Run(() => EmployeeLogic.GetEmployeeByID(worker)).EmployeeName);

            // A department that still has employees cannot be removed, so the employees are
            // removed first.
            Assert.Throws<EntityInuseException>(() => ServiceCall.Run(() => DepartmentLogic.RemoveDepartment(new List<int> { dept })));
            ServiceCall.Run(() => EmployeeLogic.RemoveEmployee(new List<int> { worker, boss }));
            Assert.AreEqual(0, ServiceCall.Run(() => EmployeeLogic.GetEmployees(new PagingOptions(), ofDept)).TotalRecordCount);
            ServiceCall.Run(() => DepartmentLogic.RemoveDepartment(new List<int> { dept }));
        }
    }
}
