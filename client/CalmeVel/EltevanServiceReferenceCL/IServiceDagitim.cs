namespace CalmeVel.EltevanServiceReferenceCL {
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="IServiceDagitim")]
    public interface IServiceDagitim {
        
        [System.ServiceModel.OperationContractAttribute()]
        GENERAL_SETTINGS getGeneralSettings(string code);
        
        [System.ServiceModel.OperationContractAttribute()]
        string getProject();
        
        [System.ServiceModel.OperationContractAttribute()]
        ENUM_DETAIL[] getEnumDetail(string code);
        [System.ServiceModel.OperationContractAttribute()]
        ORDER_SUMM_S[] getOrderList(long companyid);
        [System.ServiceModel.OperationContractAttribute()]
        void deleteOrderSumm(long seasonId);
        [System.ServiceModel.OperationContractAttribute()]
        void updateOrder(ORDER_SUMM_S item);
        [System.ServiceModel.OperationContractAttribute()]
        string[] importOrder(object[][] xldata, long companyid);
        [System.ServiceModel.OperationContractAttribute()]
        GENERIC_SURROGATE[] getDstExcel(int tip, long dstId);
        [System.ServiceModel.OperationContractAttribute()]
        SENDING_LIMIT_S[] getSendingLimitDetail(long masterId);
        [System.ServiceModel.OperationContractAttribute()]
        void insertSendingLimitDetail(SENDING_LIMIT_S item);
        [System.ServiceModel.OperationContractAttribute()]
        void updateSendingLimitDetail(SENDING_LIMIT_S item);
        [System.ServiceModel.OperationContractAttribute()]
        void deleteSendingLimitDetail(SENDING_LIMIT_S item);
        [System.ServiceModel.OperationContractAttribute()]
        STR_PHYSICAL_CPC_S[] getStrPhysicalCpc();
        [System.ServiceModel.OperationContractAttribute()]
        void updateStrPhysicalCpc(STR_PHYSICAL_CPC_S item);
        [System.ServiceModel.OperationContractAttribute()]
        string[] importStrCapacity(object[][] xldata);
        [System.ServiceModel.OperationContractAttribute()]
        SALES_FACTOR_S[] getSalesFactor();
        [System.ServiceModel.OperationContractAttribute()]
        void updateSalesFactor(SALES_FACTOR_S item);
        [System.ServiceModel.OperationContractAttribute()]
        string[] importSalesFactor(object[][] xldata);
    }
}
