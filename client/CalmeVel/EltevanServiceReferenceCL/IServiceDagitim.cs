/*
 * Declares the WCF contract the client calls for distribution work. It reads and writes settings,
 * lookup lists and limit tables, fetches stock, builds a distribution with createDagitim, and then
 * reads, trims, confirms and merges distributions. Several tables follow one pattern: a get that
 * returns an array, an insert or update of one item, a delete, and an import that takes rows of
 * cells as object[][] and returns a string[]. None of the operations sets IsOneWay, so even void
 * ones wait for the service's reply.
 */
namespace CalmeVel.EltevanServiceReferenceCL {
    /// <summary>
    /// ConfigurationName links this contract to the endpoint in the client configuration whose
    /// contract is IServiceDagitim. Renaming one without the other leaves the client without an
    /// endpoint.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="IServiceDagitim")]
    public interface IServiceDagitim {
        
        /// <summary>
        /// The operations set no Name, so each is matched on the wire by its method name. Renaming
        /// a method here without changing the service breaks that call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        GENERAL_SETTINGS getGeneralSettings(string code);
        
        [System.ServiceModel.OperationContractAttribute()]
        string getProject();
        
        [System.ServiceModel.OperationContractAttribute()]
        ENUM_DETAIL[] getEnumDetail(string code);
        
        [System.ServiceModel.OperationContractAttribute()]
        STRMTR_COM_S[] getStrMtrCom(long companyId);
        
        [System.ServiceModel.OperationContractAttribute()]
        void updateStrMtrCom(STRMTR_COM_S[] list);
        
        /// <summary>
        /// Each inner array of xldata is one row. This import and importProductLife also pass a
        /// userId, and importOrder passes a company ID.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        string[] importStrMtrCom(object[][] xldata, long userId);
        
        [System.ServiceModel.OperationContractAttribute()]
        SAFETYSTOCK_RULES[] getSafetyStockDatas(long season_id);
        
        /// <summary>
        /// This is the only update here that returns a bool, so the caller gets a result value and
        /// not only a fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        bool updateSafetyStockDatas(SAFETYSTOCK_RULES[] list);
        
        [System.ServiceModel.OperationContractAttribute()]
        PRODUCT_DETAIL_S[] getProductsWithId(long[] ids);
        
        /// <summary>
        /// Looks up products by code instead of ID and returns the same PRODUCT_DETAIL_S rows. Its
        /// wire name starts with a capital G, unlike its neighbours.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        PRODUCT_DETAIL_S[] GetProductsWithCode(string[] names);
        
        [System.ServiceModel.OperationContractAttribute()]
        PRODUCT_DAY_S[] CalculateSafetyStock(long season_id, System.DateTime bas, System.DateTime bit);
        
        [System.ServiceModel.OperationContractAttribute()]
        GENERIC_SURROGATE[] getOptions();
        
        [System.ServiceModel.OperationContractAttribute()]
        void updateOption(GENERIC_SURROGATE item);
        
        /// <summary>
        /// Takes no argument, unlike item-level deletes such as deleteParcelLimit.
        /// </summary>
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
        
        /// <summary>
        /// The item deletes for parcel limits, source minimums, min-max limits and main sizes
        /// return an int, while deleteSendingLimitDetail returns nothing.
        /// </summary>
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
        
        /// <summary>
        /// Rows come back as MATERIAL_SIZE_PLN_S but are saved one at a time as MATERIAL_SIZE_QTY_S
        /// through updateDgtMinMax, so an edited row must be copied into that type before saving.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        MATERIAL_SIZE_PLN_S[] getMaterialSizePln(long season, long company);
        
        [System.ServiceModel.OperationContractAttribute()]
        void updateDgtMinMax(MATERIAL_SIZE_QTY_S item);
        
        [System.ServiceModel.OperationContractAttribute()]
        string[] importMaterialSizeQty(object[][] xldata);
        
        [System.ServiceModel.OperationContractAttribute()]
        MAIN_SIZE_S[] getMainSizeList();
        
        /// <summary>
        /// Returns GENERIC_SURROGATE rows, whereas getMainSizeList returns typed MAIN_SIZE_S rows.
        /// </summary>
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
        ORDER_SUMM_S[] getOrderList(long companyid);
        /// <summary>
        /// Deletes by season ID rather than by row, unlike updateOrder, which takes one
        /// ORDER_SUMM_S.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        void deleteOrderSumm(long seasonId);
        [System.ServiceModel.OperationContractAttribute()]
        void updateOrder(ORDER_SUMM_S item);
        
        [System.ServiceModel.OperationContractAttribute()]
        string[] importOrder(object[][] xldata, long companyid);
        /// <summary>
        /// tip is a plain int with no enum of its own, so any value can be sent; together with
        /// dstId it selects the GENERIC_SURROGATE rows returned.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        GENERIC_SURROGATE[] getDstExcel(int tip, long dstId);
        /// <summary>
        /// Reads sending limits by master ID; getSendingLimit below reads them by company, season
        /// and main group instead.
        /// </summary>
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
        
        [System.ServiceModel.OperationContractAttribute()]
        ENVANTER_GUNCEL[] getEnvanterGuncelFiltre(TableLinkFiltre[] tlf);
        
