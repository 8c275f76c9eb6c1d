/*
 * Pairs a table name with a column name as two settable string properties.
 */
using EltevanEntityLibrary;
using System.Data.SqlClient;
using EltevanEntitiyLibrarySc;

namespace SolnoLia
{
    class TableColumKey
    {
        public string tableName { get; set; }
        public string column { get; set; }        
    }
}
