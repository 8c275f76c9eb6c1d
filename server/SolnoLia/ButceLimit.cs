/*
 * Sums the row counts of SQL queries run through a data context.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using EltevanEntityLibrary;
using System.Data.SqlClient;
using EltevanEntitiyLibrarySc;

namespace SolnoLia
{
    class ButceLimit
    {
        private List<string> querylist = new List<string>();

        public int donemsayisi = 1;
        public int degersayisi = 1;
        public int detaySayisi = 0;
        public int limit = 1000000;
        public void addquery(string query,DataPortEntitiesSc dpe)
        {
            // Count() runs the query and reads every row, so repeating a query adds its count
            // again.
            detaySayisi += dpe.Database.SqlQuery<object>(query).Count();
        }
    }
}
