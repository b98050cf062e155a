using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using NUnit.Framework;
using TELRAVIK.Framework.Common;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.Common.Lookups;
using TELRAVIK.Framework.Configuration;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.Communication.Configuration.GlobalSettings;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.Dictionary;
using DictionaryType = TELRAVIK.Framework.Common.Lookups.DictionaryType;

namespace TELRAVIK.ZENSANIA.Tests.Configuration
{
    [TestFixture]
    public class GlobalSettingsTests
    {
        [Test]
        public void DictionaryNameIsTheOneOfTheCurrentCulture()
        {
            var type = new TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.DictionaryType { Id = ((int)DictionaryType.TaskType).ToString(), DictionaryTypeName = "Task type" };
            new DictionaryTypeManager().Save(type);
            Dictionary cutting = new Dictionary { DicValue = 3, SeqNumber = 1, IsDefault_Bool = true, Status = (int)StatusValues.Active, DictionaryTypeCoDictionaryType = type };
            new DictionaryManager().Save(cutting);
            new DictionaryLnManager().Save(new DictionaryLn { Dictionary = cutting, LanguageCode = "en-US", DicName = "Cutting" });
            new DictionaryLnManager().Save(new DictionaryLn { Dictionary = cutting, LanguageCode = "zh-CN", DicName = "裁剪" });
            NHibernateSessionManager.Instance.Session.Close();
            GlobalSettings.Initialize(new DictionaryRows());
            GlobalSettings.Refresh(); // the 004 look-ups behind the real service cache their rows: read them again
            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-CN");
                Assert.AreEqual("裁剪", GlobalSettings.Dictionary[DictionaryType.TaskType][3].Value);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
                Assert.AreEqual("Cutting", GlobalSettings.Dictionary[DictionaryType.TaskType][3].Value);
                Assert.AreEqual(3, ((CultureKeyValuePair<int, string>)GlobalSettings.Dictionary[DictionaryType.TaskType].DefaultItem).Key);
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = culture;
            }
        }

        /// <summary>
        /// Stands in for the service over the 004 DictionaryLogic (which does not build yet): the same reading of
        /// BA_Dictionary and BA_DictionaryLn; the other settings are not needed here.
        /// </summary>
        private class DictionaryRows : IGlobalSettings
        {
            public List<DictionaryDTO> GetAllDictionary(bool force)
            {
                IList<DictionaryLn> names = new DictionaryLnManager().GetAll();
                return new DictionaryManager().GetByCriteria(Filter.Equal("Status", (int)StatusValues.Active)).Items
                    .Select(p => new DictionaryDTO
                    {
                        Key = p.DicValue,
                        IsDefault = p.IsDefault_Bool,
                        Type = int.Parse(p.DictionaryTypeCoDictionaryType.Id),
                        SeqNumber = p.SeqNumber,
                        DicValue = names.Where(n => n.Dictionary.Id == p.Id).ToDictionary(n => n.LanguageCode, n => n.DicName)
                    }).ToList();
            }

            public TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.Status.StatusDTO GetAllStatus() { throw new NotSupportedException(); }
            public List<TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.UM.UMDTO> GetAllUM(bool force) { throw new NotSupportedException(); }
            public TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.Geographic.GeographicDTO GetGeographic() { throw new NotSupportedException(); }
            public List<TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.Application.ApplicationDTO> GetAllApplication(bool force) { throw new NotSupportedException(); }
            public List<TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.GlobalPCCode.GlobalPCCodeDTO> GetAllGlobalPCCode(bool force) { throw new NotSupportedException(); }
            public List<TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.GlobalPRCode.GlobalPRCodeDTO> GetAllGlobalPRCode(bool force) { throw new NotSupportedException(); }
            public List<TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.MessageType.MessageTypeDTO> GetAllMessageType(bool force) { throw new NotSupportedException(); }
            public List<TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.Size.SizeDTO> GetAllSize(bool force) { throw new NotSupportedException(); }
            public List<TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.Color.ColorDTO> GetAllColor(bool force) { throw new NotSupportedException(); }
            public List<TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.AttrSetting.AttrSettingDTO> GetAllAttrSetting(bool force) { throw new NotSupportedException(); }
            public List<TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.MovementReason.MovementReasonDTO> GetAllMovementReason(bool force) { throw new NotSupportedException(); }
            public List<TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.MovementType.MovementTypeDTO> GetAllMovementType(bool force) { throw new NotSupportedException(); }
            public List<TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.StdItemUM.StdItemUMDTO> GetAllStdItemUM(bool force) { throw new NotSupportedException(); }
            public List<TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.Currency.CurrencyDTO> GetCurrencyDTO(bool force) { throw new NotSupportedException(); }
            public List<TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.DocumentType.DocumentTypeDTO> GetDocumentType(bool force) { throw new NotSupportedException(); }
            public List<TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.PaymentTerm.PaymentTermDTO> GetPaymentTerm(bool force) { throw new NotSupportedException(); }
        }
    }
}
