/*
 * Drives UtilityLogic's document-code generator. A one-time setup creates a business group with a
 * plant under it and saves three code definitions on the group: an adjustment code joined by
 * dashes, a slip code with a limited number range, and a tag code that starts again at 1. Each
 * test then asks for codes and checks the text that comes back or the error code GetFlexCode
 * reports. Each definition is used by a single test, so the order in which the tests run does not
 * change any result.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.Business;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;

namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// Document codes made from the segments of a field's code definition and the next number of its sequence.
    /// </summary>
    [TestFixture]
    public class UtilityLogicTests
    {
        /// <summary>
        /// Both entities are created once and shared by all tests; the definitions live on the
        /// group, yet codes are asked for on the plant.
        /// </summary>
        private Entity _group;
        private Entity _plant;

        [OneTimeSetUp]
        public void DefineTheCodes()
        {
            SignedIn.User();
            _group = new Entity { EntityCode = "B20-BG", EntityName = "Group" };
            new EntityManager().Save(_group);
            _plant = new Entity { EntityCode = "B20-PLANT", EntityName = "Plant", BGEntity = _group };
            new EntityManager().Save(_plant);
            // the group's adjustments: PA-<movement type>-<yymm>-<4 digits counted per entity and prefix>
            Define("B20_Adjust", new FlexCodeSegment { ValueSource = 10, SegmentValue = "PA" }, new FlexCodeSegment { ValueSource = 30, SegmentValue = "MMTypeCode" },
                new FlexCodeSegment { ValueSource = 20, SegmentValue = "YYMM" }, Counted(4, new FlexCodeSequence { StartValue = 1, Increments = 1, ScopeType = 1, IncludeSegment = 1 }));
            // slips: S<2 digits> up to 2, then used up
            Define("B20_Slip", new FlexCodeSegment { ValueSource = 10, SegmentValue = "S" }, Counted(2, new FlexCodeSequence { StartValue = 1, Increments = 1, MaxValue = 2, IsCycle = "N" }));
            // tags: T<1 digit> up to 2, then again from 1
            Define("B20_Tag", new FlexCodeSegment { ValueSource = 10, SegmentValue = "T" }, Counted(1, new FlexCodeSequence { StartValue = 1, Increments = 1, MaxValue = 2, IsCycle = "Y" }));
        }

        /// <summary>
        /// Makes the numbered segment, whose width sets the zero padding, with width 4 giving 0001,
        /// and gives it the sequence that supplies its numbers.
        /// </summary>
        private static FlexCodeSegment Counted(int width, FlexCodeSequence sequence)
        {
            FlexCodeSegment segment = new FlexCodeSegment { ValueSource = 40, SegmentWidth = width };
            segment.FlexCodeSequences.Add(sequence);
            return segment;
        }

        private void Define(string table, params FlexCodeSegment[] segments)
        {
            // Only the adjustment code has a separator; the other codes join their segments with
            // no character between them, as in S01.
            FlexCode code = new FlexCode { DocTypeName = table, FieldName = "Code", Separator = table == "B20_Adjust" ? "-" : "", IsAutomation = "Y", Entity = _group };
            new FlexCodeManager().Save(code);
            for (int i = 0; i < segments.Length; i++)
            {
                // Segment numbers start at 1 and follow the order of the arguments, which is the
                // order their parts appear in the code.
                segments[i].SegmentNo = i + 1;
                segments[i].FlexCode = code;
                new FlexCodeSegmentManager().Save(segments[i]);
                foreach (FlexCodeSequence sequence in segments[i].FlexCodeSequences)
                {
                    // Each sequence is saved after its segment so that it refers to a segment that
                    // is already stored.
                    sequence.FlexCodeSegment = segments[i];
                    new FlexCodeSequenceManager().Save(sequence);
                }
            }
        }

        [Test]
        public void NextCodeCountsPerEntityAndPrefix()
        {
            string month = DateTime.Today.ToString("yyMM");

            // The movement type 10 is passed as a plain string here and as a named parameter
            // further on; both fill the MMTypeCode segment.
            Assert.AreEqual("PA-10-" + month + "-0001", UtilityLogic.GenerateFlexCode("B20_Adjust", "Code", _plant.Id, "en-US", "10"));
            Assert.AreEqual("PA-10-" + month + "-0002", UtilityLogic.GenerateFlexCode("B20_Adjust", "Code", _plant.Id, "en-US", "10"));
            // Movement type 20 makes a different prefix, so its count starts again at 0001 while
            // the count for type 10 stands at 2.
            Assert.AreEqual("PA-20-" + month + "-0001", UtilityLogic.GenerateFlexCode("B20_Adjust", "Code", _plant.Id, "en-US",
                new List<FlexCodeParamDTO> { new FlexCodeParamDTO { Name = "MMTypeCode", Value = "20" } }));
            // The same prefix asked for on the group entity has its own count, so it also starts
            // at 0001.
            Assert.AreEqual("PA-10-" + month + "-0001", UtilityLogic.GenerateFlexCode("B20_Adjust", "Code", _group.Id, "en-US", "10"));
        }

        [Test]
        public void CyclingSequenceStartsAgainAfterItsLastNumber()
        {
            // With a maximum of 2 and cycling switched on, the third call starts again at the
            // start value of 1.
            Assert.AreEqual(new[] { "T1", "T2", "T1" }, new[] { Tag(), Tag(), Tag() });
        }

        private string Tag()
        {
            return UtilityLogic.GenerateFlexCode("B20_Tag", "Code", _plant.Id, "en-US", "");
        }

        [Test]
        public void FieldWithoutDefinitionOrNumbersLeftGetsNoCode()
        {
            // With no definition for the table, GetFlexCode reports error code 1 and
            // GenerateFlexCode returns an empty string.
            Assert.AreEqual(1, UtilityLogic.GetFlexCode("B20_None", "Code", _plant.Id, "en-US", UtilityLogic.GetParamString(new List<FlexCodeParamDTO>())).ErrorCode);
            Assert.AreEqual(string.Empty, UtilityLogic.GenerateFlexCode("B20_None", "Code", _plant.Id, "en-US", ""));

            Assert.AreEqual("S01", UtilityLogic.GenerateFlexCode("B20_Slip", "Code", _plant.Id, "en-US", ""));
            Assert.AreEqual("S02", UtilityLogic.GenerateFlexCode("B20_Slip", "Code", _plant.Id, "en-US", ""));
            // Once the slip numbers 1 and 2 are used up, with no cycling, GetFlexCode reports
            // error code 2.
            Assert.AreEqual(2, UtilityLogic.GetFlexCode("B20_Slip", "Code", _plant.Id, "en-US", UtilityLogic.GetParamString(new List<FlexCodeParamDTO>())).ErrorCode);
        }
    }
}
