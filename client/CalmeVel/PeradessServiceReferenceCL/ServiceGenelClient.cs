using CalmeVel.EltevanServiceReferenceCL;

namespace CalmeVel.PeradessServiceReferenceCL {
    public class ServiceGenelClient : System.ServiceModel.ClientBase<IServiceGenel>, IServiceGenel {
        
        public ServiceGenelClient() {
        }
        
        public ServiceGenelClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ServiceGenelClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public USER getUser(string name) => base.Channel.getUser(name);
        
        public RENVAREN_SUBE_S[] getStoreList() => base.Channel.getStoreList();
        
        public COMPANY_S[] getCompanyList() => base.Channel.getCompanyList();
        
        public SEASON_S[] getSeasonList() => base.Channel.getSeasonList();
    }
}
