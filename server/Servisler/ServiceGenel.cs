/*
 * Exposes general reference data as a service contract: stores, warehouses, languages,
 * translations, users, companies and brands, seasons, enums, assortments, main groups and the
 * calendar. ServiceGenel forwards every operation through Cagir with a lambda that builds a new
 * GenelOperasyonlarN from u, passes the arguments through and returns the result unchanged.
 * ServiceGenel keeps no fields, so calls share nothing at this level.
 */
using System.Collections.Generic;
using System.ServiceModel;
using CydeMex;
using EltevanEntitiyLibrarySc;
using EltevanSurrogateLibrary.Genel;

namespace Server.Servisler
{
    [ServiceContract]
    public interface IServiceGenel
    {
        /// <summary>
        /// Some operations return surrogate types (suffix _S) and others return entity types
        /// directly, such as RENVAREN_GNL_T_WH_SAP, USER and ENUM_DETAIL.
        /// </summary>
        [OperationContract] RENVAREN_SUBE_S[] getStoreList();
        /// <summary>
        /// Contract operations need unique names, so the company-filtered store list has its own
        /// name, getStoreListC.
        /// </summary>
        [OperationContract] RENVAREN_SUBE_S[] getStoreListC(long company);
        [OperationContract] RENVAREN_GNL_T_WH_SAP[] getWhSapList();
        /// <summary>
        /// Store changes take a whole RENVAREN_SUBE_S and return nothing, so a client learns of a
        /// failure only from Cagir's handling.
        /// </summary>
        [OperationContract] void updateStore(RENVAREN_SUBE_S item);
        [OperationContract] void deleteStore(RENVAREN_SUBE_S item);
        [OperationContract] void insertStore(RENVAREN_SUBE_S item);
        [OperationContract] List<LANGUAGE_S> GetLanguageList();
        /// <summary>
        /// The language and translation writes report their outcome as a bool instead of throwing
        /// back a value.
        /// </summary>
        [OperationContract] bool InsertLanguage(LANGUAGE_S lang);
        [OperationContract] bool UpdateLanguage(LANGUAGE_S lang);
        [OperationContract] bool DeleteLanguage(int LanguageID);
        [OperationContract] List<TRANSLATION_S> GetTranslationList();
        [OperationContract] bool InsertTranslation(TRANSLATION_S translation);
        [OperationContract] bool UpdateTranslation(TRANSLATION_S translation);
        [OperationContract] USER getUser(string name);
        [OperationContract] COMPANY_S[] getCompanyList();
        [OperationContract] SEASON_S[] getSeasonList();
        [OperationContract] SEASON_S[] getSeasonAllList();
        [OperationContract] ENUM_MASTER_S[] getEnumMaster();
        /// <summary>
        /// Enum details are fetched by their master's id, taken from getEnumMaster.
        /// </summary>
        [OperationContract] ENUM_DETAIL[] getEnumDetailwithMid(long mid);
        [OperationContract] MATERIAL_ASORTI_MASTER_S[] GetAsortiMaster(long companyId);
        /// <summary>
        /// Assortment details are fetched by the master id returned in GetAsortiMaster.
        /// </summary>
        [OperationContract] MATERIAL_ASORTI_DETAIL_S[] GetAsortiDetail(long masterId);
        [OperationContract] void insertAsortiMaster(MATERIAL_ASORTI_MASTER_S item);
        [OperationContract] void updateAsortiMaster(MATERIAL_ASORTI_MASTER_S item);
        [OperationContract] void deleteAsortiMaster(MATERIAL_ASORTI_MASTER_S item);
        /// <summary>
        /// importAsorti takes the imported data as rows of untyped cells and returns a list of
        /// strings.
        /// </summary>
        [OperationContract] List<string> importAsorti(object[][] xldata);
        /// <summary>
        /// getBrandList returns the same COMPANY_S type as getCompanyList, but it calls
        /// getBrandList on the handler.
        /// </summary>
        [OperationContract] COMPANY_S[] getBrandList();
        [OperationContract] MAINGROUP_S[] getMaingroupList();
        [OperationContract] CALENDAR_S[] getMonthYear();
        [OperationContract] MAINGROUP_S[] getMaingroupListbySeason(long season);
        [OperationContract] CALENDAR_S[] getCalendar(System.DateTime date);
        /// <summary>
        /// getCid takes year and month as strings, not numbers, and returns a long.
        /// </summary>
        [OperationContract] long getCid(string year, string month);
    }

