/*
 * Forwards getYtkMenuList and getYtkCompanyList to the IYetki channel as plain blocking calls.
 * ClientBuilder creates it through the string constructor, with BasicHttpBinding_IYetki.
 */
namespace CalmeVel.PeradessServiceReferenceCL {
    public class YetkiClient : System.ServiceModel.ClientBase<IYetki>, IYetki {
        
        /// <summary>
        /// Parameterless, so it needs exactly one configuration endpoint for IYetki.
        /// </summary>
        public YetkiClient() {
        }
        
        public YetkiClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public YetkiClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public RENVAREN_YTK_CROSS_MENU_S[] getYtkMenuList() => base.Channel.getYtkMenuList();
        
        public RENVAREN_YTK_CROSS_COMPANY_S[] getYtkCompanyList() => base.Channel.getYtkCompanyList();
    }
}
