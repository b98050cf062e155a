namespace TELRAVIK.ZENSANIA.Communication.Configuration.GlobalSettings {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class GlobalSettingsClient : System.ServiceModel.ClientBase<IGlobalSettings>, IGlobalSettings {
        
        public GlobalSettingsClient() {
        }
        
        public GlobalSettingsClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public GlobalSettingsClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GlobalSettingsClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GlobalSettingsClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.Status.StatusDTO GetAllStatus() {
            return base.Channel.GetAllStatus();
        }
        
        public System.Collections.Generic.List<TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.Dictionary.DictionaryDTO> GetAllDictionary(bool force) {
            return base.Channel.GetAllDictionary(force);
        }
        
        public System.Collections.Generic.List<TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.UM.UMDTO> GetAllUM(bool force) {
            return base.Channel.GetAllUM(force);
        }
        
        public TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.Geographic.GeographicDTO GetGeographic() {
            return base.Channel.GetGeographic();
        }
        
        public System.Collections.Generic.List<TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.Application.ApplicationDTO> GetAllApplication(bool force) {
            return base.Channel.GetAllApplication(force);
        }
        
        public System.Collections.Generic.List<TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.GlobalPCCode.GlobalPCCodeDTO> GetAllGlobalPCCode(bool force) {
            return base.Channel.GetAllGlobalPCCode(force);
        }
        
        public System.Collections.Generic.List<TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.GlobalPRCode.GlobalPRCodeDTO> GetAllGlobalPRCode(bool force) {
            return base.Channel.GetAllGlobalPRCode(force);
        }
        
        public System.Collections.Generic.List<TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.MessageType.MessageTypeDTO> GetAllMessageType(bool force) {
            return base.Channel.GetAllMessageType(force);
        }
        
        public System.Collections.Generic.List<TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.Size.SizeDTO> GetAllSize(bool force) {
            return base.Channel.GetAllSize(force);
        }
        
        public System.Collections.Generic.List<TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.Color.ColorDTO> GetAllColor(bool force) {
            return base.Channel.GetAllColor(force);
        }
        
        public System.Collections.Generic.List<TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.AttrSetting.AttrSettingDTO> GetAllAttrSetting(bool force) {
            return base.Channel.GetAllAttrSetting(force);
        }
        
        public System.Collections.Generic.List<TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.MovementReason.MovementReasonDTO> GetAllMovementReason(bool force) {
            return base.Channel.GetAllMovementReason(force);
        }
        
        public System.Collections.Generic.List<TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.MovementType.MovementTypeDTO> GetAllMovementType(bool force) {
            return base.Channel.GetAllMovementType(force);
        }
        
        public System.Collections.Generic.List<TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.StdItemUM.StdItemUMDTO> GetAllStdItemUM(bool force) {
            return base.Channel.GetAllStdItemUM(force);
        }
        
        public System.Collections.Generic.List<TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.Currency.CurrencyDTO> GetCurrencyDTO(bool force) {
            return base.Channel.GetCurrencyDTO(force);
        }
        
        public System.Collections.Generic.List<TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.DocumentType.DocumentTypeDTO> GetDocumentType(bool force) {
            return base.Channel.GetDocumentType(force);
        }
        
        public System.Collections.Generic.List<TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.PaymentTerm.PaymentTermDTO> GetPaymentTerm(bool force) {
            return base.Channel.GetPaymentTerm(force);
        }
    }
}
