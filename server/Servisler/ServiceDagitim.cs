using System.Collections.Generic;
using System.ServiceModel;
using DagitimKütüphaneSc.Classes;
using ElroNor;
using EltevanEntityLibrary.ApiEntities;
using EltevanEntityLibrary.ServiceApiSurrogates;
using EltevanEntityLibrary.UtilEntities;
using EltevanEntitiyLibrarySc;
using EltevanSurrogateLibrary.Dagitim;
using EltevanSurrogateLibrary.Genel;
using EltevanSurrogateLibrary;
using EltevanSurrogateLibrary.Envanter;
using EltevanSurrogateLibrary.Genel.Pivot;

namespace Server.Servisler
{
    [ServiceContract]
    public interface IServiceDagitim
    {
        [OperationContract] GENERAL_SETTINGS getGeneralSettings(string code);
        [OperationContract] string getProject();
        [OperationContract] ENUM_DETAIL[] getEnumDetail(string code);
        [OperationContract] int createDagitim(DagitimEmri de);
        [OperationContract] bool setDstFiltersToDb(long masterId, DagitimEmri de);
        [OperationContract] List<string> importMinMaxLimit(object[][] xldata);
        [OperationContract] List<string> importMainSize(object[][] xldata);
        [OperationContract] List<string> importSourceMin(object[][] xldata);
        [OperationContract] List<string> importOption(object[][] xldata);
        [OperationContract] List<string> importStrMtrCom(object[][] xldata, long userId);
        [OperationContract] void insertMainSize(MAIN_SIZE_S item);
        [OperationContract] void updateMainSize(MAIN_SIZE_S item);
        [OperationContract] int deleteMainSize(MAIN_SIZE_S msdet);
        [OperationContract] MAIN_SIZE_S[] getMainSizeList();
        [OperationContract] GENERIC_SURROGATE[] getBgmSizeList();
        [OperationContract] void insertSourceMin(SOURCE_MIN_S item);
        [OperationContract] void updateSourceMin(SOURCE_MIN_S item);
        [OperationContract] int deleteSourceMin(SOURCE_MIN_S msdet);
        [OperationContract] GENERIC_SURROGATE[] getOptions();
        [OperationContract] void updateOption(GENERIC_SURROGATE item);
        [OperationContract] void deleteOptions();
        [OperationContract] DST_SCHEDULE_S[] getDstScheduleList();
        [OperationContract] STORE_CPC_PLAN_S[] getInitialCpcPlan(long cid);
        [OperationContract] STORE_CPC_PLAN_S[] getInitialStoreCpcPlan(long cid, long stid);
        [OperationContract] bool findStoreCpcPlan(STORE_CPC_PLAN_S item);
        [OperationContract] void updateStoreCpcPlan(STORE_CPC_PLAN_S item);
        [OperationContract] OperationResult<IEnumerable<RENVAREN_SUBE_S>, RENVAREN_SUBE_S> GetOneDetail(GENERIC_SURROGATE p);
        [OperationContract] OperationResult TransferDetayRuleEvent(GENERIC_SURROGATE pp);
        [OperationContract] OperationResult TransferDetayKaydet(DST_DETAIL_S p);
        [OperationContract] OperationResult SendTransferEmriRfc(object service, object objectContent);
        [OperationContract] object GetValue(string id, object p);
        [OperationContract] OperationResult<IEnumerable<SEASON_SUMM>> GetTargetTransferGridProduct(SEASON_SUMMARY_TRANSFER_FIS_S seasonSummaryTransferFis);
        [OperationContract] OperationResult<PagedData<IEnumerable<SEASON_SUMM>, PAGE_IND>> GetTargetTransferGridPagedProduct(SEASON_SUMMARY_TRANSFER_FIS_S seasonSummaryTransferFis);
        [OperationContract] PARCEL_LIMIT_S[] getParcelLimitList();
        [OperationContract] void insertParcelLimit(PARCEL_LIMIT_S item);
        [OperationContract] void updateParcelLimit(PARCEL_LIMIT_S item);
        [OperationContract] int deleteParcelLimit(PARCEL_LIMIT_S item);
        [OperationContract] List<string> importParcelLimit(object[][] xldata);
        [OperationContract] SOURCE_MIN_S[] getSourceMinList();
        [OperationContract] MINMAX_LIMIT_S[] getMinMaxLimitList();
        [OperationContract] void insertMinMaxLimit(MINMAX_LIMIT_S item);
        [OperationContract] void updateMinMaxLimit(MINMAX_LIMIT_S item);
        [OperationContract] int deleteMinMaxLimit(MINMAX_LIMIT_S item);
        [OperationContract] MATERIAL_SIZE_PLN_S[] getMaterialSizePln(long season, long company);
        [OperationContract] void updateDgtMinMax(MATERIAL_SIZE_QTY_S item);
        [OperationContract] List<string> importMaterialSizeQty(object[][] xldata);
        [OperationContract] ENVANTER_GUNCEL[] getEnvanterGuncelFiltre(TableLinkFiltre[] tlf);
        [OperationContract] ENVANTER_GUNCEL[] getEnvanterGuncelFiltreTrTo(TableLinkFiltre[] tlf);
        [OperationContract] ENVANTER_GUNCEL[] getKaynakEnvanterPo(out long sezon, TableLinkFiltre[] tlf, DagitimTipi dt, int po, bool asp);
        [OperationContract] ENVANTER_GUNCEL[] getSiparisToplama(TableLinkFiltre[] tlf);
        [OperationContract] RENVAREN_DGT_SUBE_S[] getDgtSubeList(TableLinkFiltre[] tlf);
        [OperationContract] void updatePlanDueDate();
        [OperationContract] DST_MASTER getDstMaster(long id);
        [OperationContract] DST_DETAIL_S[] getDstDetailList(long masterId);
        [OperationContract] int deleteDstDetail(long[] ids);
        [OperationContract] void erpEntegrasyonOnay(long id, bool onay);
        [OperationContract] RENVAREN_DGT_ERP_ENTEGRASYON_VIEW[] getErpEntegrasyonVeri(long id);
        [OperationContract] GENERIC_SURROGATE[] getWmsList();
        [OperationContract] void updateWmsWH(long whId);
        [OperationContract] void updateWms();
        [OperationContract] List<string> importDst(object[][] xldata);
        [OperationContract] GENERIC_SURROGATE[] getTanimList(string tableName);
    }

