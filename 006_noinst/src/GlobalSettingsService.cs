/*
 * Exposes the global settings operations through a facade class that implements the same
 * IGlobalSettings contract as the service, so callers can use it in place of a generated client.
 * Each facade method forwards its arguments unchanged to one internal proxy held in a field. Each
 * proxy method wraps the matching contract call in a lambda handed to Execute, inherited from
 * ServiceProxyBase. The proxy's endpoint is selected through the EndPointAddress attribute key
 * GlobalSettingsServiceAddress. Neither class checks, filters or alters arguments or results, so
 * whatever Execute returns, including null, reaches the caller as is.
 */
using TELRAVIK.ZENSANIA.Communication.Core;
using System.Collections.Generic;
using TELRAVIK.ZENSANIA.Communication.Configuration.GlobalSettings;
using TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.Geographic;
using TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.Application;
using TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.Dictionary;
using TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.UM;
using TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.GlobalPCCode;
using TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.GlobalPRCode;
using TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.MessageType;
using TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.Size;
using TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.Color;
using TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.AttrSetting;
using TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.MovementReason;
using TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.MovementType;
using TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.StdItemUM;
using TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.Currency;
using TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.DocumentType;
using TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.PaymentTerm;
using TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.Status;

namespace TELRAVIK.ZENSANIA.Communication.Configuration
{
    /// <summary>
    /// Both this facade and the proxy below implement IGlobalSettings, so an operation added to the
    /// contract must be added to both classes or neither compiles.
    /// </summary>
    public class GlobalSettingsServiceFacade : IGlobalSettings
    {
        #region private variables
        /// <summary>
        /// Created once when the facade is constructed and never reassigned, so every call on one
        /// facade instance goes through the same proxy object.
        /// </summary>
        private GlobalSettingsServiceProxy proxy = new GlobalSettingsServiceProxy();
        #endregion
        #region public methods
        public StatusDTO GetAllStatus()
        {
            return proxy.GetAllStatus();
        }
        /// <summary>
        /// The force flag is passed through untouched; the facade gives it no meaning of its own,
        /// and any effect it has is decided past Execute.
        /// </summary>
        public List<DictionaryDTO> GetAllDictionary(bool force)
        {
            return proxy.GetAllDictionary(force);
        }
        public List<UMDTO> GetAllUM(bool force)
        {
            return proxy.GetAllUM(force);
        }
        /// <summary>
        /// GetAllStatus and GetGeographic are the only operations without a force argument, and the
        /// only ones that return a single object rather than a list.
        /// </summary>
        public GeographicDTO GetGeographic()
        {
            return proxy.GetGeographic();
        }

        public List<ApplicationDTO> GetAllApplication(bool force)
        {
            return proxy.GetAllApplication(force);
        }

        public List<GlobalPCCodeDTO> GetAllGlobalPCCode(bool force)
        {
            return proxy.GetAllGlobalPCCode(force);
        }
        public List<GlobalPRCodeDTO> GetAllGlobalPRCode(bool force)
        {
            return proxy.GetAllGlobalPRCode(force);
        }
        public List<MessageTypeDTO> GetAllMessageType(bool force)
        {
            return proxy.GetAllMessageType(force);
        }
        public List<SizeDTO> GetAllSize(bool force)
        {
            return proxy.GetAllSize(force);
        }
        public List<ColorDTO> GetAllColor(bool force)
        {
            return proxy.GetAllColor(force);
        }
        public List<AttrSettingDTO> GetAllAttrSetting(bool force)
        {
            return proxy.GetAllAttrSetting(force);
        }
        public List<MovementReasonDTO> GetAllMovementReason(bool force)
        {
            return proxy.GetAllMovementReason(force);
        }
        public List<MovementTypeDTO> GetAllMovementType(bool force)
        {
            return proxy.GetAllMovementType(force);
        }
        public List<StdItemUMDTO> GetAllStdItemUM(bool force)
        {
            return proxy.GetAllStdItemUM(force);
        }
        /// <summary>
        /// GetCurrencyDTO, GetDocumentType and GetPaymentTerm keep the contract's names, which
        /// break the GetAll pattern; renaming them here alone would stop the class satisfying
        /// IGlobalSettings.
        /// </summary>
        public List<CurrencyDTO> GetCurrencyDTO(bool force)
        {
            return proxy.GetCurrencyDTO(force);
        }
        public List<DocumentTypeDTO> GetDocumentType(bool force)
        {
            return proxy.GetDocumentType(force);
        }
        public List<PaymentTermDTO> GetPaymentTerm(bool force)
        {
            return proxy.GetPaymentTerm(force);
        }
        #endregion
    }

