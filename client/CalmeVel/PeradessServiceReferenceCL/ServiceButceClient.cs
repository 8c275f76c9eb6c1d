/*
 * Forwards each IServiceButce call through the channel that ClientBase opens on first use. Each
 * call is therefore a blocking remote request, and its faults reach the caller.
 */
namespace CalmeVel.PeradessServiceReferenceCL {
    public class ServiceButceClient : System.ServiceModel.ClientBase<IServiceButce>, IServiceButce {
        
        public ServiceButceClient() {
        }
        
        /// <summary>
        /// ClientBuilder makes clients through this string constructor, with the endpoint name
        /// BasicHttpBinding_IServiceButce.
        /// </summary>
        public ServiceButceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ServiceButceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public GenelAyarlarSurrogate[] getGenelAyarlar() => base.Channel.getGenelAyarlar();
        
        public CalmeVel.EltevanServiceReferenceCL.Butce getButce(int butceId, int revizyonId, bool secim, int secimId) => base.Channel.getButce(butceId, revizyonId, secim, secimId);
    }
}
