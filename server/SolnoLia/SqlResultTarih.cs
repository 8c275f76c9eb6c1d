/*
 * A plain row shape with two 16-bit integer properties and two DateTime properties, all with
 * public setters.
 */
using System;
using EltevanEntityLibrary;
using System.Data.SqlClient;
using EltevanEntitiyLibrarySc;

namespace SolnoLia
{
    class SqlResultTarih
    {
        public Int16 YIL { get; set; }
        public Int16 HAFTA { get; set; }
        public DateTime BAS_TARIH { get; set; }
        public DateTime BIT_TARIH { get; set; }
    }
}
