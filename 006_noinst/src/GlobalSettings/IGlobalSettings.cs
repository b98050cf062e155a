namespace TELRAVIK.ZENSANIA.Communication.Configuration.GlobalSettings {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="GlobalSettings.IGlobalSettings")]
    public interface IGlobalSettings {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGlobalSettings/GetAllStatus", ReplyAction="http://tempuri.org/IGlobalSettings/GetAllStatusResponse")]
        TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.Status.StatusDTO GetAllStatus();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGlobalSettings/GetAllDictionary", ReplyAction="http://tempuri.org/IGlobalSettings/GetAllDictionaryResponse")]
        System.Collections.Generic.List<TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.Dictionary.DictionaryDTO> GetAllDictionary(bool force);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGlobalSettings/GetAllUM", ReplyAction="http://tempuri.org/IGlobalSettings/GetAllUMResponse")]
        System.Collections.Generic.List<TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.UM.UMDTO> GetAllUM(bool force);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGlobalSettings/GetGeographic", ReplyAction="http://tempuri.org/IGlobalSettings/GetGeographicResponse")]
        TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.Geographic.GeographicDTO GetGeographic();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGlobalSettings/GetAllApplication", ReplyAction="http://tempuri.org/IGlobalSettings/GetAllApplicationResponse")]
        System.Collections.Generic.List<TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.Application.ApplicationDTO> GetAllApplication(bool force);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGlobalSettings/GetAllGlobalPCCode", ReplyAction="http://tempuri.org/IGlobalSettings/GetAllGlobalPCCodeResponse")]
        System.Collections.Generic.List<TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.GlobalPCCode.GlobalPCCodeDTO> GetAllGlobalPCCode(bool force);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGlobalSettings/GetAllGlobalPRCode", ReplyAction="http://tempuri.org/IGlobalSettings/GetAllGlobalPRCodeResponse")]
        System.Collections.Generic.List<TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.GlobalPRCode.GlobalPRCodeDTO> GetAllGlobalPRCode(bool force);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGlobalSettings/GetAllMessageType", ReplyAction="http://tempuri.org/IGlobalSettings/GetAllMessageTypeResponse")]
        System.Collections.Generic.List<TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.MessageType.MessageTypeDTO> GetAllMessageType(bool force);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGlobalSettings/GetAllSize", ReplyAction="http://tempuri.org/IGlobalSettings/GetAllSizeResponse")]
        System.Collections.Generic.List<TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.Size.SizeDTO> GetAllSize(bool force);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGlobalSettings/GetAllColor", ReplyAction="http://tempuri.org/IGlobalSettings/GetAllColorResponse")]
        System.Collections.Generic.List<TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.Color.ColorDTO> GetAllColor(bool force);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGlobalSettings/GetAllAttrSetting", ReplyAction="http://tempuri.org/IGlobalSettings/GetAllAttrSettingResponse")]
        System.Collections.Generic.List<TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.AttrSetting.AttrSettingDTO> GetAllAttrSetting(bool force);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGlobalSettings/GetAllMovementReason", ReplyAction="http://tempuri.org/IGlobalSettings/GetAllMovementReasonResponse")]
        System.Collections.Generic.List<TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.MovementReason.MovementReasonDTO> GetAllMovementReason(bool force);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGlobalSettings/GetAllMovementType", ReplyAction="http://tempuri.org/IGlobalSettings/GetAllMovementTypeResponse")]
        System.Collections.Generic.List<TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.MovementType.MovementTypeDTO> GetAllMovementType(bool force);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGlobalSettings/GetAllStdItemUM", ReplyAction="http://tempuri.org/IGlobalSettings/GetAllStdItemUMResponse")]
        System.Collections.Generic.List<TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.StdItemUM.StdItemUMDTO> GetAllStdItemUM(bool force);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGlobalSettings/GetCurrencyDTO", ReplyAction="http://tempuri.org/IGlobalSettings/GetCurrencyDTOResponse")]
        System.Collections.Generic.List<TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.Currency.CurrencyDTO> GetCurrencyDTO(bool force);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGlobalSettings/GetDocumentType", ReplyAction="http://tempuri.org/IGlobalSettings/GetDocumentTypeResponse")]
        System.Collections.Generic.List<TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.DocumentType.DocumentTypeDTO> GetDocumentType(bool force);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGlobalSettings/GetPaymentTerm", ReplyAction="http://tempuri.org/IGlobalSettings/GetPaymentTermResponse")]
        System.Collections.Generic.List<TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.PaymentTerm.PaymentTermDTO> GetPaymentTerm(bool force);
    }
}
