/*
 * Exposes supplier-side operations as a service contract. ServiceExternal forwards each call
 * through Cagir with a lambda that builds a new handler from u and passes the arguments unchanged.
 * The first ten operations go to ExternalScm; the last six, covering matching, raw queries and
 * remote users, go to ExternalRemoteData. ServiceExternal keeps no fields, so each call works with
 * a fresh handler.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using EltevanEntitiyLibrarySc;
using EltevanSurrogateLibrary.TedarikZinciri;
using ExternalBusiness;
using PeradessSurrogateLibrary;

namespace Server.Servisler
{
    /// <summary>
    /// The supplier side: ExternalScm (a supplier's plans, orders and consumption) and
    /// ExternalRemoteData (matching and users of a remote system).
    /// </summary>
    [ServiceContract]
    public interface IServiceExternal
    {
        [OperationContract] SUPPLIER getSupplierIdExternal();
        /// <summary>
        /// Phase positions are selected by season, phase and an option name given as text.
        /// </summary>
        [OperationContract] SAFHAPOSITION_S[] getSafhaPositionsExternal(long SEZON_ID, long SAFHA_ID, string OPTION_NAME);
        [OperationContract] List<MATERIAL_OPTION> getSupplierOptions(int seasonId);
        [OperationContract] DateTime getCalendarMondayInWeek(int week, int year);
        /// <summary>
        /// Unlike ConsumptionController.fill, this takes only the season; no supplier id is part of
        /// the request.
        /// </summary>
        [OperationContract] IEnumerable<CONSUMPTION_DETAIL_S> fill(long SEASON_ID);
        [OperationContract] long insertConsumptionExt(CONSUMPTION_S record);
        /// <summary>
        /// Same parameters as PlanController.getOptionGroup, but ServiceExternal sends it to
        /// ExternalScm.
        /// </summary>
        [OperationContract] List<PLN_PLAN_OPTIONGROUP_S> getOptionGroup(int pageNumber, int pageSize, int safhaId, long sezonId, int versionId, long companyid);
        [OperationContract] List<RENVAREN_GET_OPTION_PATH_Result> getOptionSafhaPath(int sezonId, int optionId);
        [OperationContract] List<RENVAREN_GET_ORDER_STATUS_Result> getSupplierSelfReport(int sezonId, int supplierId, int styleId);
        [OperationContract] List<GET_PLAN_REPORT_Result> GetPlanList(long sezonId, bool OnlyNotZero, int VersionId);
        /// <summary>
        /// The matching operations take a string c and a table name. They pass ids as strings even
        /// though MATCHING_S holds long ids.
        /// </summary>
        [OperationContract] MATCHING_S getMatch(string c, string table, string id);
        [OperationContract] List<MATCHING_S> getMatchingList(string c, string table, List<string> ids);
        [OperationContract] List<RESULT_S> MatchTwoRecord(List<MATCHING_S> M);
        /// <summary>
        /// Takes cs and query as plain strings and returns rows as WSData, with at most twenty text
        /// columns each.
        /// </summary>
        [OperationContract] WSData[] GetWSData(string cs, string query);
        [OperationContract] USER GetUserWithAttribute(long Customer_Id);
        [OperationContract] long UpdateRemoteUser(USER user);
    }

    /// <summary>
    /// Each member builds its handler inside the lambda, so nothing is created before Cagir runs
    /// it.
    /// </summary>
    public class ServiceExternal : ServisBase, IServiceExternal
    {
        public SUPPLIER getSupplierIdExternal() => Cagir(u => new ExternalScm(u).getSupplierIdExternal());
        public SAFHAPOSITION_S[] getSafhaPositionsExternal(long SEZON_ID, long SAFHA_ID, string OPTION_NAME) => Cagir(u => new ExternalScm(u).getSafhaPositionsExternal(SEZON_ID, SAFHA_ID, OPTION_NAME));
        public List<MATERIAL_OPTION> getSupplierOptions(int seasonId) => Cagir(u => new ExternalScm(u).getSupplierOptions(seasonId));
        public DateTime getCalendarMondayInWeek(int week, int year) => Cagir(u => new ExternalScm(u).getCalendarMondayInWeek(week, year));
        /// <summary>
        /// The operation keeps the name fill but goes to ExternalScm, not to ConsumptionController.
        /// </summary>
        public IEnumerable<CONSUMPTION_DETAIL_S> fill(long SEASON_ID) => Cagir(u => new ExternalScm(u).fill(SEASON_ID));
        public long insertConsumptionExt(CONSUMPTION_S record) => Cagir(u => new ExternalScm(u).insertConsumptionExt(record));
        public List<PLN_PLAN_OPTIONGROUP_S> getOptionGroup(int pageNumber, int pageSize, int safhaId, long sezonId, int versionId, long companyid) => Cagir(u => new ExternalScm(u).getOptionGroup(pageNumber, pageSize, safhaId, sezonId, versionId, companyid));
        public List<RENVAREN_GET_OPTION_PATH_Result> getOptionSafhaPath(int sezonId, int optionId) => Cagir(u => new ExternalScm(u).getOptionSafhaPath(sezonId, optionId));
        public List<RENVAREN_GET_ORDER_STATUS_Result> getSupplierSelfReport(int sezonId, int supplierId, int styleId) => Cagir(u => new ExternalScm(u).getSupplierSelfReport(sezonId, supplierId, styleId));
        public List<GET_PLAN_REPORT_Result> GetPlanList(long sezonId, bool OnlyNotZero, int VersionId) => Cagir(u => new ExternalScm(u).GetPlanList(sezonId, OnlyNotZero, VersionId));
        /// <summary>
        /// From here on, every operation goes to ExternalRemoteData instead of ExternalScm.
        /// </summary>
        public MATCHING_S getMatch(string c, string table, string id) => Cagir(u => new ExternalRemoteData(u).getMatch(c, table, id));
        public List<MATCHING_S> getMatchingList(string c, string table, List<string> ids) => Cagir(u => new ExternalRemoteData(u).getMatchingList(c, table, ids));
        public List<RESULT_S> MatchTwoRecord(List<MATCHING_S> M) => Cagir(u => new ExternalRemoteData(u).MatchTwoRecord(M));
        public WSData[] GetWSData(string cs, string query) => Cagir(u => new ExternalRemoteData(u).GetWSData(cs, query));
        public USER GetUserWithAttribute(long Customer_Id) => Cagir(u => new ExternalRemoteData(u).GetUserWithAttribute(Customer_Id));
        /// <summary>
        /// Returns a long for the updated user. The contract itself does not say what the number
        /// means.
        /// </summary>
        public long UpdateRemoteUser(USER user) => Cagir(u => new ExternalRemoteData(u).UpdateRemoteUser(user));
    }
}
