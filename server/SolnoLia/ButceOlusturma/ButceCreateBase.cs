/*
 * Abstract base that stores a YeniButce and a caller-supplied DataPortEntitiesSc, creates its own
 * DataportEntities for reads, and leaves SQL text, where-clause maps and filtered or unfiltered
 * detail creation to subclasses.
 */
using SolnoLia.Dynamic;
using EltevanEntitiyLibrarySc;
using EltevanEntityLibrary;
using EltevanSurrogateLibrary.Butce;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Reflection.Emit;

namespace SolnoLia.ButceOlusturma
{
    public abstract class ButceCreateBase
    {

        protected YeniButce _yb;
        protected DataPortEntitiesSc dpe;
        /// <summary>
        /// Starts at 0 and is never set here, so subclasses own its value.
        /// </summary>
        protected int _baslik_ID = 0;
        protected DataportEntities dpeSelect = new DataportEntities();


        protected ButceCreateBase(YeniButce yb, DataPortEntitiesSc dpe)
        { 
            dpeSelect.Database.CommandTimeout = 5000;
            _yb = yb;
            this.dpe = dpe;
        }

        protected abstract void CreateDetail(string sql);
        public abstract void CreateDetailFilter();
        public abstract void CreateDetailWithOutFilter();
        public abstract string GetSql(bool filter);
        public abstract Dictionary<string, string> GetWhereSql();


    }
}
