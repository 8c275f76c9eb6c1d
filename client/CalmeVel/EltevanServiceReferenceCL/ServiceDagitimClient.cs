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
        
        public GENERIC_SURROGATE[] getOptions() => base.Channel.getOptions();
        
        public void updateOption(GENERIC_SURROGATE item) => base.Channel.updateOption(item);
        
        public void deleteOptions() => base.Channel.deleteOptions();
        
        public string[] importOption(object[][] xldata) => base.Channel.importOption(xldata);
        
        public INITIAL_DST_PLN_S[] getInitialDstPln(long season, long company, long mid) => base.Channel.getInitialDstPln(season, company, mid);
        
        public INITIAL_DST_PLN_S[] getProductLife(long season, long company) => base.Channel.getProductLife(season, company);
        
        public void updateInitialDstPln(INITIAL_DST_PLN_S item) => base.Channel.updateInitialDstPln(item);
        
        public void updateSevkTarih(System.DateTime sevk, string opt) => base.Channel.updateSevkTarih(sevk, opt);
        
        public void update_IniPlnQty(long company, long season, long mid, long cid) => base.Channel.update_IniPlnQty(company, season, mid, cid);
        
        public SENDING_LIMIT_S[] getSendingLimit(long company, long season, long mid) => base.Channel.getSendingLimit(company, season, mid);
        
        public string[] importProductLife(object[][] xldata, long userId) => base.Channel.importProductLife(xldata, userId);
        
        public STORE_CPC_PLAN_S[] getInitialCpcPlan(long cid) => base.Channel.getInitialCpcPlan(cid);
        
        public STORE_CPC_PLAN_S[] getInitialStoreCpcPlan(long cid, long stid) => base.Channel.getInitialStoreCpcPlan(cid, stid);
        
        public void updateStoreCpcPlan(STORE_CPC_PLAN_S item) => base.Channel.updateStoreCpcPlan(item);
        
        public string[] importStoreCpcPlan(object[][] xldata) => base.Channel.importStoreCpcPlan(xldata);
        
        public string[] importGrStoreCpcPlan(object[][] xldata) => base.Channel.importGrStoreCpcPlan(xldata);
        
        public void StoreCpcGroup(long stid) => base.Channel.StoreCpcGroup(stid);
    }
}
