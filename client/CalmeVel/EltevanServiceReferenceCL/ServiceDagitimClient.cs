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
        public ORDER_SUMM_S[] getOrderList(long companyid) => base.Channel.getOrderList(companyid);
        public void deleteOrderSumm(long seasonId) => base.Channel.deleteOrderSumm(seasonId);
        public void updateOrder(ORDER_SUMM_S item) => base.Channel.updateOrder(item);
        public string[] importOrder(object[][] xldata, long companyid) => base.Channel.importOrder(xldata, companyid);
        public GENERIC_SURROGATE[] getDstExcel(int tip, long dstId) => base.Channel.getDstExcel(tip, dstId);
        public SENDING_LIMIT_S[] getSendingLimitDetail(long masterId) => base.Channel.getSendingLimitDetail(masterId);
        public void insertSendingLimitDetail(SENDING_LIMIT_S item) => base.Channel.insertSendingLimitDetail(item);
        public void updateSendingLimitDetail(SENDING_LIMIT_S item) => base.Channel.updateSendingLimitDetail(item);
        public void deleteSendingLimitDetail(SENDING_LIMIT_S item) => base.Channel.deleteSendingLimitDetail(item);
        public STR_PHYSICAL_CPC_S[] getStrPhysicalCpc() => base.Channel.getStrPhysicalCpc();
        public void updateStrPhysicalCpc(STR_PHYSICAL_CPC_S item) => base.Channel.updateStrPhysicalCpc(item);
        public string[] importStrCapacity(object[][] xldata) => base.Channel.importStrCapacity(xldata);
        public SALES_FACTOR_S[] getSalesFactor() => base.Channel.getSalesFactor();
        public void updateSalesFactor(SALES_FACTOR_S item) => base.Channel.updateSalesFactor(item);
        public string[] importSalesFactor(object[][] xldata) => base.Channel.importSalesFactor(xldata);
    }
}
