using System;
using System.Globalization;
using System.Linq;
using EltevanEntitiyLibrarySc;

namespace EltevanRepositoryLibrary.Repositories
{
    /// <summary>
    /// Settings of the transfer screens, kept in GENERAL_SETTINGS (0 or null when missing).
    /// </summary>
    public class ParameterConnection
    {
        private readonly DataPortEntitiesSc db;

        public ParameterConnection(DataPortEntitiesSc db)
        {
            this.db = db;
        }

        public string GetAryGeneralSalesOrg() => Deger("SALESORG");

        /// <summary>Days of sales data the transfer figures look back on.</summary>
        public int GetAryAyrimSatisVerisiSure() => (int)Sayi("AYRIM_SATIS_VERISI_SURE");

        /// <summary>The share of the shelf life (percent) set aside.</summary>
        public decimal GetAryRafOmruAyrilmissaDegerleri() => Sayi("RAF_OMRU_AYRILMIS_DEGER");

        private string Deger(string code) => db.GENERAL_SETTINGS.Where(p => p.CODE == code).Select(p => p.VALUE_STR).FirstOrDefault();

        private decimal Sayi(string code) => Convert.ToDecimal(Deger(code) ?? "0", CultureInfo.InvariantCulture);
    }
}
