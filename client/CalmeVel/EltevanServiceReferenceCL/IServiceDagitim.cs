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
        GENERIC_SURROGATE[] getOptions();
        
        [System.ServiceModel.OperationContractAttribute()]
        void updateOption(GENERIC_SURROGATE item);
        
        [System.ServiceModel.OperationContractAttribute()]
        void deleteOptions();
        
        [System.ServiceModel.OperationContractAttribute()]
        string[] importOption(object[][] xldata);
        
        [System.ServiceModel.OperationContractAttribute()]
        INITIAL_DST_PLN_S[] getInitialDstPln(long season, long company, long mid);
        
        [System.ServiceModel.OperationContractAttribute()]
        INITIAL_DST_PLN_S[] getProductLife(long season, long company);
        
        [System.ServiceModel.OperationContractAttribute()]
        void updateInitialDstPln(INITIAL_DST_PLN_S item);
        
        [System.ServiceModel.OperationContractAttribute()]
        void updateSevkTarih(System.DateTime sevk, string opt);
        
        [System.ServiceModel.OperationContractAttribute()]
        void update_IniPlnQty(long company, long season, long mid, long cid);
        
        [System.ServiceModel.OperationContractAttribute()]
        SENDING_LIMIT_S[] getSendingLimit(long company, long season, long mid);
        
        [System.ServiceModel.OperationContractAttribute()]
        string[] importProductLife(object[][] xldata, long userId);
        
        [System.ServiceModel.OperationContractAttribute()]
        STORE_CPC_PLAN_S[] getInitialCpcPlan(long cid);
        
        [System.ServiceModel.OperationContractAttribute()]
        STORE_CPC_PLAN_S[] getInitialStoreCpcPlan(long cid, long stid);
        
        [System.ServiceModel.OperationContractAttribute()]
        void updateStoreCpcPlan(STORE_CPC_PLAN_S item);
        
        [System.ServiceModel.OperationContractAttribute()]
        string[] importStoreCpcPlan(object[][] xldata);
        
        [System.ServiceModel.OperationContractAttribute()]
        string[] importGrStoreCpcPlan(object[][] xldata);
        
        [System.ServiceModel.OperationContractAttribute()]
        void StoreCpcGroup(long stid);
    }
}
