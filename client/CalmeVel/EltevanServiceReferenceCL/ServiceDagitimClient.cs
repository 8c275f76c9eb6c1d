/*
 * Forwards every operation method's arguments unchanged to the same-named call on base.Channel and
 * returns whatever that call returns. It adds no caching, checking or error handling, so service
 * faults and communication errors reach the caller directly. Most entities are reached through a
 * set of get, insert, update, delete and import calls that carry the data contract classes defined
 * beside this class. The only state these methods share is the channel that the base class builds
 * from the endpoint chosen in the constructor.
 */
namespace CalmeVel.EltevanServiceReferenceCL {
    public partial class ServiceDagitimClient {
        
        /// <summary>
        /// Picks no endpoint itself; which endpoint the calls use is left to the base class's
        /// parameterless constructor.
        /// </summary>
        public ServiceDagitimClient() {
        }
        
        /// <summary>
        /// Passes the endpoint configuration name to the base class unchanged; the endpoint
        /// settings are looked up there.
        /// </summary>
        public ServiceDagitimClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <summary>
        /// Takes the binding and address in code instead of from configuration, and passes both to
        /// the base class unchanged.
        /// </summary>
        public ServiceDagitimClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <summary>
        /// A null or unknown code is forwarded to the service, not rejected here.
        /// </summary>
        public GENERAL_SETTINGS getGeneralSettings(string code) => base.Channel.getGeneralSettings(code);
        
        public string getProject() => base.Channel.getProject();
        
        public ENUM_DETAIL[] getEnumDetail(string code) => base.Channel.getEnumDetail(code);
        
        public STRMTR_COM_S[] getStrMtrCom(long companyId) => base.Channel.getStrMtrCom(companyId);
        
        public void updateStrMtrCom(STRMTR_COM_S[] list) => base.Channel.updateStrMtrCom(list);
        
        /// <summary>
        /// Like every import method here, it sends the whole object[][] in one call and returns the
        /// service's string[] unchanged; nothing checks the array's shape, so ragged or empty data
        /// goes to the service as it is.
        /// </summary>
        public string[] importStrMtrCom(object[][] xldata, long userId) => base.Channel.importStrMtrCom(xldata, userId);
        
        /// <summary>
        /// Reads the SAFETYSTOCK_RULES rows for one season id.
        /// </summary>
        public SAFETYSTOCK_RULES[] getSafetyStockDatas(long season_id) => base.Channel.getSafetyStockDatas(season_id);
        
        /// <summary>
        /// Sends the whole array back in one call and returns the service's bool as given.
        /// </summary>
        public bool updateSafetyStockDatas(SAFETYSTOCK_RULES[] list) => base.Channel.updateSafetyStockDatas(list);
        
        /// <summary>
        /// Looks up product details by ids; GetProductsWithCode below does the same by codes, and
        /// both send the whole array in one request.
        /// </summary>
        public PRODUCT_DETAIL_S[] getProductsWithId(long[] ids) => base.Channel.getProductsWithId(ids);
        
        public PRODUCT_DETAIL_S[] GetProductsWithCode(string[] names) => base.Channel.GetProductsWithCode(names);
        
        /// <summary>
        /// Returns the service's PRODUCT_DAY_S rows for season_id and the two DateTime values bas
        /// and bit, all forwarded as given.
        /// </summary>
        public PRODUCT_DAY_S[] CalculateSafetyStock(long season_id, System.DateTime bas, System.DateTime bit) => base.Channel.CalculateSafetyStock(season_id, bas, bit);
        
        public GENERIC_SURROGATE[] getOptions() => base.Channel.getOptions();
        
        public void updateOption(GENERIC_SURROGATE item) => base.Channel.updateOption(item);
        
        /// <summary>
        /// Takes no key, so the rows it affects are decided entirely by the service.
        /// </summary>
        public void deleteOptions() => base.Channel.deleteOptions();
        
        public string[] importOption(object[][] xldata) => base.Channel.importOption(xldata);
        
        public PARCEL_LIMIT_S[] getParcelLimitList() => base.Channel.getParcelLimitList();
        
        public void insertParcelLimit(PARCEL_LIMIT_S item) => base.Channel.insertParcelLimit(item);
        
        public void updateParcelLimit(PARCEL_LIMIT_S item) => base.Channel.updateParcelLimit(item);
        
        /// <summary>
        /// The parcel limit, source minimum, min-max limit and main size delete calls return the
        /// service's int unchanged, while deleteSendingLimitDetail further down returns nothing.
        /// </summary>
        public int deleteParcelLimit(PARCEL_LIMIT_S item) => base.Channel.deleteParcelLimit(item);
        
        public string[] importParcelLimit(object[][] xldata) => base.Channel.importParcelLimit(xldata);
        
