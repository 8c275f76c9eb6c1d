/*
 * Gives the program a WCF client for IServiceGenel: each method hands its arguments to the channel
 * and returns the service's reply unchanged. ClientBuilder picks the first class in the assembly
 * that derives from ClientBase<IServiceGenel>, so a second such class would make that choice
 * uncertain. Once the channel faults, further calls on the same instance fail.
 */
using CalmeVel.EltevanServiceReferenceCL;

namespace CalmeVel.PeradessServiceReferenceCL {
    public class ServiceGenelClient : System.ServiceModel.ClientBase<IServiceGenel>, IServiceGenel {
        
        /// <summary>
        /// With no argument, ClientBase uses the configuration endpoint for contract IServiceGenel,
        /// and there must be exactly one.
        /// </summary>
        public ServiceGenelClient() {
        }
        
        /// <summary>
        /// ClientBuilder finds this class by reflection and calls this constructor with
        /// BasicHttpBinding_IServiceGenel, so it must stay public and take one string.
        /// </summary>
        public ServiceGenelClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <summary>
        /// Takes the binding and address from code, bypassing the configuration file.
        /// </summary>
        public ServiceGenelClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <summary>
        /// Each member only forwards to the channel and caches nothing, so every call goes to the
        /// service.
        /// </summary>
        public USER getUser(string name) => base.Channel.getUser(name);
        
        public RENVAREN_SUBE_S[] getStoreList() => base.Channel.getStoreList();
        
        public COMPANY_S[] getCompanyList() => base.Channel.getCompanyList();
        
        public SEASON_S[] getSeasonList() => base.Channel.getSeasonList();
        
        public SEASON_S[] getSeasonAllList() => base.Channel.getSeasonAllList();
        
        public ENUM_MASTER_S[] getEnumMaster() => base.Channel.getEnumMaster();
        
        public ENUM_DETAIL[] getEnumDetailwithMid(long mid) => base.Channel.getEnumDetailwithMid(mid);
        
        public MATERIAL_ASORTI_MASTER_S[] GetAsortiMaster(long companyId) => base.Channel.GetAsortiMaster(companyId);
        
        public MATERIAL_ASORTI_DETAIL_S[] GetAsortiDetail(long masterId) => base.Channel.GetAsortiDetail(masterId);
        
        /// <summary>
        /// Insert, update and delete send the whole item; their faults surface here as exceptions,
        /// not as a return value.
        /// </summary>
        public void insertAsortiMaster(MATERIAL_ASORTI_MASTER_S item) => base.Channel.insertAsortiMaster(item);
        
        public void updateAsortiMaster(MATERIAL_ASORTI_MASTER_S item) => base.Channel.updateAsortiMaster(item);
        
        public void deleteAsortiMaster(MATERIAL_ASORTI_MASTER_S item) => base.Channel.deleteAsortiMaster(item);
        
        public string[] importAsorti(object[][] xldata) => base.Channel.importAsorti(xldata);
        
        public void updateStore(RENVAREN_SUBE_S item) => base.Channel.updateStore(item);
        
        public void deleteStore(RENVAREN_SUBE_S item) => base.Channel.deleteStore(item);
        
        public void insertStore(RENVAREN_SUBE_S item) => base.Channel.insertStore(item);
        
        public COMPANY_S[] getBrandList() => base.Channel.getBrandList();
        public CalmeVel.EltevanServiceReferenceCL.MAINGROUP_S[] getMaingroupList() => base.Channel.getMaingroupList();
        public CalmeVel.EltevanServiceReferenceCL.CALENDAR_S[] getMonthYear() => base.Channel.getMonthYear();
        public RENVAREN_GNL_T_WH_SAP[] getWhSapList() => base.Channel.getWhSapList();
        
        public RENVAREN_SUBE_S[] getStoreListC(long company) => base.Channel.getStoreListC(company);
        
        public MAINGROUP_S[] getMaingroupListbySeason(long season) => base.Channel.getMaingroupListbySeason(season);
        
        public CALENDAR_S[] getCalendar(System.DateTime date) => base.Channel.getCalendar(date);
        
        public long getCid(string year, string month) => base.Channel.getCid(year, month);
    }
}
