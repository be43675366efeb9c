// Stands in for Microsoft Jet's OLE DB provider (System.Data.OleDb), which Mono lacks, over SQLite:
// the Jet functions and comparisons the program's SQL uses, as SQLite functions bound on each connection.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal static class JetFunctions
    {
        /// <summary>
        /// Called once, before the first connection opens: SQLite binds them on every connection it opens
        /// </summary>
        public static void Register()
        {
            SqliteFunction.RegisterFunction(typeof(JetLike));
            SqliteFunction.RegisterFunction(typeof(JetUCase));
            SqliteFunction.RegisterFunction(typeof(JetText));
        }

        private static bool IsNull(object value)
        {
            return value == null || value is DBNull;
        }

        /// <summary>
        /// X LIKE Y: SQLite calls like(Y, X)
        /// </summary>
        [SqliteFunction(Name = "like", Arguments = 2, FuncType = FunctionType.Scalar)]
        private sealed class JetLike : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (IsNull(args[0]) || IsNull(args[1]))
                    return null;
                return JetSql.Like(Convert.ToString(args[1]), Convert.ToString(args[0])) ? 1L : 0L;
            }
        }

        [SqliteFunction(Name = "ucase", Arguments = 1, FuncType = FunctionType.Scalar)]
        private sealed class JetUCase : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                return IsNull(args[0]) ? null : Convert.ToString(args[0]).ToUpperInvariant();
            }
        }

        /// <summary>
        /// Jet compares and sorts text without case
        /// </summary>
        [SqliteFunction(Name = "JETTEXT", FuncType = FunctionType.Collation)]
        private sealed class JetText : SqliteFunction
        {
            public override int Compare(string param1, string param2)
            {
                return string.Compare(param1, param2, StringComparison.InvariantCultureIgnoreCase);
            }
        }
    }
}