        public SOURCE_MIN_S[] getSourceMinList() => base.Channel.getSourceMinList();
        
        public void insertSourceMin(SOURCE_MIN_S item) => base.Channel.insertSourceMin(item);
        
        public void updateSourceMin(SOURCE_MIN_S item) => base.Channel.updateSourceMin(item);
        
        public int deleteSourceMin(SOURCE_MIN_S msdet) => base.Channel.deleteSourceMin(msdet);
        
        public string[] importSourceMin(object[][] xldata) => base.Channel.importSourceMin(xldata);
        
        public MINMAX_LIMIT_S[] getMinMaxLimitList() => base.Channel.getMinMaxLimitList();
        
        public void insertMinMaxLimit(MINMAX_LIMIT_S item) => base.Channel.insertMinMaxLimit(item);
        
        public void updateMinMaxLimit(MINMAX_LIMIT_S item) => base.Channel.updateMinMaxLimit(item);
        
        public int deleteMinMaxLimit(MINMAX_LIMIT_S item) => base.Channel.deleteMinMaxLimit(item);
        
        public string[] importMinMaxLimit(object[][] xldata) => base.Channel.importMinMaxLimit(xldata);
        
        /// <summary>
        /// Reads the full size plan rows for one season and company.
        /// </summary>
        public MATERIAL_SIZE_PLN_S[] getMaterialSizePln(long season, long company) => base.Channel.getMaterialSizePln(season, company);
        
        /// <summary>
        /// Writes back the narrower MATERIAL_SIZE_QTY_S shape, so the display members of
        /// MATERIAL_SIZE_PLN_S are never sent.
        /// </summary>
        public void updateDgtMinMax(MATERIAL_SIZE_QTY_S item) => base.Channel.updateDgtMinMax(item);
        
        public string[] importMaterialSizeQty(object[][] xldata) => base.Channel.importMaterialSizeQty(xldata);
        
        public MAIN_SIZE_S[] getMainSizeList() => base.Channel.getMainSizeList();
        
        public GENERIC_SURROGATE[] getBgmSizeList() => base.Channel.getBgmSizeList();
        
        public void insertMainSize(MAIN_SIZE_S item) => base.Channel.insertMainSize(item);
        
        public void updateMainSize(MAIN_SIZE_S item) => base.Channel.updateMainSize(item);
        
        public int deleteMainSize(MAIN_SIZE_S msdet) => base.Channel.deleteMainSize(msdet);
        
        public string[] importMainSize(object[][] xldata) => base.Channel.importMainSize(xldata);
        /// <summary>
        /// The order calls are keyed differently: the list by company, deleteOrderSumm by season,
        /// and importOrder takes the company beside the data.
        /// </summary>
        public ORDER_SUMM_S[] getOrderList(long companyid) => base.Channel.getOrderList(companyid);
        public void deleteOrderSumm(long seasonId) => base.Channel.deleteOrderSumm(seasonId);
        public void updateOrder(ORDER_SUMM_S item) => base.Channel.updateOrder(item);
        public string[] importOrder(object[][] xldata, long companyid) => base.Channel.importOrder(xldata, companyid);
        /// <summary>
        /// Forwards tip and dstId unchanged and returns GENERIC_SURROGATE rows.
        /// </summary>
        public GENERIC_SURROGATE[] getDstExcel(int tip, long dstId) => base.Channel.getDstExcel(tip, dstId);
        /// <summary>
        /// Sending limits are read here by master id and by company, season and mid through
        /// getSendingLimit; insert, update and delete each send a single SENDING_LIMIT_S.
        /// </summary>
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
        /// <summary>
        /// This call and the following ones that take TableLinkFiltre[] send the whole filter array
        /// in one request; an empty or null array is forwarded as it is.
        /// </summary>
        public ENVANTER_GUNCEL[] getEnvanterGuncelFiltre(TableLinkFiltre[] tlf) => base.Channel.getEnvanterGuncelFiltre(tlf);
        
        public ENVANTER_GUNCEL[] getEnvanterGuncelFiltreTrTo(TableLinkFiltre[] tlf) => base.Channel.getEnvanterGuncelFiltreTrTo(tlf);
        
        /// <summary>
        /// sezon is filled from the service reply through the channel's out parameter, while tlf,
        /// dt, po and asp are passed through unchanged.
        /// </summary>
        public ENVANTER_GUNCEL[] getKaynakEnvanterPo(out long sezon, TableLinkFiltre[] tlf, DagitimTipi dt, int po, bool asp) => base.Channel.getKaynakEnvanterPo(out sezon, tlf, dt, po, asp);
        
        public ENVANTER_GUNCEL[] getSiparisToplama(TableLinkFiltre[] tlf) => base.Channel.getSiparisToplama(tlf);
        
