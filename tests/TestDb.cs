using System;
using System.IO;
using System.Threading;
using EltevanEntitiyLibrarySc;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Each test class gets a fresh database made from schema.sql in a folder of its own.
    /// </summary>
    public abstract class TestDb
    {
        protected TestDb()
        {
            string folder = Path.Combine(Path.GetTempPath(), "dataport-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            AppDomain.CurrentDomain.SetData("DataDirectory", folder);
            global::Server.Veritabani.Olustur();
        }

        // Mono's WCF leaves an ambient transaction on the thread that opens a host or calls a
        // service, which breaks the next database connection there: such work runs on a thread of its own.
        protected static T OnOwnThread<T>(Func<T> work)
        {
            T result = default(T);
            Exception error = null;
            var thread = new Thread(() => { try { result = work(); } catch (Exception ex) { error = ex; } });
            thread.Start();
            thread.Join();
            if (error != null)
                throw error;
            return result;
        }

        protected static int Sql(string sql, params object[] values)
        {
            using (var db = new DataPortEntitiesSc())
                return db.Database.ExecuteSqlCommand(sql, values);
        }
    }
}
