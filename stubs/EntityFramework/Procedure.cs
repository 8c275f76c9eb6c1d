// Stand-in for SQL Server's stored procedures: "exec NAME args" runs the body that server/db/schema.sql keeps
// for NAME in SQL_PROCEDURE, with the arguments bound to the procedure's parameter names.
using System.Data.SQLite;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Data.Entity
{
    internal static class Procedure
    {
        internal static readonly Regex Exec = new Regex(@"^\s*EXEC(?:UTE)?\s+\[?(?<name>\w+)\]?(?<args>\s.*)?$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.Compiled);

        // An argument: a parameter of the call, by position or by name ("@dgt = @p0").
        private static readonly Regex Argument = new Regex(@"^\s*(?:(?<name>@\w+)\s*=\s*)?(?<value>@\w+)\s*$", RegexOptions.Compiled);

        /// <summary>If the command's text is "exec NAME args", makes it the procedure's body with its parameters.</summary>
        public static void Call(SQLiteCommand cmd)
        {
            var m = Exec.Match(cmd.CommandText);
            if (!m.Success) return;
            string name = m.Groups["name"].Value, names, body;
            using (var find = cmd.Connection.CreateCommand())
            {
                find.Transaction = cmd.Transaction;
                find.CommandText = "SELECT PARAMETERS, BODY FROM SQL_PROCEDURE WHERE NAME = @name";
                find.Parameters.Add(new SQLiteParameter("@name", name));
                using (var r = find.ExecuteReader())
                {
                    if (!r.Read()) throw new SQLiteException(SQLiteErrorCode.Error, "Could not find stored procedure '" + name + "'.");
                    names = r.IsDBNull(0) ? "" : r.GetString(0);
                    body = r.GetString(1);
                }
            }
            var parameters = names.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(n => n.Trim()).ToList();
            var values = parameters.Select(n => (object)DBNull.Value).ToArray();
            var given = cmd.Parameters.Cast<SQLiteParameter>().ToDictionary(p => p.ParameterName, p => p.Value, StringComparer.OrdinalIgnoreCase);
            var args = m.Groups["args"].Value.Trim();
            int position = 0;
            foreach (var arg in args.Length == 0 ? new string[0] : args.Split(','))
            {
                var a = Argument.Match(arg);
                int index = !a.Success ? -1 : a.Groups["name"].Success
                    ? parameters.FindIndex(n => string.Equals(n, a.Groups["name"].Value, StringComparison.OrdinalIgnoreCase)) : position++;
                if (index < 0 || index >= parameters.Count || !given.TryGetValue(a.Groups["value"].Value, out var value))
                    throw new SQLiteException(SQLiteErrorCode.Error, "Procedure " + name + " has no parameter for argument '" + arg.Trim() + "'.");
                values[index] = value;
            }
            cmd.Parameters.Clear();
            for (int i = 0; i < parameters.Count; i++)
                cmd.Parameters.Add(new SQLiteParameter(parameters[i], values[i]));
            cmd.CommandText = body;
        }
    }
}
