/*
 * Exercises pricing procedures together with their steps, where each step refers to a calculation
 * type of the same business group. The single test creates two calculation types, saves a
 * procedure, then reads it, renames it and saves it again. It then adds two steps, the second
 * based on the first, changes the second step and deletes everything in the required order. The
 * steps are always read back sorted by StepNo, so index 1 is the step numbered 20.
 */
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.Exception.DataAccess;
using TELRAVIK.ZENSANIA.Business.APM;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.SD;

namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// Pricing procedures of an entity and their steps, each step a calculation type.
    /// </summary>
    [TestFixture]
    public class PricingProcLogicTests
    {
        private static List<PricingProcDetailDTO> Steps(int procId)
        {
            // Sorts by StepNo so that positions in the list match step order, whatever order the
            // detail query returns.
            return ServiceCall.Run(() => PricingProcLogic.GetPricingProcDetailById(procId)).Items.OrderBy(p => p.StepNo).ToList();
        }

        [Test]
        public void PricingProcedureIsSavedWithItsStepsChangedAndRemoved()
        {
            Entity group = ServiceCall.MakeGroup("B45-BG");
            CalcType list = ServiceCall.Make(new CalcType { CalcTypeCode = "B45-LIST", CalcTypeName = "List price", BGEntity = group });
            CalcType discount = ServiceCall.Make(new CalcType { CalcTypeCode = "B45-DISC", CalcTypeName = "Discount", IsNegative = "Y", BGEntity = group });
            // GetCalcTypeByFilter returns a sequence; Single requires that exactly one type
            // matches the code.
            Assert.AreEqual("Discount", ServiceCall.Run(() => PricingProcLogic.GetCalcTypeByFilter(new List<Filter> { Filter.Equal("CalcTypeCode", "B45-DISC") })).Single().CalcTypeName);

            PricingProcDTO proc = ServiceCall.Run(() => PricingProcLogic.SaveOrUpdatePricingProc(new PricingProcDTO { PricingProcCode = "B45-STD", Description = "Standard", EntityID = group.Id }));
            PricingProcDTO read = ServiceCall.Run(() => PricingProcLogic.GetPricingProc(new PagingOptions(), new List<Filter> { Filter.Equal("PricingProcCode", "B45-STD") })).Items.Single();
            // CreateUserName is expected to equal the UserName of the signed-in user, which the
            // logic records on save.
            Assert.AreEqual(new object[] { proc.Id, "Standard", ServiceCall.SignIn().UserName }, new object[] { read.Id, read.Description, read.CreateUserName });
            read.Description = "Standard price";
            ServiceCall.Run(() => PricingProcLogic.SaveOrUpdatePricingProc(read));
            Assert.AreEqual("Standard price", ServiceCall.Run(() => PricingProcLogic.GetPricingProcById(proc.Id)).Description);

            // Both steps are added in one call. Step 20 names step 10 as its BaseStepNo, so the
            // base step is saved in the same batch.
            ServiceCall.Run(() => PricingProcLogic.AddPricingProcDetail(new List<PricingProcDetailDTO>
            {
                new PricingProcDetailDTO { PricingProcID = proc.Id, CalcTypeID = list.Id, StepNo = 10 },
                new PricingProcDetailDTO { PricingProcID = proc.Id, CalcTypeID = discount.Id, StepNo = 20, BaseStepNo = 10 }
            }));
            List<PricingProcDetailDTO> steps = Steps(proc.Id);
            // After sorting, step 10 holds the list price type and step 20 holds the discount
            // type.
            Assert.AreEqual(new[] { list.Id, discount.Id }, steps.Select(p => p.CalcTypeID).ToArray());
            // Clearing BaseStepNo and saving checks that a null value is written through and not
            // skipped.
            steps[1].BaseStepNo = null;
            steps[1].InputProtected = "Y";
            ServiceCall.Run(() => PricingProcLogic.UpdatePricingProcDetail(new List<PricingProcDetailDTO> { steps[1] }));
            Assert.AreEqual(new object[] { null, "Y" }, new object[] { Steps(proc.Id)[1].BaseStepNo, Steps(proc.Id)[1].InputProtected });

            // The procedure cannot be deleted while it still has steps, and EntityInuseException
            // is raised. The steps have to go first.
            Assert.Throws<EntityInuseException>(() => ServiceCall.Run(() => PricingProcLogic.DeletePricingProc(new List<int> { proc.Id })));
            // The list read earlier is passed back, so the steps are identified by the ids they
            // were read with.
            ServiceCall.Run(() => PricingProcLogic.DeletePricingProcDetail(steps));
            Assert.AreEqual(0, Steps(proc.Id).Count);
            ServiceCall.Run(() => PricingProcLogic.DeletePricingProc(new List<int> { proc.Id }));
            Assert.AreEqual(0, ServiceCall.Run(() => PricingProcLogic.GetPricingProc(new PagingOptions(), new List<Filter> { Filter.Equal("PricingProcCode", "B45-STD") })).TotalRecordCount);
        }
    }
}
