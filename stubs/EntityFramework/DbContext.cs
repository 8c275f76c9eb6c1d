// Stand-in for Entity Framework 6 / SQL Server over SQLite: the context, its change tracking
// (an identity map with a snapshot of each row) and SaveChanges.
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Common;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace System.Data.Entity
{
    public class DbContext : IDisposable
    {
        private enum State { Unchanged, Added, Deleted }

        private sealed class Entry
        {
            public object Entity;
            public EntityMap Map;
            public State State;
            public object[] Snapshot;
            public long Seq;
        }

        private sealed class Cached
        {
            public string Stamp;
            public IList Rows;
        }

        private sealed class SameInstance : IEqualityComparer<object>
        {
            public static readonly SameInstance Instance = new SameInstance();
            public new bool Equals(object a, object b) => ReferenceEquals(a, b);
            public int GetHashCode(object o) => RuntimeHelpers.GetHashCode(o);
        }

        private readonly Dictionary<Type, object> sets = new Dictionary<Type, object>();
        private readonly Dictionary<object, Entry> entries = new Dictionary<object, Entry>(SameInstance.Instance);
        private readonly Dictionary<Tuple<Type, object>, Entry> byKey = new Dictionary<Tuple<Type, object>, Entry>();
        private readonly Dictionary<Type, Cached> tables = new Dictionary<Type, Cached>();
        private long seq;

        public DbContext(string nameOrConnectionString)
        {
            Database = new Database(ResolveConnectionString(nameOrConnectionString));
            Configuration = new DbContextConfiguration();
            foreach (var p in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
                if (p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(DbSet<>) && p.SetMethod != null)
                    p.SetValue(this, SetFor(p.PropertyType.GetGenericArguments()[0]));
        }

        public Database Database { get; }

        public DbContextConfiguration Configuration { get; }

        public DbSet<T> Set<T>() where T : class => (DbSet<T>)SetFor(typeof(T));

        private object SetFor(Type type)
        {
            if (!sets.TryGetValue(type, out var set))
                sets[type] = set = Activator.CreateInstance(typeof(DbSet<>).MakeGenericType(type),
                    BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { this }, null);
            return set;
        }

        /// <summary>"name=X" or "X" is looked up in the config file; anything else is the connection string itself.</summary>
        private static string ResolveConnectionString(string nameOrConnectionString)
        {
            var s = (nameOrConnectionString ?? throw new ArgumentNullException(nameof(nameOrConnectionString))).Trim();
            // A bare name that is not in the config file throws here, whereas EF6 takes such a
            // name as a database name and connects by convention, throwing only for the name=
            // form.
            var name = s.StartsWith("name=", StringComparison.OrdinalIgnoreCase) ? s.Substring(5).Trim() : s.Contains("=") ? null : s;
            if (name != null)
                s = ConfigurationManager.ConnectionStrings[name]?.ConnectionString
                    ?? throw new InvalidOperationException("No connection string named '" + name + "' could be found in the application config file.");
            // An EF "metadata=...;provider connection string=..." string carries the provider's string inside.
            var builder = new DbConnectionStringBuilder { ConnectionString = s };
            return builder.TryGetValue("provider connection string", out var inner) ? (string)inner : s;
        }

        // ---- tracking, used by DbSet<T> ----

        private Entry Track(object entity, EntityMap map, State state)
        {
            var e = new Entry { Entity = entity, Map = map, State = state, Snapshot = map.GetValues(entity), Seq = ++seq };
            entries[entity] = e;
            if (state != State.Added) byKey[Tuple.Create(map.Type, map.KeyOf(entity))] = e;
            return e;
        }

        private void Forget(Entry e)
        {
            entries.Remove(e.Entity);
            var k = Tuple.Create(e.Map.Type, e.Map.KeyOf(e.Entity));
            if (byKey.TryGetValue(k, out var found) && found == e) byKey.Remove(k);
        }

        private static bool IsModified(Entry e) =>
            e.State == State.Unchanged && !e.Map.GetValues(e.Entity).Zip(e.Snapshot, Values.Same).All(x => x);

        internal void AddEntity(object entity, EntityMap map)
        {
            if (entity == null) throw new ArgumentNullException(nameof(entity));
            if (!entries.TryGetValue(entity, out var e)) Track(entity, map, State.Added);
            else if (e.State == State.Deleted) e.State = State.Unchanged;
        }

        internal void RemoveEntity(object entity, EntityMap map)
        {
            if (entity == null) throw new ArgumentNullException(nameof(entity));
            if (!entries.TryGetValue(entity, out var e))
                throw new InvalidOperationException("The object cannot be deleted because it was not found in the ObjectStateManager.");
            if (e.State == State.Added) Forget(e);
            else e.State = State.Deleted;
        }

        internal void AttachEntity(object entity, EntityMap map)
        {
            if (entity == null) throw new ArgumentNullException(nameof(entity));
            if (entries.ContainsKey(entity)) return;
            // Reading a table tracks all its rows, where EF would track only those a query returned; so an
            // unchanged row of the same key gives way to the attached instance instead of failing as in EF.
            if (byKey.TryGetValue(Tuple.Create(map.Type, map.KeyOf(entity)), out var other))
            {
                if (other.State != State.Unchanged || IsModified(other))
                    throw new InvalidOperationException("Attaching an entity of type '" + map.Type.FullName +
                        "' failed because another entity of the same type already has the same primary key value.");
                Forget(other);
                tables.Remove(map.Type);
            }
            Track(entity, map, State.Unchanged);
        }

        internal T Find<T>(EntityMap map, object[] keyValues) where T : class
        {
            // Only a single-column key is supported, so any other count of key values throws,
            // while EF6 accepts as many values as the entity's composite key has, in key order.
            if (keyValues == null || keyValues.Length != 1)
                throw new ArgumentException("The number of primary key values passed must match the number of key values defined on the entity (1).");
            var key = Values.ToClr(keyValues[0], map.Key.PropertyType);
            Entry Lookup() => byKey.TryGetValue(Tuple.Create(map.Type, key), out var e) ? e
                : entries.Values.FirstOrDefault(x => x.Map == map && x.State == State.Added && Equals(map.KeyOf(x.Entity), key));
            var found = Lookup();
            // On a miss the whole table is read and every row tracked, whereas EF6 queries the
            // database for the one key and tracks only that row.
            if (found == null) { Rows<T>(map); found = Lookup(); }
            return found == null || found.State == State.Deleted ? null : (T)found.Entity;
        }

        /// <summary>
        /// The table's rows, each the tracked instance for its key. The list is reused while the database has not
        /// changed (see Database.Stamp), so queries that use a DbSet inside another query's lambda stay fast.
        /// A tracked row with no local changes is refreshed from the database when the table is read again.
        /// </summary>
        internal List<T> Rows<T>(EntityMap map) where T : class
        {
            var stamp = Database.Stamp();
            if (tables.TryGetValue(typeof(T), out var cached) && cached.Stamp == stamp) return (List<T>)cached.Rows;
            var rows = new List<T>();
            using (var cmd = Database.Command("SELECT * FROM \"" + map.Table + "\"", null))
            using (var r = cmd.ExecuteReader())
            {
                var props = Enumerable.Range(0, r.FieldCount).Select(i => map.IndexOf(r.GetName(i))).ToArray();
                var keyOrdinal = Array.FindIndex(props, c => c >= 0 && map.Columns[c] == map.Key);
                if (keyOrdinal < 0) throw new InvalidOperationException("Table " + map.Table + " has no column " + map.Key.Name + ".");
                while (r.Read())
                {
                    var key = Values.ToClr(Values.Read(r, keyOrdinal), map.Key.PropertyType);
                    byKey.TryGetValue(Tuple.Create(map.Type, key), out var e);
                    var entity = e?.Entity ?? Activator.CreateInstance(typeof(T), true);
                    // Unlike EF6's default AppendOnly merge, which leaves an already tracked
                    // entity's values as they are when a query returns its row again, an unchanged
                    // tracked row here is overwritten with the stored values and its snapshot
                    // renewed.
                    if (e == null || (e.State == State.Unchanged && !IsModified(e)))
                    {
                        for (int i = 0; i < props.Length; i++)
                            if (props[i] >= 0)
                                map.Columns[props[i]].SetValue(entity, Values.ToClr(Values.Read(r, i), map.Columns[props[i]].PropertyType));
                        if (e == null) Track(entity, map, State.Unchanged);
                        else e.Snapshot = map.GetValues(entity);
                    }
                    rows.Add((T)entity);
                }
            }
            tables[typeof(T)] = new Cached { Stamp = stamp, Rows = rows };
            return rows;
        }

        // ---- saving ----

        /// <summary>Writes removed, changed and added rows (in that order) in one transaction; returns how many.</summary>
        public virtual int SaveChanges()
        {
            // Commands are ordered only by state (deletes, then updates, then inserts) and then by
            // tracking order, not by the foreign-key dependencies EF6 sorts its commands by.
            var work = entries.Values.Where(e => e.State != State.Unchanged || IsModified(e))
                .OrderBy(e => e.State == State.Deleted ? 0 : e.State == State.Unchanged ? 1 : 2).ThenBy(e => e.Seq).ToList();
            if (work.Count == 0) return 0;
            var newKeys = new Dictionary<Entry, object>();
            Database.Write(() =>
            {
                foreach (var e in work)
                {
                    var key = WriteEntry(e);
                    if (key != null) newKeys[e] = key;
                }
            });
            foreach (var e in work)
            {
                if (e.State == State.Deleted) { Forget(e); continue; }
                if (newKeys.TryGetValue(e, out var key)) e.Map.Key.SetValue(e.Entity, Values.ToClr(key, e.Map.Key.PropertyType));
                Forget(e);
                Track(e.Entity, e.Map, State.Unchanged).Seq = e.Seq;
            }
            return work.Count;
        }

        /// <summary>Runs the INSERT, UPDATE or DELETE for one entry; returns the key SQLite assigned, if any.</summary>
        private object WriteEntry(Entry e)
        {
            var map = e.Map;
            var table = "\"" + map.Table + "\"";
            var keyColumn = "\"" + map.Key.Name + "\"";
            var current = map.GetValues(e.Entity);
            var columns = Database.TableColumns(map.Table);
            var names = new List<string>();
            var values = new List<object>();
            void Use(int i) { names.Add("\"" + map.Columns[i].Name + "\""); values.Add(current[i]); }
            bool InTable(int i) => columns.Count == 0 || columns.Contains(map.Columns[i].Name); // no such table: let SQLite say so

            if (e.State == State.Added)
            {
                var key = map.KeyOf(e.Entity);
                // An integral key of zero is always left out for SQLite to assign, whereas EF6
                // decides by the key's configured DatabaseGeneratedOption and inserts zero when
                // the key is not store-generated.
                var generated = map.KeyIsIntegral && Convert.ToInt64(key) == 0;
                for (int i = 0; i < current.Length; i++)
                    if (InTable(i) && !(generated && map.Columns[i] == map.Key)) Use(i);
                var sql = "INSERT INTO " + table + " (" + string.Join(", ", names) + ") VALUES (" +
                          string.Join(", ", names.Select((n, i) => "{" + i + "}")) + ")";
                Database.Execute(sql, values.ToArray());
                return generated ? Database.Query<long>("SELECT last_insert_rowid()", null).Single() : (object)null;
            }

            var keyValue = e.Snapshot[Array.IndexOf(map.Columns, map.Key)];
            int count;
            if (e.State == State.Deleted)
                count = Database.Execute("DELETE FROM " + table + " WHERE " + keyColumn + " = {0}", new[] { keyValue });
            else
            {
                for (int i = 0; i < current.Length; i++)
                    if (InTable(i) && !Values.Same(current[i], e.Snapshot[i])) Use(i);
                if (names.Count == 0) return null; // only properties without a column changed
                values.Add(keyValue);
                count = Database.Execute("UPDATE " + table + " SET " + string.Join(", ", names.Select((n, i) => n + " = {" + i + "}")) +
                                         " WHERE " + keyColumn + " = {" + names.Count + "}", values.ToArray());
            }
            if (count != 1)
                throw new DbUpdateConcurrencyException("Store update, insert, or delete statement affected an unexpected number of rows (" +
                    count + "). Entities may have been modified or deleted since entities were loaded.");
            return null;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing) Database.Close();
        }
    }
}

namespace System.Data.Entity.Infrastructure
{
    /// <summary>Settings kept for the program's sake; they change nothing here.</summary>
    public class DbContextConfiguration
    {
        public bool AutoDetectChangesEnabled { get; set; } = true;
        public bool ValidateOnSaveEnabled { get; set; } = true;
        public bool LazyLoadingEnabled { get; set; } = true;
        public bool ProxyCreationEnabled { get; set; } = true;
    }
}
