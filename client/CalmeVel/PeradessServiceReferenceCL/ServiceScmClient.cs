using CalmeVel.EltevanServiceReferenceCL;

namespace CalmeVel.PeradessServiceReferenceCL {
    public class ServiceScmClient : System.ServiceModel.ClientBase<IServiceScm>, IServiceScm {
        
        public ServiceScmClient() {
        }
        
        public ServiceScmClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ServiceScmClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public MATERIAL_COLOR_S[] getRenkList() => base.Channel.getRenkList();
        
        public MATERIAL_SIZE[] getSizeList() => base.Channel.getSizeList();
    }
}