    // Used by the Service Facade
    [EndPointAddress(ServiceAddressKey = "GlobalSettingsServiceAddress")]
    internal class GlobalSettingsServiceProxy : ServiceProxyBase<IGlobalSettings, GlobalSettingsServiceProxy>, IGlobalSettings
    {
        #region public methods
        #region Global Settings
        /// <summary>
        /// Each proxy method passes a lambda to Execute. The lambda receives an IGlobalSettings
        /// instance supplied by Execute and makes exactly one contract call on it, and Execute's
        /// return value becomes this method's result.
        /// </summary>
        public StatusDTO GetAllStatus()
        {
            return Execute(service => service.GetAllStatus());
        }
        public List<DictionaryDTO> GetAllDictionary(bool force)
        {
            // The lambda captures force, so the value given to this method is the one the service
            // call sees whenever Execute invokes the lambda.
            return Execute(service => service.GetAllDictionary(force));
        }
        public List<UMDTO> GetAllUM(bool force)
        {
            return Execute(service => service.GetAllUM(force));
        }
        /// <summary>
        /// With no argument, this lambda captures nothing and builds the same call every time.
        /// </summary>
        public GeographicDTO GetGeographic()
        {
            return Execute(service => service.GetGeographic());
        }

        public List<ApplicationDTO> GetAllApplication(bool force)
        {
            return Execute(service => service.GetAllApplication(force));
        }

        public List<GlobalPCCodeDTO> GetAllGlobalPCCode(bool force)
        {
            return Execute(service => service.GetAllGlobalPCCode(force));
        }
        public List<GlobalPRCodeDTO> GetAllGlobalPRCode(bool force)
        {
            return Execute(service => service.GetAllGlobalPRCode(force));
        }
        public List<MessageTypeDTO> GetAllMessageType(bool force)
        {
            return Execute(service => service.GetAllMessageType(force));
        }
        public List<SizeDTO> GetAllSize(bool force)
        {
            return Execute(service => service.GetAllSize(force));
        }
        public List<ColorDTO> GetAllColor(bool force)
        {
            return Execute(service => service.GetAllColor(force));
        }
        public List<AttrSettingDTO> GetAllAttrSetting(bool force)
        {
            return Execute(service => service.GetAllAttrSetting(force));
        }
        public List<MovementReasonDTO> GetAllMovementReason(bool force)
        {
            return Execute(service => service.GetAllMovementReason(force));
        }
        public List<MovementTypeDTO> GetAllMovementType(bool force)
        {
            return Execute(service => service.GetAllMovementType(force));
        }
        public List<StdItemUMDTO> GetAllStdItemUM(bool force)
        {
            return Execute(service => service.GetAllStdItemUM(force));
        }
        public List<CurrencyDTO> GetCurrencyDTO(bool force)
        {
            return Execute(service => service.GetCurrencyDTO(force));
        }
        public List<DocumentTypeDTO> GetDocumentType(bool force)
        {
            return Execute(service => service.GetDocumentType(force));
        }
        public List<PaymentTermDTO> GetPaymentTerm(bool force)
        {
            // Like the other proxy methods, this one adds no exception handling, and the facade
            // adds none either, so any exception thrown out of Execute passes through both classes
            // to the facade's caller unchanged.
            return Execute(service => service.GetPaymentTerm(force));
        }
        #endregion
        #endregion
    }
}