        [System.ServiceModel.OperationContractAttribute()]
        ENVANTER_GUNCEL[] getEnvanterGuncelFiltreTrTo(TableLinkFiltre[] tlf);
        
        /// <summary>
        /// Besides the rows, it returns a season ID through the out parameter sezon. WCF sends that
        /// value in the reply, so sezon is set only when the call completes without a fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        ENVANTER_GUNCEL[] getKaynakEnvanterPo(out long sezon, TableLinkFiltre[] tlf, DagitimTipi dt, int po, bool asp);
        
        [System.ServiceModel.OperationContractAttribute()]
        ENVANTER_GUNCEL[] getSiparisToplama(TableLinkFiltre[] tlf);
        
        [System.ServiceModel.OperationContractAttribute()]
        RENVAREN_DGT_SUBE_S[] getDgtSubeList(TableLinkFiltre[] tlf);
        
        [System.ServiceModel.OperationContractAttribute()]
        void updatePlanDueDate();
        
        /// <summary>
        /// Builds a distribution from a DagitimEmri. The int it returns is the caller's only result
        /// from the call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        int createDagitim(DagitimEmri de);
        
        [System.ServiceModel.OperationContractAttribute()]
        DST_MASTER getDstMaster(long id);
        
        [System.ServiceModel.OperationContractAttribute()]
        DST_DETAIL_S[] getDstDetailList(long masterId);
        
        /// <summary>
        /// Takes the IDs of DST_DETAIL_S lines, so selected lines must be reduced to their ID
        /// before the call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        int deleteDstDetail(long[] ids);
        
        /// <summary>
        /// Sends a plain bool for distribution id. DST_MASTER.ERP_ONAY, read back through
        /// getDstMaster, is a nullable bool and may also be null.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        void erpEntegrasyonOnay(long id, bool onay);
        
        [System.ServiceModel.OperationContractAttribute()]
        RENVAREN_DGT_ERP_ENTEGRASYON_VIEW[] getErpEntegrasyonVeri(long id);
        
        [System.ServiceModel.OperationContractAttribute()]
        GENERIC_SURROGATE[] getWmsList();
        
        /// <summary>
        /// updateWmsWH works on a single warehouse ID, while updateWms takes no argument.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        void updateWmsWH(long whId);
        
        [System.ServiceModel.OperationContractAttribute()]
        void updateWms();
        
        [System.ServiceModel.OperationContractAttribute()]
        string[] importDst(object[][] xldata);
        
        /// <summary>
        /// The table is chosen by the tableName string, so the slots filled in the returned rows
        /// depend on that name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        GENERIC_SURROGATE[] getTanimList(string tableName);
        
        [System.ServiceModel.OperationContractAttribute()]
        INITIAL_DST_PLN_S[] getInitialDstPln(long season, long company, long mid);
        
        [System.ServiceModel.OperationContractAttribute()]
        INITIAL_DST_PLN_S[] getProductLife(long season, long company);
        
        [System.ServiceModel.OperationContractAttribute()]
        void updateInitialDstPln(INITIAL_DST_PLN_S item);
        
        [System.ServiceModel.OperationContractAttribute()]
        void updateSevkTarih(System.DateTime sevk, string opt);
        
        /// <summary>
        /// company comes before season here, whereas getInitialDstPln and getSendingLimit take
        /// season first. Both are longs, so swapping them still compiles.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        void update_IniPlnQty(long company, long season, long mid, long cid);
        
        [System.ServiceModel.OperationContractAttribute()]
        SENDING_LIMIT_S[] getSendingLimit(long company, long season, long mid);
        
        [System.ServiceModel.OperationContractAttribute()]
        string[] importProductLife(object[][] xldata, long userId);
        
        [System.ServiceModel.OperationContractAttribute()]
        STORE_CPC_PLAN_S[] getInitialCpcPlan(long cid);
        
        /// <summary>
        /// Same rows as getInitialCpcPlan, with stid added as a second key.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        STORE_CPC_PLAN_S[] getInitialStoreCpcPlan(long cid, long stid);
        
        [System.ServiceModel.OperationContractAttribute()]
        void updateStoreCpcPlan(STORE_CPC_PLAN_S item);
        
        [System.ServiceModel.OperationContractAttribute()]
        string[] importStoreCpcPlan(object[][] xldata);
        
        /// <summary>
        /// A second import for store capacity plans, separate from importStoreCpcPlan; both return
        /// a string[].
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        string[] importGrStoreCpcPlan(object[][] xldata);
        
        /// <summary>
        /// Takes one store ID and returns nothing; its wire name starts with a capital S.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        void StoreCpcGroup(long stid);
        
        /// <summary>
        /// The rows come wrapped in a DagitimVeri, so callers read them from its DETAY member.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        DagitimVeri getGunlukDagitimRaporu(System.DateTime date);
        
        [System.ServiceModel.OperationContractAttribute()]
        DST_MASTER[] getDstMasterList();
        
        /// <summary>
        /// Takes an array of IDs and returns nothing, so its outcome shows only through a fault or
        /// a later read such as getDstMasterList.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        void dagitimlariBirlestir(long[] ids);
    }
}