    public class ServiceGenel : ServisBase, IServiceGenel
    {
        public RENVAREN_SUBE_S[] getStoreList() => Cagir(u => new GenelOperasyonlarN(u).getStoreList());
        /// <summary>
        /// This calls the getStoreList overload that takes a company; getStoreList above calls the
        /// one with no arguments.
        /// </summary>
        public RENVAREN_SUBE_S[] getStoreListC(long company) => Cagir(u => new GenelOperasyonlarN(u).getStoreList(company));
        public RENVAREN_GNL_T_WH_SAP[] getWhSapList() => Cagir(u => new GenelOperasyonlarN(u).getWhSapList());
        public void updateStore(RENVAREN_SUBE_S item) => Cagir(u => new GenelOperasyonlarN(u).updateStore(item));
        public void deleteStore(RENVAREN_SUBE_S item) => Cagir(u => new GenelOperasyonlarN(u).deleteStore(item));
        public void insertStore(RENVAREN_SUBE_S item) => Cagir(u => new GenelOperasyonlarN(u).insertStore(item));
        public List<LANGUAGE_S> GetLanguageList() => Cagir(u => new GenelOperasyonlarN(u).GetLanguageList());
        public bool InsertLanguage(LANGUAGE_S lang) => Cagir(u => new GenelOperasyonlarN(u).InsertLanguage(lang));
        public bool UpdateLanguage(LANGUAGE_S lang) => Cagir(u => new GenelOperasyonlarN(u).UpdateLanguage(lang));
        public bool DeleteLanguage(int LanguageID) => Cagir(u => new GenelOperasyonlarN(u).DeleteLanguage(LanguageID));
        public List<TRANSLATION_S> GetTranslationList() => Cagir(u => new GenelOperasyonlarN(u).GetTranslationList());
        public bool InsertTranslation(TRANSLATION_S translation) => Cagir(u => new GenelOperasyonlarN(u).InsertTranslation(translation));
        public bool UpdateTranslation(TRANSLATION_S translation) => Cagir(u => new GenelOperasyonlarN(u).UpdateTranslation(translation));
        public USER getUser(string name) => Cagir(u => new GenelOperasyonlarN(u).getUser(name));
        public COMPANY_S[] getCompanyList() => Cagir(u => new GenelOperasyonlarN(u).getCompanyList());
        public SEASON_S[] getSeasonList() => Cagir(u => new GenelOperasyonlarN(u).getSeasonList());
        /// <summary>
        /// getSeasonAllList calls the same getSeasonList as getSeasonList above, so both operations
        /// return the same data.
        /// </summary>
        public SEASON_S[] getSeasonAllList() => Cagir(u => new GenelOperasyonlarN(u).getSeasonList());
        public ENUM_MASTER_S[] getEnumMaster() => Cagir(u => new GenelOperasyonlarN(u).getEnumMaster());
        public ENUM_DETAIL[] getEnumDetailwithMid(long mid) => Cagir(u => new GenelOperasyonlarN(u).getEnumDetailwithMid(mid));
        public MATERIAL_ASORTI_MASTER_S[] GetAsortiMaster(long companyId) => Cagir(u => new GenelOperasyonlarN(u).GetAsortiMaster(companyId));
        public MATERIAL_ASORTI_DETAIL_S[] GetAsortiDetail(long masterId) => Cagir(u => new GenelOperasyonlarN(u).GetAsortiDetail(masterId));
        public void insertAsortiMaster(MATERIAL_ASORTI_MASTER_S item) => Cagir(u => new GenelOperasyonlarN(u).insertAsortiMaster(item));
        public void updateAsortiMaster(MATERIAL_ASORTI_MASTER_S item) => Cagir(u => new GenelOperasyonlarN(u).updateAsortiMaster(item));
        public void deleteAsortiMaster(MATERIAL_ASORTI_MASTER_S item) => Cagir(u => new GenelOperasyonlarN(u).deleteAsortiMaster(item));
        /// <summary>
        /// The object[][] cells are passed through as received; any parsing happens inside
        /// GenelOperasyonlarN.importAsorti.
        /// </summary>
        public List<string> importAsorti(object[][] xldata) => Cagir(u => new GenelOperasyonlarN(u).importAsorti(xldata));
        public COMPANY_S[] getBrandList() => Cagir(u => new GenelOperasyonlarN(u).getBrandList());
        public MAINGROUP_S[] getMaingroupList() => Cagir(u => new GenelOperasyonlarN(u).getMaingroupList());
        public CALENDAR_S[] getMonthYear() => Cagir(u => new GenelOperasyonlarN(u).getMonthYear());
        public MAINGROUP_S[] getMaingroupListbySeason(long season) => Cagir(u => new GenelOperasyonlarN(u).getMaingroupListbySeason(season));
        public CALENDAR_S[] getCalendar(System.DateTime date) => Cagir(u => new GenelOperasyonlarN(u).getCalendar(date));
        /// <summary>
        /// The year and month strings go through unchanged, so any parsing of them happens inside
        /// GenelOperasyonlarN.getCid.
        /// </summary>
        public long getCid(string year, string month) => Cagir(u => new GenelOperasyonlarN(u).getCid(year, month));
    }
}
