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
        
        public STRMTR_COM_S[] getStrMtrCom(long companyId) => base.Channel.getStrMtrCom(companyId);
        
        public void updateStrMtrCom(STRMTR_COM_S[] list) => base.Channel.updateStrMtrCom(list);
        
        public string[] importStrMtrCom(object[][] xldata, long userId) => base.Channel.importStrMtrCom(xldata, userId);
        
        public SAFETYSTOCK_RULES[] getSafetyStockDatas(long season_id) => base.Channel.getSafetyStockDatas(season_id);
        
        public bool updateSafetyStockDatas(SAFETYSTOCK_RULES[] list) => base.Channel.updateSafetyStockDatas(list);
        
        public PRODUCT_DETAIL_S[] getProductsWithId(long[] ids) => base.Channel.getProductsWithId(ids);
        
        public PRODUCT_DETAIL_S[] GetProductsWithCode(string[] names) => base.Channel.GetProductsWithCode(names);
        
        public PRODUCT_DAY_S[] CalculateSafetyStock(long season_id, System.DateTime bas, System.DateTime bit) => base.Channel.CalculateSafetyStock(season_id, bas, bit);
    }
}
