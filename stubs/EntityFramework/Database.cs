// Stand-in for Entity Framework 6 / SQL Server over SQLite: Database (raw SQL, transactions, the one
// SQLite connection of a context), with the SQL Server dialect bits the program's SQL uses.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity.Infrastructure;
using System.Data.SQLite;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace System.Data.Entity
{
    public class Database
    {
        private readonly SQLiteConnection connection;
        private readonly Dictionary<string, HashSet<string>> tableColumns = new Dictionary<string, HashSet<string>>(StringComparer.OrdinalIgnoreCase);
        private SQLiteTransaction userTransaction, saveTransaction;
        private long localVersion, stampEpoch = -1;
        private string stamp;

        internal Database(string connectionString)
        {
            connection = new SQLiteConnection(connectionString);
            connection.StateChange += (sender, e) => { if (e.CurrentState == ConnectionState.Open) Prepare(); };
        }

        /// <summary>The SQLite connection; opened on first use, and opened again if the program closes it.</summary>
        public DbConnection Connection => connection;

        /// <summary>Kept only: SQLite waits for locks through its busy timeout (5 s) instead.</summary>
        public int? CommandTimeout { get; set; }

        public int ExecuteSqlCommand(string sql, params object[] parameters)
        {
            tableColumns.Clear(); // the command may change a table's columns
            return Execute(sql, parameters);
        }

        /// <summary>Runs the query each time the result is enumerated. TElement is a class (columns map to
        /// properties by name) or a simple type/object (the first column).</summary>
        public DbRawSqlQuery<TElement> SqlQuery<TElement>(string sql, params object[] parameters) =>
            new DbRawSqlQuery<TElement>(() => Query<TElement>(sql, parameters), sql);

        public DbContextTransaction BeginTransaction()
        {
            Open();
            userTransaction = connection.BeginTransaction(); // BEGIN IMMEDIATE: takes the write lock at once
            return new DbContextTransaction(this, userTransaction);
        }

        internal void EndTransaction(bool rolledBack)
        {
            userTransaction = null;
            if (rolledBack) Changed();
        }

        private void Open()
        {
            if (connection.State == ConnectionState.Open) return;
            if (connection.State != ConnectionState.Closed) connection.Close();
            connection.Open();
        }

        /// <summary>
        /// Runs on every open, ours or the program's: a fresh SQLite handle needs the settings and functions again.
        /// The journal stays in SQLite's default (rollback) mode rather than WAL: contexts' short reads and autocommit
        /// writes interleave fine with the busy timeout, and no -wal/-shm files are left beside the database file.
        /// </summary>
        private void Prepare()
        {
            userTransaction = null;
            Changed();
            using (var cmd = connection.CreateCommand())
            {
                cmd.CommandText = "PRAGMA foreign_keys = OFF; PRAGMA busy_timeout = 5000;";
                cmd.ExecuteNonQuery();
            }
            SqlServerFunctions.Bind(connection);
        }

        internal void Close()
        {
            userTransaction = null;
            connection.Dispose();
        }

        /// <summary>A command in the open transaction, if any, with the SQL Server text made fit for SQLite.</summary>
        internal SQLiteCommand Command(string sql, object[] parameters)
        {
            Open();
            var cmd = connection.CreateCommand();
            cmd.Transaction = saveTransaction ?? userTransaction;
            cmd.CommandText = SqlText.Translate(SqlServerForms.Translate(sql));
            cmd.CommandTimeout = 5;
            for (int i = 0; parameters != null && i < parameters.Length; i++)
            {
                if (parameters[i] is DbParameter p)
                {
                    var name = p.ParameterName ?? "";
                    cmd.Parameters.Add(new SQLiteParameter("@:$".IndexOf(name.FirstOrDefault()) >= 0 ? name : "@" + name, Values.ToDb(p.Value)));
                }
                else cmd.Parameters.Add(new SQLiteParameter("@p" + i, Values.ToDb(parameters[i])));
            }
            Procedure.Call(cmd);
            return cmd;
        }

        internal int Execute(string sql, object[] parameters)
        {
            try
            {
                using (var cmd = Command(sql, parameters)) return cmd.ExecuteNonQuery();
            }
            finally { Changed(); }
        }

        internal List<T> Query<T>(string sql, object[] parameters)
        {
            var list = new List<T>();
            using (var cmd = Command(sql, parameters))
            using (var r = cmd.ExecuteReader())
                do // a procedure's rows are those of its last statement
                {
                    list.Clear();
                    if (typeof(T) == typeof(object) || Values.IsSimple(typeof(T)))
                    {
                        while (r.Read()) list.Add((T)Values.ToClr(Values.Read(r, 0), typeof(T)));
                        continue;
                    }
                    var props = Enumerable.Range(0, r.FieldCount).Select(i => typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance)
                        .FirstOrDefault(p => p.CanWrite && string.Equals(p.Name, r.GetName(i), StringComparison.OrdinalIgnoreCase))).ToArray();
                    while (r.Read())
                    {
                        var item = Activator.CreateInstance<T>();
                        for (int i = 0; i < props.Length; i++)
                            props[i]?.SetValue(item, Values.ToClr(Values.Read(r, i), props[i].PropertyType));
                        list.Add(item);
                    }
                } while (Procedure.Exec.IsMatch(sql) && r.NextResult());
            return list;
        }

        /// <summary>Runs SaveChanges' writes in one transaction (or in the program's open one); failures become DbUpdateException.</summary>
        internal void Write(Action write)
        {
            Open();
            var own = userTransaction == null;
            if (own) saveTransaction = connection.BeginTransaction();
            try
            {
                write();
                if (own) saveTransaction.Commit();
            }
            catch (Exception ex)
            {
                if (own) try { saveTransaction.Rollback(); } catch (Exception) { /* already gone */ }
                if (ex is DbUpdateException) throw;
                throw new DbUpdateException("An error occurred while updating the entries. See the inner exception for details.", ex);
            }
            finally
            {
                if (own) { saveTransaction.Dispose(); saveTransaction = null; }
                Changed();
            }
        }

        internal HashSet<string> TableColumns(string table)
        {
            if (!tableColumns.TryGetValue(table, out var set))
                tableColumns[table] = set = new HashSet<string>(
                    Query<TableInfo>("PRAGMA table_info(\"" + table + "\")", null).Select(c => c.name), StringComparer.OrdinalIgnoreCase);
            return set;
        }

        private sealed class TableInfo
        {
            public string name { get; set; }
        }

        /// <summary>
        /// Changes whenever the database may have changed: data_version moves when another connection commits,
        /// total_changes() when this one writes rows, localVersion on this context's commands, rollbacks and reopens.
        /// Within one LINQ query (QueryScope) it is read once.
        /// </summary>
        internal string Stamp()
        {
            var epoch = QueryScope.Epoch;
            if (epoch != 0 && epoch == stampEpoch) return stamp;
            var values = Query<DataVersion>("SELECT (SELECT data_version FROM pragma_data_version()) AS V, total_changes() AS C", null).Single();
            stamp = values.V + ":" + values.C + ":" + localVersion;
            stampEpoch = epoch;
            return stamp;
        }

        private sealed class DataVersion
        {
            public long V { get; set; }
            public long C { get; set; }
        }

        internal void Changed()
        {
            localVersion++;
            stampEpoch = -1;
        }
    }

    public class DbContextTransaction : IDisposable
    {
        private readonly Database database;
        private bool done;

        internal DbContextTransaction(Database database, SQLiteTransaction transaction)
        {
            this.database = database;
            UnderlyingTransaction = transaction;
        }

        public DbTransaction UnderlyingTransaction { get; }

        public void Commit()
        {
            UnderlyingTransaction.Commit();
            done = true;
            database.EndTransaction(false);
        }

        public void Rollback()
        {
            UnderlyingTransaction.Rollback();
            done = true;
            database.EndTransaction(true);
        }

        public void Dispose()
        {
            if (!done)
            {
                try { UnderlyingTransaction.Rollback(); } catch (Exception) { /* connection already closed */ }
                done = true;
                database.EndTransaction(true);
            }
            UnderlyingTransaction.Dispose();
        }
    }

    /// <summary>
    /// Makes SQL Server text fit for SQLite, leaving string literals alone:
    /// - schema prefixes dbo. dst. scm. bdgo. cstm. (also [dbo]. and "dbo".) are dropped, as every table lives in the one
    ///   SQLite file. (ATTACHing the file once per schema name was tried: a write through an alias inside a transaction
    ///   that also wrote through main fails with "database is locked", so the prefixes are stripped instead.)
    /// - EF's {0}, {1}... placeholders become the parameters @p0, @p1...
    /// - the database and schema before a table ([DataPortRenvaren].[dst]., dataportdess.renvaren., renvaren.) are dropped too.
    /// - DELETE t WHERE … and TRUNCATE TABLE t become DELETE FROM t WHERE … and DELETE FROM t.
    /// - ISNULL( becomes IFNULL( (ISNULL is a keyword in SQLite, so no function of that name can be registered).
    /// </summary>
    internal static class SqlText
    {
        private static readonly Regex Token = new Regex(
            @"'(?:[^']|'')*'" +
            @"|(?<![\w\].""])(?:(?:\[DataPortRenvaren\]|\bdataportdess\b)\s*\.\s*)?" +
            @"(?:\[(?:dbo|dst|scm|bdgo|cstm|renvaren)\]|""(?:dbo|dst|scm|bdgo|cstm)""|\b(?:dbo|dst|scm|bdgo|cstm|renvaren)\b)\s*\.(?=\s*[\[""\w])" +
            @"|(?<d>\bDELETE\s+(?!FROM\b)(?=(?:[\[\w\]]|\s*\.\s*)+\s*(?:\bWHERE\b|;|$)))|(?<d>\bTRUNCATE\s+TABLE\s+)" +
            @"|\{(?<p>\d+)\}" +
            @"|(?<f>(?<![\w.])ISNULL(?=\s*\())",
            RegexOptions.IgnoreCase | RegexOptions.Compiled);

        public static string Translate(string sql) =>
            sql == null ? null : Token.Replace(sql, m =>
                m.Value[0] == '\'' ? m.Value : m.Groups["p"].Success ? "@p" + m.Groups["p"].Value : m.Groups["f"].Success ? "IFNULL"
                : m.Groups["d"].Success ? "DELETE FROM " : "");
    }

    /// <summary>SQL Server functions that SQLite parses but lacks, bound on every connection (ISNULL: see SqlText).</summary>
    internal static class SqlServerFunctions
    {
        private sealed class Function : SQLiteFunction
        {
            private readonly Func<object[], object> body;
            public Function(Func<object[], object> body) { this.body = body; }
            public override object Invoke(object[] args) => body(args);
        }

        private static bool IsNull(object v) => v == null || v is DBNull;

        private static readonly (string Name, int Args, Func<object[], object> Body)[] All =
        {
            ("GETDATE", 0, a => DateTime.Now.ToString(Values.DateFormat, CultureInfo.InvariantCulture)),
            ("SYSDATETIME", 0, a => DateTime.Now.ToString(Values.DateFormat, CultureInfo.InvariantCulture)),
            ("GETUTCDATE", 0, a => DateTime.UtcNow.ToString(Values.DateFormat, CultureInfo.InvariantCulture)),
            ("LEN", 1, a => IsNull(a[0]) ? (object)DBNull.Value : (long)Convert.ToString(a[0], CultureInfo.InvariantCulture).TrimEnd(' ').Length),
            ("NEWID", 0, a => Guid.NewGuid().ToString()),
            ("DATEADD", 3, DateAdd),
            ("YEAR", 1, a => IsNull(a[0]) ? (object)DBNull.Value : (long)(a[0] as DateTime? ?? DateTime.Parse(Convert.ToString(a[0], CultureInfo.InvariantCulture), CultureInfo.InvariantCulture)).Year),
        };

        /// <summary>DATEADD(datepart, number, date); SqlServerForms quotes the date part, which SQL Server writes bare.</summary>
        private static object DateAdd(object[] a)
        {
            if (IsNull(a[1]) || IsNull(a[2])) return DBNull.Value;
            int n = (int)Convert.ToDouble(a[1], CultureInfo.InvariantCulture);
            var d = a[2] as DateTime? ?? DateTime.Parse(Convert.ToString(a[2], CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
            switch (Convert.ToString(a[0], CultureInfo.InvariantCulture).ToLowerInvariant())
            {
                case "year": case "yy": case "yyyy": d = d.AddYears(n); break;
                case "quarter": case "qq": case "q": d = d.AddMonths(3 * n); break;
                case "month": case "mm": case "m": d = d.AddMonths(n); break;
                case "dayofyear": case "dy": case "y": case "day": case "dd": case "d": case "weekday": case "dw": case "w": d = d.AddDays(n); break;
                case "week": case "wk": case "ww": d = d.AddDays(7 * n); break;
                case "hour": case "hh": d = d.AddHours(n); break;
                case "minute": case "mi": case "n": d = d.AddMinutes(n); break;
                case "second": case "ss": case "s": d = d.AddSeconds(n); break;
                case "millisecond": case "ms": d = d.AddMilliseconds(n); break;
                default: throw new ArgumentException("DATEADD: unknown date part " + a[0]);
            }
            return d.ToString(Values.DateFormat, CultureInfo.InvariantCulture);
        }

        public static void Bind(SQLiteConnection connection)
        {
            foreach (var f in All)
                connection.BindFunction(new SQLiteFunctionAttribute(f.Name, f.Args, FunctionType.Scalar), new Function(f.Body));
        }
    }

    /// <summary>
    /// SQL Server forms that SQLite reads otherwise, leaving string literals alone:
    /// - DATEADD's bare date part (DATEADD(year, 0, d)) becomes a string, which SqlServerFunctions' DATEADD takes;
    /// - INFORMATION_SCHEMA.VIEWS becomes the schema's views from sqlite_master, with TABLE_NAME.
    /// </summary>
    internal static class SqlServerForms
    {
        private static readonly Regex Token = new Regex(
            @"'(?:[^']|'')*'" +
            @"|(?<=(?<![\w.])DATEADD\s*\(\s*)(?<part>[A-Za-z]+)(?=\s*,)" +
            @"|(?<views>(?<![\w.])INFORMATION_SCHEMA\s*\.\s*VIEWS\b)",
            RegexOptions.IgnoreCase | RegexOptions.Compiled);

        public static string Translate(string sql) =>
            sql == null ? null : Token.Replace(sql, m =>
                m.Groups["part"].Success ? "'" + m.Value + "'" : m.Groups["views"].Success ? "(SELECT name AS TABLE_NAME FROM sqlite_master WHERE type = 'view')" : m.Value);
    }
}

namespace System.Data.Entity.Infrastructure
{
    /// <summary>The result of Database.SqlQuery: the query runs again each time it is enumerated.</summary>
    public class DbRawSqlQuery<TElement> : IEnumerable<TElement>
    {
        private readonly Func<List<TElement>> run;
        private readonly string sql;

        internal DbRawSqlQuery(Func<List<TElement>> run, string sql)
        {
            this.run = run;
            this.sql = sql;
        }

        public IEnumerator<TElement> GetEnumerator() => run().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public override string ToString() => sql;
    }
}
