// Stand-in for Entity Framework 6 / SQL Server over SQLite: how an entity class maps to a table,
// and how values are converted between .NET properties and SQLite.
using System.Collections.Concurrent;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;

namespace System.Data.Entity
{
    /// <summary>Table = class name; columns = public read/write properties of simple types; one key.</summary>
    internal sealed class EntityMap
    {
        private static readonly ConcurrentDictionary<Type, EntityMap> Maps = new ConcurrentDictionary<Type, EntityMap>();

        public readonly Type Type;
        public readonly string Table;
        public readonly PropertyInfo[] Columns;
        private readonly PropertyInfo key;

        public static EntityMap For(Type type) => Maps.GetOrAdd(type, t => new EntityMap(t));

        private EntityMap(Type type)
        {
            Type = type;
            Table = type.Name;
            Columns = type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0 && Values.IsSimple(p.PropertyType))
                .ToArray();
            key = Columns.FirstOrDefault(p => p.IsDefined(typeof(KeyAttribute), true))
                ?? Columns.FirstOrDefault(p => string.Equals(p.Name, "ID", StringComparison.OrdinalIgnoreCase))
                ?? Columns.FirstOrDefault(p => string.Equals(p.Name, type.Name + "ID", StringComparison.OrdinalIgnoreCase));
        }

        public PropertyInfo Key => key ?? throw new InvalidOperationException(
            "EntityType '" + Type.Name + "' has no key defined. Define the key for this EntityType.");

        /// <summary>An integral key that is 0 on insert is left to SQLite (INTEGER PRIMARY KEY) to assign.</summary>
        public bool KeyIsIntegral => Values.IsIntegral(Key.PropertyType);

        public object KeyOf(object entity) => Key.GetValue(entity);

        public object[] GetValues(object entity) => Columns.Select(p => p.GetValue(entity)).ToArray();

        public int IndexOf(string column) =>
            Array.FindIndex(Columns, p => string.Equals(p.Name, column, StringComparison.OrdinalIgnoreCase));
    }

    internal static class Values
    {
        /// <summary>DateTime values are stored and bound as this ISO text.</summary>
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss.FFFFFFF";
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        private static readonly Type[] SimpleTypes =
        {
            typeof(string), typeof(bool), typeof(byte), typeof(sbyte), typeof(short), typeof(ushort), typeof(int), typeof(uint),
            typeof(long), typeof(ulong), typeof(float), typeof(double), typeof(decimal), typeof(DateTime), typeof(Guid),
            typeof(byte[]), typeof(char), typeof(TimeSpan), typeof(DateTimeOffset),
        };

        private static readonly Type[] IntegralTypes = { typeof(byte), typeof(short), typeof(int), typeof(long) };

        public static bool IsSimple(Type t)
        {
            t = Nullable.GetUnderlyingType(t) ?? t;
            return t.IsEnum || SimpleTypes.Contains(t);
        }

        public static bool IsIntegral(Type t) => IntegralTypes.Contains(t);

        public static bool Same(object a, object b) =>
            a is byte[] x && b is byte[] y ? x.SequenceEqual(y) : Equals(a, b);

        /// <summary>A value read from SQLite (long, double, string, byte[], or what the provider made of it) as type t.</summary>
        public static object ToClr(object v, Type t)
        {
            var u = Nullable.GetUnderlyingType(t) ?? t;
            if (v == null || v is DBNull)
                return t.IsValueType && u == t ? Activator.CreateInstance(t) : null;
            if (u.IsInstanceOfType(v)) return v;
            var s = v as string;
            if (u.IsEnum) return s != null ? Enum.Parse(u, s, true) : Enum.ToObject(u, Convert.ToInt64(v, Inv));
            if (u == typeof(bool)) return s != null ? s == "1" || string.Equals(s, "true", StringComparison.OrdinalIgnoreCase) : Convert.ToDouble(v, Inv) != 0;
            if (u == typeof(DateTime)) return s != null ? DateTime.Parse(s, Inv) : Convert.ToDateTime(v, Inv);
            if (u == typeof(DateTimeOffset)) return DateTimeOffset.Parse(Convert.ToString(v, Inv), Inv);
            if (u == typeof(TimeSpan)) return TimeSpan.Parse(Convert.ToString(v, Inv), Inv);
            if (u == typeof(Guid)) return v is byte[] g ? new Guid(g) : Guid.Parse(Convert.ToString(v, Inv));
            if (u == typeof(decimal) && s != null) return decimal.Parse(s, NumberStyles.Float, Inv);
            if (u == typeof(byte[])) return s != null ? Encoding.UTF8.GetBytes(s) : v;
            if (u == typeof(string))
                return v is byte[] b ? Encoding.UTF8.GetString(b) : v is DateTime d ? d.ToString(DateFormat, Inv) : Convert.ToString(v, Inv);
            return Convert.ChangeType(v, u, Inv);
        }

        /// <summary>A .NET value as bound to a SQLite parameter.</summary>
        public static object ToDb(object v)
        {
            switch (v)
            {
                case null: return DBNull.Value;
                case DateTime d: return d.ToString(DateFormat, Inv);
                case DateTimeOffset o: return o.ToString("yyyy-MM-dd HH:mm:ss.FFFFFFFzzz", Inv);
                case TimeSpan ts: return ts.ToString("c", Inv);
                case bool b: return b ? 1L : 0L;
                case Guid g: return g.ToString();
                case char c: return c.ToString();
                case Enum e: return Convert.ToInt64(e, Inv);
                default: return v;
            }
        }

        /// <summary>A column of the current row; text the provider cannot parse for the declared type is read as text.</summary>
        public static object Read(IDataRecord r, int i)
        {
            try { return r.GetValue(i); }
            catch (FormatException) { return r.GetString(i); }
        }
    }
}