    public class ServiceDagitim : ServisBase, IServiceDagitim
    {
        public GENERAL_SETTINGS getGeneralSettings(string code) => Cagir(u => new DagitimOperasyonlariN(u).getGeneralSettings(code));
        public string getProject() => Cagir(u => new DagitimOperasyonlariN(u).getProject());
        public ENUM_DETAIL[] getEnumDetail(string code) => Cagir(u => new DagitimOperasyonlariN(u).getEnumDetail(code));
        public int createDagitim(DagitimEmri de) => Cagir(u => new DagitimOperasyonlariN(u).createDagitim(de));
        public bool setDstFiltersToDb(long masterId, DagitimEmri de) => Cagir(u => new DagitimOperasyonlariN(u).setDstFiltersToDb(masterId, de));
        public List<string> importMinMaxLimit(object[][] xldata) => Cagir(u => new DagitimOperasyonlariN(u).importMinMaxLimit(xldata));
        public List<string> importMainSize(object[][] xldata) => Cagir(u => new DagitimOperasyonlariN(u).importMainSize(xldata));
        public List<string> importSourceMin(object[][] xldata) => Cagir(u => new DagitimOperasyonlariN(u).importSourceMin(xldata));
        public List<string> importOption(object[][] xldata) => Cagir(u => new DagitimOperasyonlariN(u).importOption(xldata));
        public List<string> importStrMtrCom(object[][] xldata, long userId) => Cagir(u => new DagitimOperasyonlariN(u).importStrMtrCom(xldata, userId));
        public void insertMainSize(MAIN_SIZE_S item) => Cagir(u => new DagitimOperasyonlariN(u).insertMainSize(item));
        public void updateMainSize(MAIN_SIZE_S item) => Cagir(u => new DagitimOperasyonlariN(u).updateMainSize(item));
        public int deleteMainSize(MAIN_SIZE_S msdet) => Cagir(u => new DagitimOperasyonlariN(u).deleteMainSize(msdet));
        public MAIN_SIZE_S[] getMainSizeList() => Cagir(u => new DagitimOperasyonlariN(u).getMainSizeList());
        public GENERIC_SURROGATE[] getBgmSizeList() => Cagir(u => new DagitimOperasyonlariN(u).getBgmSizeList());
        public void insertSourceMin(SOURCE_MIN_S item) => Cagir(u => new DagitimOperasyonlariN(u).insertSourceMin(item));
        public void updateSourceMin(SOURCE_MIN_S item) => Cagir(u => new DagitimOperasyonlariN(u).updateSourceMin(item));
        public int deleteSourceMin(SOURCE_MIN_S msdet) => Cagir(u => new DagitimOperasyonlariN(u).deleteSourceMin(msdet));
        public GENERIC_SURROGATE[] getOptions() => Cagir(u => new DagitimOperasyonlariN(u).getOptions());
        public void updateOption(GENERIC_SURROGATE item) => Cagir(u => new DagitimOperasyonlariN(u).updateOption(item));
        public void deleteOptions() => Cagir(u => new DagitimOperasyonlariN(u).deleteOptions());
        public DST_SCHEDULE_S[] getDstScheduleList() => Cagir(u => new DagitimOperasyonlariN(u).getDstScheduleList());
        public STORE_CPC_PLAN_S[] getInitialCpcPlan(long cid) => Cagir(u => new DagitimOperasyonlariN(u).getInitialCpcPlan(cid));
        public STORE_CPC_PLAN_S[] getInitialStoreCpcPlan(long cid, long stid) => Cagir(u => new DagitimOperasyonlariN(u).getInitialStoreCpcPlan(cid, stid));
        public bool findStoreCpcPlan(STORE_CPC_PLAN_S item) => Cagir(u => new DagitimOperasyonlariN(u).findStoreCpcPlan(item));
        public void updateStoreCpcPlan(STORE_CPC_PLAN_S item) => Cagir(u => new DagitimOperasyonlariN(u).updateStoreCpcPlan(item));
        public OperationResult<IEnumerable<RENVAREN_SUBE_S>, RENVAREN_SUBE_S> GetOneDetail(GENERIC_SURROGATE p) => Cagir(u => new DagitimOperasyonlariN(u).GetOneDetail(p));
        public OperationResult TransferDetayRuleEvent(GENERIC_SURROGATE pp) => Cagir(u => new DagitimOperasyonlariN(u).TransferDetayRuleEvent(pp));
        public OperationResult TransferDetayKaydet(DST_DETAIL_S p) => Cagir(u => new DagitimOperasyonlariN(u).TransferDetayKaydet(p));
        public OperationResult SendTransferEmriRfc(object service, object objectContent) => Cagir(u => new DagitimOperasyonlariN(u).SendTransferEmriRfc(service, objectContent));
        public object GetValue(string id, object p) => Cagir(u => (object)new DagitimOperasyonlariN(u).GetValue(id, p));
        public OperationResult<IEnumerable<SEASON_SUMM>> GetTargetTransferGridProduct(SEASON_SUMMARY_TRANSFER_FIS_S seasonSummaryTransferFis) => Cagir(u => new DagitimOperasyonlariN(u).GetTargetTransferGridProduct(seasonSummaryTransferFis));
        public OperationResult<PagedData<IEnumerable<SEASON_SUMM>, PAGE_IND>> GetTargetTransferGridPagedProduct(SEASON_SUMMARY_TRANSFER_FIS_S seasonSummaryTransferFis) => Cagir(u => new DagitimOperasyonlariN(u).GetTargetTransferGridPagedProduct(seasonSummaryTransferFis));
        public PARCEL_LIMIT_S[] getParcelLimitList() => Cagir(u => new DagitimOperasyonlariN(u).getParcelLimitList());
        public void insertParcelLimit(PARCEL_LIMIT_S item) => Cagir(u => new DagitimOperasyonlariN(u).insertParcelLimit(item));
        public void updateParcelLimit(PARCEL_LIMIT_S item) => Cagir(u => new DagitimOperasyonlariN(u).updateParcelLimit(item));
        public int deleteParcelLimit(PARCEL_LIMIT_S item) => Cagir(u => new DagitimOperasyonlariN(u).deleteParcelLimit(item));
        public List<string> importParcelLimit(object[][] xldata) => Cagir(u => new DagitimOperasyonlariN(u).importParcelLimit(xldata));
        public SOURCE_MIN_S[] getSourceMinList() => Cagir(u => new DagitimOperasyonlariN(u).getSourceMinList());
        public MINMAX_LIMIT_S[] getMinMaxLimitList() => Cagir(u => new DagitimOperasyonlariN(u).getMinMaxLimitList());
        public void insertMinMaxLimit(MINMAX_LIMIT_S item) => Cagir(u => new DagitimOperasyonlariN(u).insertMinMaxLimit(item));
        public void updateMinMaxLimit(MINMAX_LIMIT_S item) => Cagir(u => new DagitimOperasyonlariN(u).updateMinMaxLimit(item));
        public int deleteMinMaxLimit(MINMAX_LIMIT_S item) => Cagir(u => new DagitimOperasyonlariN(u).deleteMinMaxLimit(item));
        public MATERIAL_SIZE_PLN_S[] getMaterialSizePln(long season, long company) => Cagir(u => new DagitimOperasyonlariN(u).getMaterialSizePln(season, company));
        public void updateDgtMinMax(MATERIAL_SIZE_QTY_S item) => Cagir(u => new DagitimOperasyonlariN(u).updateDgtMinMax(item));
        public List<string> importMaterialSizeQty(object[][] xldata) => Cagir(u => new DagitimOperasyonlariN(u).importMaterialSizeQty(xldata));
        public ENVANTER_GUNCEL[] getEnvanterGuncelFiltre(TableLinkFiltre[] tlf) => Cagir(u => new DagitimOperasyonlariN(u).getEnvanterGuncelFiltre(tlf));
        public ENVANTER_GUNCEL[] getEnvanterGuncelFiltreTrTo(TableLinkFiltre[] tlf) => Cagir(u => new DagitimOperasyonlariN(u).getEnvanterGuncelFiltreTrTo(tlf));
        public ENVANTER_GUNCEL[] getKaynakEnvanterPo(out long sezon, TableLinkFiltre[] tlf, DagitimTipi dt, int po, bool asp)
        {
            long s = 0;
            var r = Cagir(u => new DagitimOperasyonlariN(u).getKaynakEnvanterPo(out s, tlf, dt, po, asp));
            sezon = s;
            return r;
        }
        public ENVANTER_GUNCEL[] getSiparisToplama(TableLinkFiltre[] tlf) => Cagir(u => new DagitimOperasyonlariN(u).getSiparisToplama(tlf));
        public RENVAREN_DGT_SUBE_S[] getDgtSubeList(TableLinkFiltre[] tlf) => Cagir(u => new DagitimOperasyonlariN(u).getDgtSubeList(tlf));
        public void updatePlanDueDate() => Cagir(u => new DagitimOperasyonlariN(u).updatePlanDueDate());
        public DST_MASTER getDstMaster(long id) => Cagir(u => new DagitimOperasyonlariN(u).getDstMaster(id));
        public DST_DETAIL_S[] getDstDetailList(long masterId) => Cagir(u => new DagitimOperasyonlariN(u).getDstDetailList(masterId));
        public int deleteDstDetail(long[] ids) => Cagir(u => new DagitimOperasyonlariN(u).deleteDstDetail(ids));
        public void erpEntegrasyonOnay(long id, bool onay) => Cagir(u => new DagitimOperasyonlariN(u).erpEntegrasyonOnay(id, onay));
        public RENVAREN_DGT_ERP_ENTEGRASYON_VIEW[] getErpEntegrasyonVeri(long id) => Cagir(u => new DagitimOperasyonlariN(u).getErpEntegrasyonVeri(id));
        public GENERIC_SURROGATE[] getWmsList() => Cagir(u => new DagitimOperasyonlariN(u).getWmsList());
        public void updateWmsWH(long whId) => Cagir(u => new DagitimOperasyonlariN(u).updateWmsWH(whId));
        public void updateWms() => Cagir(u => new DagitimOperasyonlariN(u).updateWms());
        public List<string> importDst(object[][] xldata) => Cagir(u => new DagitimOperasyonlariN(u).importDst(xldata));
        public GENERIC_SURROGATE[] getTanimList(string tableName) => Cagir(u => new DagitimOperasyonlariN(u).getTanimList(tableName));
    }
}
