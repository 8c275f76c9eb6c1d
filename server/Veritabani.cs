/*
 * Makes sure the SQLite database file exists before the server uses it, and builds its schema from
 * an embedded script only when the file is missing.
 */
using System.Configuration;
using System.Data.SQLite;
using System.IO;
using EltevanEntitiyLibrarySc;

namespace Server
{
    /// <summary>
    /// Creates the database file from db/schema.sql when the file is missing.
    /// </summary>
    public static class Veritabani
    {
        public static string DosyaYolu()
        {
            var builder = new SQLiteConnectionStringBuilder(ConfigurationManager.ConnectionStrings["DataPortEntitiesSc"].ConnectionString);
            // Expands the |DataDirectory| token as the connection string would, and if the
            // AppDomain has no DataDirectory set, the token is simply removed.
            return builder.DataSource.Replace("|DataDirectory|", (string)System.AppDomain.CurrentDomain.GetData("DataDirectory") ?? "");
        }

        public static void Olustur()
        {
            if (File.Exists(DosyaYolu()))
                return;
            string sema;
            // The resource name must be exactly schema.sql, because a missing resource gives a
            // null stream and StreamReader then throws.
            using (var stream = typeof(Veritabani).Assembly.GetManifestResourceStream("schema.sql"))
            using (var reader = new StreamReader(stream))
                sema = reader.ReadToEnd();
            // The whole script is sent as a single ExecuteSqlCommand call.
            using (var db = new DataPortEntitiesSc())
                db.Database.ExecuteSqlCommand(sema);
        }
    }
}
