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
        PARCEL_LIMIT_S[] getParcelLimitList();
        
        [System.ServiceModel.OperationContractAttribute()]
        void insertParcelLimit(PARCEL_LIMIT_S item);
        
        [System.ServiceModel.OperationContractAttribute()]
        void updateParcelLimit(PARCEL_LIMIT_S item);
        
        [System.ServiceModel.OperationContractAttribute()]
        int deleteParcelLimit(PARCEL_LIMIT_S item);
        
        [System.ServiceModel.OperationContractAttribute()]
        string[] importParcelLimit(object[][] xldata);
        
        [System.ServiceModel.OperationContractAttribute()]
        SOURCE_MIN_S[] getSourceMinList();
        
        [System.ServiceModel.OperationContractAttribute()]
        void insertSourceMin(SOURCE_MIN_S item);
        
        [System.ServiceModel.OperationContractAttribute()]
        void updateSourceMin(SOURCE_MIN_S item);
        
        [System.ServiceModel.OperationContractAttribute()]
        int deleteSourceMin(SOURCE_MIN_S msdet);
        
        [System.ServiceModel.OperationContractAttribute()]
        string[] importSourceMin(object[][] xldata);
        
        [System.ServiceModel.OperationContractAttribute()]
        MINMAX_LIMIT_S[] getMinMaxLimitList();
        
        [System.ServiceModel.OperationContractAttribute()]
        void insertMinMaxLimit(MINMAX_LIMIT_S item);
        
        [System.ServiceModel.OperationContractAttribute()]
        void updateMinMaxLimit(MINMAX_LIMIT_S item);
        
        [System.ServiceModel.OperationContractAttribute()]
        int deleteMinMaxLimit(MINMAX_LIMIT_S item);
        
        [System.ServiceModel.OperationContractAttribute()]
        string[] importMinMaxLimit(object[][] xldata);
        
        [System.ServiceModel.OperationContractAttribute()]
        MATERIAL_SIZE_PLN_S[] getMaterialSizePln(long season, long company);
        
        [System.ServiceModel.OperationContractAttribute()]
        void updateDgtMinMax(MATERIAL_SIZE_QTY_S item);
        
        [System.ServiceModel.OperationContractAttribute()]
        string[] importMaterialSizeQty(object[][] xldata);
        
        [System.ServiceModel.OperationContractAttribute()]
        MAIN_SIZE_S[] getMainSizeList();
        
        [System.ServiceModel.OperationContractAttribute()]
        GENERIC_SURROGATE[] getBgmSizeList();
        
        [System.ServiceModel.OperationContractAttribute()]
        void insertMainSize(MAIN_SIZE_S item);
        
        [System.ServiceModel.OperationContractAttribute()]
        void updateMainSize(MAIN_SIZE_S item);
        
        [System.ServiceModel.OperationContractAttribute()]
        int deleteMainSize(MAIN_SIZE_S msdet);
        
        [System.ServiceModel.OperationContractAttribute()]
        string[] importMainSize(object[][] xldata);
        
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
