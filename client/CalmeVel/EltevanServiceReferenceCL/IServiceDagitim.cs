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
        ENVANTER_GUNCEL[] getEnvanterGuncelFiltre(TableLinkFiltre[] tlf);
        
        [System.ServiceModel.OperationContractAttribute()]
        ENVANTER_GUNCEL[] getEnvanterGuncelFiltreTrTo(TableLinkFiltre[] tlf);
        
        [System.ServiceModel.OperationContractAttribute()]
        ENVANTER_GUNCEL[] getKaynakEnvanterPo(out long sezon, TableLinkFiltre[] tlf, DagitimTipi dt, int po, bool asp);
        
        [System.ServiceModel.OperationContractAttribute()]
        ENVANTER_GUNCEL[] getSiparisToplama(TableLinkFiltre[] tlf);
        
        [System.ServiceModel.OperationContractAttribute()]
        RENVAREN_DGT_SUBE_S[] getDgtSubeList(TableLinkFiltre[] tlf);
        
        [System.ServiceModel.OperationContractAttribute()]
        void updatePlanDueDate();
        
        [System.ServiceModel.OperationContractAttribute()]
        int createDagitim(DagitimEmri de);
        
        [System.ServiceModel.OperationContractAttribute()]
        DST_MASTER getDstMaster(long id);
        
        [System.ServiceModel.OperationContractAttribute()]
        DST_DETAIL_S[] getDstDetailList(long masterId);
        
        [System.ServiceModel.OperationContractAttribute()]
        int deleteDstDetail(long[] ids);
        
        [System.ServiceModel.OperationContractAttribute()]
        void erpEntegrasyonOnay(long id, bool onay);
        
        [System.ServiceModel.OperationContractAttribute()]
        RENVAREN_DGT_ERP_ENTEGRASYON_VIEW[] getErpEntegrasyonVeri(long id);
        
        [System.ServiceModel.OperationContractAttribute()]
        GENERIC_SURROGATE[] getWmsList();
        
        [System.ServiceModel.OperationContractAttribute()]
        void updateWmsWH(long whId);
        
        [System.ServiceModel.OperationContractAttribute()]
        void updateWms();
        
        [System.ServiceModel.OperationContractAttribute()]
        string[] importDst(object[][] xldata);
        
        [System.ServiceModel.OperationContractAttribute()]
        string[] importOrder(object[][] xldata, long companyid);
        
        [System.ServiceModel.OperationContractAttribute()]
        GENERIC_SURROGATE[] getTanimList(string tableName);
    }
}
