/*
 * Declares the operations that ServiceGenelClient forwards, from lookup lists to inserts, updates
 * and deletes of stores and Asorti masters. No Name or Namespace is set on the contract, so the
 * contract is named after the interface and uses the WCF default namespace. Each operation is
 * named after its method, so a rename on either side breaks the match with the service.
 * ConfigurationName ties the contract to its endpoint in the configuration.
 */
using CalmeVel.EltevanServiceReferenceCL;

namespace CalmeVel.PeradessServiceReferenceCL {
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="IServiceGenel")]
    public interface IServiceGenel {
        
        [System.ServiceModel.OperationContractAttribute()]
        USER getUser(string name);
        
        [System.ServiceModel.OperationContractAttribute()]
        RENVAREN_SUBE_S[] getStoreList();
        
        [System.ServiceModel.OperationContractAttribute()]
        COMPANY_S[] getCompanyList();
        
        [System.ServiceModel.OperationContractAttribute()]
        SEASON_S[] getSeasonList();
        
        [System.ServiceModel.OperationContractAttribute()]
        SEASON_S[] getSeasonAllList();
        
        [System.ServiceModel.OperationContractAttribute()]
        ENUM_MASTER_S[] getEnumMaster();
        
        [System.ServiceModel.OperationContractAttribute()]
        ENUM_DETAIL[] getEnumDetailwithMid(long mid);
        
        [System.ServiceModel.OperationContractAttribute()]
        MATERIAL_ASORTI_MASTER_S[] GetAsortiMaster(long companyId);
        
        [System.ServiceModel.OperationContractAttribute()]
        MATERIAL_ASORTI_DETAIL_S[] GetAsortiDetail(long masterId);
        
        /// <summary>
        /// These void operations are not one-way, so the caller still waits for the reply and sees
        /// any fault the service raises.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        void insertAsortiMaster(MATERIAL_ASORTI_MASTER_S item);
        
        [System.ServiceModel.OperationContractAttribute()]
        void updateAsortiMaster(MATERIAL_ASORTI_MASTER_S item);
        
        [System.ServiceModel.OperationContractAttribute()]
        void deleteAsortiMaster(MATERIAL_ASORTI_MASTER_S item);
        
        /// <summary>
        /// The inner arrays travel as object values, so each cell must be of a type the serializer
        /// knows, such as a string or a number.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        string[] importAsorti(object[][] xldata);
        
        [System.ServiceModel.OperationContractAttribute()]
        void updateStore(RENVAREN_SUBE_S item);
        
        [System.ServiceModel.OperationContractAttribute()]
        void deleteStore(RENVAREN_SUBE_S item);
        
        [System.ServiceModel.OperationContractAttribute()]
        void insertStore(RENVAREN_SUBE_S item);
        
        [System.ServiceModel.OperationContractAttribute()]
        COMPANY_S[] getBrandList();
        [System.ServiceModel.OperationContractAttribute()]
        CalmeVel.EltevanServiceReferenceCL.MAINGROUP_S[] getMaingroupList();
        [System.ServiceModel.OperationContractAttribute()]
        CalmeVel.EltevanServiceReferenceCL.CALENDAR_S[] getMonthYear();
        
        [System.ServiceModel.OperationContractAttribute()]
        RENVAREN_GNL_T_WH_SAP[] getWhSapList();
        
        [System.ServiceModel.OperationContractAttribute()]
        RENVAREN_SUBE_S[] getStoreListC(long company);
        
        [System.ServiceModel.OperationContractAttribute()]
        MAINGROUP_S[] getMaingroupListbySeason(long season);
        
        [System.ServiceModel.OperationContractAttribute()]
        CALENDAR_S[] getCalendar(System.DateTime date);
        
        /// <summary>
        /// Year and month travel as strings, not numbers, so their exact text reaches the service.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        long getCid(string year, string month);
    }
}
