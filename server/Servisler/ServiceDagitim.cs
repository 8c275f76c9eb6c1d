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
        [OperationContract] INITIAL_DST_PLN_S[] getInitialDstPln(long season, long company, long mid);
        [OperationContract] INITIAL_DST_PLN_S[] getProductLife(long season, long company);
        [OperationContract] void updateInitialDstPln(INITIAL_DST_PLN_S item);
        [OperationContract] void updateSevkTarih(System.DateTime sevk, string opt);
        [OperationContract] void update_IniPlnQty(long company, long season, long mid, long cid);
        [OperationContract] SENDING_LIMIT_S[] getSendingLimit(long company, long season, long mid);
        [OperationContract] List<string> importProductLife(object[][] xldata, long userId);
        [OperationContract] List<string> importStoreCpcPlan(object[][] xldata);
        [OperationContract] List<string> importGrStoreCpcPlan(object[][] xldata);
        [OperationContract] void StoreCpcGroup(long stid);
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
        public INITIAL_DST_PLN_S[] getInitialDstPln(long season, long company, long mid) => Cagir(u => new DagitimOperasyonlariN(u).getInitialDstPln(season, company, mid));
        public INITIAL_DST_PLN_S[] getProductLife(long season, long company) => Cagir(u => new DagitimOperasyonlariN(u).getProductLife(season, company));
        public void updateInitialDstPln(INITIAL_DST_PLN_S item) => Cagir(u => new DagitimOperasyonlariN(u).updateInitialDstPln(item));
        public void updateSevkTarih(System.DateTime sevk, string opt) => Cagir(u => new DagitimOperasyonlariN(u).updateSevkTarih(sevk, opt));
        public void update_IniPlnQty(long company, long season, long mid, long cid) => Cagir(u => new DagitimOperasyonlariN(u).update_IniPlnQty(company, season, mid, cid));
        public SENDING_LIMIT_S[] getSendingLimit(long company, long season, long mid) => Cagir(u => new DagitimOperasyonlariN(u).getSendingLimit(company, season, mid));
        public List<string> importProductLife(object[][] xldata, long userId) => Cagir(u => new DagitimOperasyonlariN(u).importProductLife(xldata, userId));
        public List<string> importStoreCpcPlan(object[][] xldata) => Cagir(u => new DagitimOperasyonlariN(u).importStoreCpcPlan(xldata));
        public List<string> importGrStoreCpcPlan(object[][] xldata) => Cagir(u => new DagitimOperasyonlariN(u).importGrStoreCpcPlan(xldata));
        public void StoreCpcGroup(long stid) => Cagir(u => new DagitimOperasyonlariN(u).StoreCpcGroup(stid));
    }
}
