/*
 * Runs NUnit create, read, update and delete checks for SetOfBook through a shared
 * SetOfBookManager. CreateNewSetOfBook fills every field with constants: zero for the numeric and
 * nullable grade fields, short filler strings for the text ones. It looks up no related rows, so
 * Create and Read depend only on the SetOfBook table. Update and Delete act on the first stored
 * row from GetFirstSetOfBook, and every test reports any exception through Assert.Fail with its
 * text.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.FI.ManagerObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.FI
{
    [TestFixture]
    public class SetOfBookTests : TELRAVIK.Framework.DataAccess.UNuitTestBase
    {

        protected SetOfBookManager manager;

        public SetOfBookTests()
		{
			manager = new SetOfBookManager();
		}

        protected SetOfBook CreateNewSetOfBook()
		{
            SetOfBook entity = new SetOfBook();            
            // BGID and COAID are plain numbers set by hand here, not taken from stored rows.
            entity.BGID = 78;
            entity.COAID = 81;
            entity.BookSetType = ((int)(0));
            entity.BeginDate = DateTime.Now;
            entity.BookSetCode = "Test Test Test ";
            entity.BookSetName = "Test";
            entity.CurrencyCode = "T";
            entity.AccPeriodType = "T";
            entity.AccPeriodNum = ((int)(0));
            entity.SpecialAccPeriodNum = ((int)(0));
            entity.BeginMonth = ((int)(0));
            entity.BeginDay = ((int)(0));
            entity.EndMonth = ((int)(0));
            entity.EndDay = ((int)(0));
            entity.IndustryTypeCode = "Test Test Test Test Test Test T";
            entity.ImportAccFlag = "T";
            entity.PublicControlGrade = ((int)(0));
            entity.GLIniFlag = "T";
            entity.SegmentDateNum = ((int)(0));
            entity.CreateTopAccountFlag = "T";
            entity.AccountStructure = "Test Test Test";
            // The grade fields are nullable ints, but each is given 0 rather than left null.
            entity.GradeCount = ((System.Nullable<int>)(0));
            entity.Grade1 = ((System.Nullable<int>)(0));
            entity.Grade2 = ((System.Nullable<int>)(0));
            entity.Grade3 = ((System.Nullable<int>)(0));
            entity.Grade4 = ((System.Nullable<int>)(0));
            entity.Grade5 = ((System.Nullable<int>)(0));
            entity.Grade6 = ((System.Nullable<int>)(0));
            entity.Status = ((int)(0));
            entity.Version = null;
            return entity;
		}

        protected SetOfBook GetFirstSetOfBook()
		{
			IList<SetOfBook> list = manager.GetAll(1);
			if (list.Count == 0)
			{
				Assert.Fail("All tables must have at least one row for unit tests to succeed.");
			}
			return list[0];
		}

        [Test]
		public void Create()
		{
			try
			{
                SetOfBook obj = CreateNewSetOfBook();
				object id = manager.Save(obj);
				Assert.IsNotNull(id);
			}
			catch (Exception ue)
			{
				Assert.Fail(ue.ToString());
			}
		}

		[Test]
		public void Read()
		{
			try
			{
                SetOfBook obj = CreateNewSetOfBook();
				manager.Save(obj);
				SetOfBook t = manager.GetById(obj.Id);
				Assert.AreEqual(obj, t);
			}
			catch (Exception ue)
			{
				Assert.Fail(ue.ToString());
			}
		}

        [Test]
		public void Update()
		{
			try
			{
                SetOfBook obj = GetFirstSetOfBook();
                // Status is set to 0 and compared after reload; if the row already held 0, this
                // checks the round trip of an unchanged value.
                obj.Status = ((int)(0));
				manager.Update(obj);
				SetOfBook t = manager.GetById(obj.Id);
				Assert.AreEqual(obj.Status, t.Status);
			}
			catch (Exception ue)
			{
				Assert.Fail(ue.ToString());
			}
		}

        [Test]
		public void Delete()
		{
			try
			{
                SetOfBook obj = GetFirstSetOfBook();
                manager.Delete(obj);
				// After Delete, GetById on the same Id must return null.
				obj = manager.GetById(obj.Id);
				Assert.IsNull(obj);
			}
			catch (Exception ue)
			{
				Assert.Fail(ue.ToString());
			}
		}
    }
}