        public RENVAREN_DGT_SUBE_S[] getDgtSubeList(TableLinkFiltre[] tlf) => base.Channel.getDgtSubeList(tlf);
        
        public void updatePlanDueDate() => base.Channel.updatePlanDueDate();
        
        /// <summary>
        /// Sends one DagitimEmri and returns the service's int as given.
        /// </summary>
        public int createDagitim(DagitimEmri de) => base.Channel.createDagitim(de);
        
        public DST_MASTER getDstMaster(long id) => base.Channel.getDstMaster(id);
        
        public DST_DETAIL_S[] getDstDetailList(long masterId) => base.Channel.getDstDetailList(masterId);
        
        /// <summary>
        /// Removes by an array of ids in a single call and returns the service's int.
        /// </summary>
        public int deleteDstDetail(long[] ids) => base.Channel.deleteDstDetail(ids);
        
        /// <summary>
        /// Sends an id with a bool and returns nothing, so a failure shows only as an exception.
        /// </summary>
        public void erpEntegrasyonOnay(long id, bool onay) => base.Channel.erpEntegrasyonOnay(id, onay);
        
        public RENVAREN_DGT_ERP_ENTEGRASYON_VIEW[] getErpEntegrasyonVeri(long id) => base.Channel.getErpEntegrasyonVeri(id);
        
        public GENERIC_SURROGATE[] getWmsList() => base.Channel.getWmsList();
        
        /// <summary>
        /// Targets one warehouse id, while updateWms below takes no argument.
        /// </summary>
        public void updateWmsWH(long whId) => base.Channel.updateWmsWH(whId);
        
        public void updateWms() => base.Channel.updateWms();
        
        public string[] importDst(object[][] xldata) => base.Channel.importDst(xldata);
        
        /// <summary>
        /// Forwards the table name text unchanged; nothing here limits which names can be sent.
        /// </summary>
        public GENERIC_SURROGATE[] getTanimList(string tableName) => base.Channel.getTanimList(tableName);
        
        /// <summary>
        /// Both this call and getProductLife return INITIAL_DST_PLN_S rows for a season and
        /// company, but only this one also takes mid.
        /// </summary>
        public INITIAL_DST_PLN_S[] getInitialDstPln(long season, long company, long mid) => base.Channel.getInitialDstPln(season, company, mid);
        
        public INITIAL_DST_PLN_S[] getProductLife(long season, long company) => base.Channel.getProductLife(season, company);
        
        public void updateInitialDstPln(INITIAL_DST_PLN_S item) => base.Channel.updateInitialDstPln(item);
        
        /// <summary>
        /// Forwards a DateTime and the opt text as given, and returns nothing.
        /// </summary>
        public void updateSevkTarih(System.DateTime sevk, string opt) => base.Channel.updateSevkTarih(sevk, opt);
        
        public void update_IniPlnQty(long company, long season, long mid, long cid) => base.Channel.update_IniPlnQty(company, season, mid, cid);
        
        public SENDING_LIMIT_S[] getSendingLimit(long company, long season, long mid) => base.Channel.getSendingLimit(company, season, mid);
        
        public string[] importProductLife(object[][] xldata, long userId) => base.Channel.importProductLife(xldata, userId);
        
        /// <summary>
        /// The initial capacity plan is read by cid alone here, or by cid and a store id stid in
        /// the next call, and updateStoreCpcPlan sends one row back.
        /// </summary>
        public STORE_CPC_PLAN_S[] getInitialCpcPlan(long cid) => base.Channel.getInitialCpcPlan(cid);
        
        public STORE_CPC_PLAN_S[] getInitialStoreCpcPlan(long cid, long stid) => base.Channel.getInitialStoreCpcPlan(cid, stid);
        
        public void updateStoreCpcPlan(STORE_CPC_PLAN_S item) => base.Channel.updateStoreCpcPlan(item);
        
        public string[] importStoreCpcPlan(object[][] xldata) => base.Channel.importStoreCpcPlan(xldata);
        
        public string[] importGrStoreCpcPlan(object[][] xldata) => base.Channel.importGrStoreCpcPlan(xldata);
        
        public void StoreCpcGroup(long stid) => base.Channel.StoreCpcGroup(stid);
        
        /// <summary>
        /// Returns a single DagitimVeri for the date given.
        /// </summary>
        public DagitimVeri getGunlukDagitimRaporu(System.DateTime date) => base.Channel.getGunlukDagitimRaporu(date);
        
        public DST_MASTER[] getDstMasterList() => base.Channel.getDstMasterList();
        
        /// <summary>
        /// Sends several ids in one call and returns nothing, so its outcome shows only as success
        /// or an exception.
        /// </summary>
        public void dagitimlariBirlestir(long[] ids) => base.Channel.dagitimlariBirlestir(ids);
    }
}
