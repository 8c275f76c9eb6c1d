namespace CalmeVel.EltevanServiceReferenceCL {
    public partial class ServiceDagitimClient {
        
        public ServiceDagitimClient() {
        }
        
        public ServiceDagitimClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ServiceDagitimClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public GENERAL_SETTINGS getGeneralSettings(string code) => base.Channel.getGeneralSettings(code);
        
        public string getProject() => base.Channel.getProject();
        
        public ENUM_DETAIL[] getEnumDetail(string code) => base.Channel.getEnumDetail(code);
    }
}
