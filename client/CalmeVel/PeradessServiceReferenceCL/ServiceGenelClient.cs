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
        
        public RENVAREN_SUBE_S[] getStoreListC(long company) => base.Channel.getStoreListC(company);
        
        public MAINGROUP_S[] getMaingroupListbySeason(long season) => base.Channel.getMaingroupListbySeason(season);
        
        public CALENDAR_S[] getCalendar(System.DateTime date) => base.Channel.getCalendar(date);
        
        public long getCid(string year, string month) => base.Channel.getCid(year, month);
    }
}
