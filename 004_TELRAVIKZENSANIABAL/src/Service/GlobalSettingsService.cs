/*
 * Answers each configuration look-up by handing it straight to the matching business logic class
 * and returning that class's result unchanged. The class has no fields, so every call stands
 * alone. Methods that take a force flag pass it on as given, and the logic class decides what it
 * changes. Status, dictionary and geographic data go through a new logic object on each call, and
 * the other look-ups go through static methods. Units of measure are the one list built here
 * rather than fetched from a logic class.
 */
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.Business.Configuration.Application;
using TELRAVIK.ZENSANIA.Business.Configuration.AttrSetting;
using TELRAVIK.ZENSANIA.Business.Configuration.Color;
using TELRAVIK.ZENSANIA.Business.Configuration.Currency;
using TELRAVIK.ZENSANIA.Business.Configuration.Dictionary;
using TELRAVIK.ZENSANIA.Business.Configuration.DocumentType;
using TELRAVIK.ZENSANIA.Business.Configuration.Geographic;
using TELRAVIK.ZENSANIA.Business.Configuration.GlobalPCCode;
using TELRAVIK.ZENSANIA.Business.Configuration.GlobalPRCode;
using TELRAVIK.ZENSANIA.Business.Configuration.MessageType;
using TELRAVIK.ZENSANIA.Business.Configuration.MovementReason;
using TELRAVIK.ZENSANIA.Business.Configuration.MovementType;
using TELRAVIK.ZENSANIA.Business.Configuration.PaymentTerm;
using TELRAVIK.ZENSANIA.Business.Configuration.Size;
using TELRAVIK.ZENSANIA.Business.Configuration.Status;
using TELRAVIK.ZENSANIA.Business.Configuration.StdItemUM;
using TELRAVIK.ZENSANIA.Communication.Configuration.GlobalSettings;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.Application;
using TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.AttrSetting;
using TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.Color;
using TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.Currency;
using TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.Dictionary;
using TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.DocumentType;
using TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.Geographic;
using TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.GlobalPCCode;
using TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.GlobalPRCode;
using TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.MessageType;
using TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.MovementReason;
using TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.MovementType;
using TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.PaymentTerm;
using TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.Size;
using TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.Status;
using TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.StdItemUM;
using TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.UM;

namespace TELRAVIK.ZENSANIA.Business.Configuration.Service
{
    /// <summary>
    /// The GlobalSettings service: the configuration look-ups of the server, served over WCF to the clients
    /// (and handed in-process to GlobalSettings on the server).
    /// </summary>
    public class GlobalSettingsService : IGlobalSettings
    {
        /// <summary>
        /// Unlike most look-ups here, this one takes no force flag and returns one StatusDTO rather
        /// than a list.
        /// </summary>
        public StatusDTO GetAllStatus()
        {
            return new StatusLogic().GetAllStatus();
        }

        /// <summary>
        /// This is the only list look-up here that goes through an instance of its logic class
        /// rather than a static method.
        /// </summary>
        public List<DictionaryDTO> GetAllDictionary(bool force)
        {
            return new DictionaryLogic().GetAllDictionary(force);
        }

        /// <summary>
        /// Reads every unit code row from GlobalUMCodeManager on each call and copies UMCode,
        /// LanguageCode, UMName and UMType into Code, LanguageCode, Name and Type. There is no
        /// force flag and no filter, so a code with rows in several languages gives one DTO per
        /// row.
        /// </summary>
        public List<UMDTO> GetAllUM(bool force)
        {
            return new GlobalUMCodeManager().GetAll()
                .Select(p => new UMDTO { Code = p.UMCode, LanguageCode = p.LanguageCode, Name = p.UMName, Type = p.UMType })
                .ToList();
        }

        /// <summary>
        /// Like GetAllStatus, this returns a single object and takes no force flag.
        /// </summary>
        public GeographicDTO GetGeographic()
        {
            return new GeographicLogic().GetGeographic();
        }

        /// <summary>
        /// From here on, each look-up is one static call on its logic class, with the force flag
        /// passed through.
        /// </summary>
        public List<ApplicationDTO> GetAllApplication(bool force)
        {
            return ApplicationLogic.GetApplication(force);
        }

        public List<GlobalPCCodeDTO> GetAllGlobalPCCode(bool force)
        {
            return GlobalPCCodeLogic.GetGlobalPCCode(force);
        }

        public List<GlobalPRCodeDTO> GetAllGlobalPRCode(bool force)
        {
            return GlobalPRCodeLogic.GetGlobalPRCode(force);
        }

        public List<MessageTypeDTO> GetAllMessageType(bool force)
        {
            return MessageTypeLogic.GetMessageType(force);
        }

        public List<SizeDTO> GetAllSize(bool force)
        {
            return SizeLogic.GetSize(force);
        }

        public List<ColorDTO> GetAllColor(bool force)
        {
            return ColorLogic.GetColor(force);
        }

        public List<AttrSettingDTO> GetAllAttrSetting(bool force)
        {
            return AttrSettingLogic.GetAttrSetting(force);
        }

        public List<MovementReasonDTO> GetAllMovementReason(bool force)
        {
            return MovementReasonLogic.GetMovementReason(force);
        }

        public List<MovementTypeDTO> GetAllMovementType(bool force)
        {
            return MovementTypeLogic.GetMovementType(force);
        }

        public List<StdItemUMDTO> GetAllStdItemUM(bool force)
        {
            return StdItemUMLogic.GetStdItemUM(force);
        }

        /// <summary>
        /// From here the method names drop the GetAll pattern, but each one still delegates the
        /// same way.
        /// </summary>
        public List<CurrencyDTO> GetCurrencyDTO(bool force)
        {
            return CurrencyLogic.GetCurrencyDTO(force);
        }

        public List<DocumentTypeDTO> GetDocumentType(bool force)
        {
            return DocumentTypeLogic.GetDocumentType(force);
        }

        public List<PaymentTermDTO> GetPaymentTerm(bool force)
        {
            return PaymentTermLogic.GetPaymentTerm(force);
        }
    }
}
