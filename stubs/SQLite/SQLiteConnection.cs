// Stand-in for SQLite.Net.SQLiteConnection (SQLite.Net-PCL): a shim over the sqlite-net-pcl
// package's connection. The table and its columns come from the row class's SQLite.Net attributes
// (its [Table] name, one column per property); rows are written and read with real SQL, and
// Table<T>().Where(...) becomes a WHERE clause.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace SQLite.Net
{
    // Inside the namespace, so that these come before sqlite-net's own attributes in SQLite.
    using SQLite.Net.Attributes;
    using SQLite.Net.Interop;

    public class SQLiteConnection : IDisposable
    {
        readonly global::SQLite.SQLiteConnection conn;

        /// <summary>
        /// Opens (or creates) the database file.
        /// </summary>
        public SQLiteConnection(ISQLitePlatform sqlitePlatform, string databasePath)
        {
            conn = new global::SQLite.SQLiteConnection(databasePath);
        }

        /// <summary>
        /// The table of a row class: its name and its columns, the autoincrement key apart.
        /// </summary>
        internal sealed class Mapping
        {
            static readonly ConcurrentDictionary<Type, Mapping> all = new ConcurrentDictionary<Type, Mapping>();

            public string Table;
            public PropertyInfo[] Columns;
            public PropertyInfo AutoKey;

            public static Mapping Of(Type type) => all.GetOrAdd(type, t => new Mapping
            {
                Table = t.GetCustomAttribute<TableAttribute>()?.Name ?? t.Name,
                Columns = t.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanRead && p.CanWrite).ToArray(),
                AutoKey = t.GetProperties().FirstOrDefault(p => p.IsDefined(typeof(AutoIncrementAttribute))),
            });
        }

        static string SqlType(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type == typeof(bool) || type == typeof(byte) || type == typeof(short) || type == typeof(ushort) || type == typeof(int) || type == typeof(uint) || type == typeof(long) || type.IsEnum)
                return "integer";
            if (type == typeof(float) || type == typeof(double) || type == typeof(decimal))
                return "float";
            if (type == typeof(string))
                return "varchar";
            if (type == typeof(DateTime))
                return "bigint";
            throw new NotSupportedException("No SQLite column type for " + type);
        }

        static string Literal(object value) => value switch
        {
            null => "null",
            bool b => b ? "1" : "0",
            string s => "'" + s.Replace("'", "''") + "'",
            _ => Convert.ToString(value, CultureInfo.InvariantCulture),
        };

        /// <summary>
        /// Creates the row class's table when the file lacks it.
        /// </summary>
        public int CreateTable<T>() where T : new()
        {
            var map = Mapping.Of(typeof(T));
            var columns = map.Columns.Select(p =>
            {
                var key = p.IsDefined(typeof(PrimaryKeyAttribute));
                var fallback = p.GetCustomAttribute<DefaultAttribute>();
                return $"\"{p.Name}\" {SqlType(p.PropertyType)}" + (key ? " primary key" : "") + (p == map.AutoKey ? " autoincrement" : "") +
                    (key || p.IsDefined(typeof(NotNullAttribute)) ? " not null" : "") +
                    (fallback == null ? "" : " default (" + Literal(fallback.UsePropertyValue ? p.GetValue(new T()) : fallback.Value) + ")");
            });
            return Execute($"create table if not exists \"{map.Table}\" ({string.Join(", ", columns)})");
        }

        /// <summary>
        /// Inserts the row and sets its autoincrement key; gives the count of rows added.
        /// </summary>
        public int Insert(object obj)
        {
            var map = Mapping.Of(obj.GetType());
            var columns = map.Columns.Where(p => p != map.AutoKey).ToArray();
            lock (conn)
            {
                var added = conn.Execute($"insert into \"{map.Table}\" ({string.Join(", ", columns.Select(p => $"\"{p.Name}\""))}) values ({string.Join(", ", columns.Select(p => "?"))})",
                    columns.Select(p => p.GetValue(obj)).ToArray());
                if (map.AutoKey != null)
                    map.AutoKey.SetValue(obj, Convert.ChangeType(conn.ExecuteScalar<long>("select last_insert_rowid()"), map.AutoKey.PropertyType));
                return added;
            }
        }

        /// <summary>
        /// Runs the action in one transaction, rolled back when it throws.
        /// </summary>
        public void RunInTransaction(Action action)
        {
            lock (conn)
                conn.RunInTransaction(action);
        }

        /// <summary>
        /// Runs the SQL with its ? parameters; gives the count of rows changed.
        /// </summary>
        public int Execute(string query, params object[] args)
        {
            lock (conn)
                return conn.Execute(query, args);
        }

        internal List<T> Query<T>(string query, object[] args) where T : new()
        {
            lock (conn)
                return conn.Query<T>(query, args);
        }

        internal TScalar Scalar<TScalar>(string query, object[] args)
        {
            lock (conn)
                return conn.ExecuteScalar<TScalar>(query, args);
        }

        /// <summary>
        /// A query over the row class's table.
        /// </summary>
        public TableQuery<T> Table<T>() where T : new() => new TableQuery<T>(this, Mapping.Of(typeof(T)).Table, null, new object[0], null);

        public void Dispose()
        {
            lock (conn)
                conn.Dispose();
        }
    }

    /// <summary>
    /// A SELECT over one table: Where adds to its WHERE clause (before Take), Take sets its LIMIT.
    /// </summary>
    public sealed class TableQuery<T> : IEnumerable<T> where T : new()
    {
        static readonly Dictionary<ExpressionType, string> operators = new Dictionary<ExpressionType, string>
        {
            [ExpressionType.Equal] = "=", [ExpressionType.NotEqual] = "!=", [ExpressionType.LessThan] = "<",
            [ExpressionType.LessThanOrEqual] = "<=", [ExpressionType.GreaterThan] = ">", [ExpressionType.GreaterThanOrEqual] = ">=",
            [ExpressionType.AndAlso] = "and", [ExpressionType.OrElse] = "or",
        };

        readonly SQLiteConnection connection;
        readonly string table, where;
        readonly object[] args;
        readonly int? limit;

        internal TableQuery(SQLiteConnection connection, string table, string where, object[] args, int? limit)
        {
            this.connection = connection;
            this.table = table;
            this.where = where;
            this.args = args;
            this.limit = limit;
        }

        string Select => $"select * from \"{table}\"" + (where == null ? "" : " where " + where) + (limit == null ? "" : " limit " + limit);

        /// <summary>
        /// Keeps the rows the predicate holds for (comparisons of columns and values, and, or, not).
        /// </summary>
        public TableQuery<T> Where(Expression<Func<T, bool>> predicate)
        {
            var values = new List<object>(args);
            var sql = Sql(predicate.Body, values);
            return new TableQuery<T>(connection, table, where == null ? sql : $"({where}) and {sql}", values.ToArray(), limit);
        }

        /// <summary>
        /// Keeps at most count rows.
        /// </summary>
        public TableQuery<T> Take(int count) => new TableQuery<T>(connection, table, where, args, count);

        /// <summary>
        /// The count of rows the query gives.
        /// </summary>
        public int Count() => connection.Scalar<int>($"select count(*) from ({Select})", args);

        public IEnumerator<T> GetEnumerator() => connection.Query<T>(Select, args).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        static string Sql(Expression e, List<object> values)
        {
            switch (e)
            {
                case BinaryExpression b when operators.ContainsKey(b.NodeType):
                    if ((b.NodeType == ExpressionType.Equal || b.NodeType == ExpressionType.NotEqual) && !IsColumn(b.Right) && Value(b.Right) == null)
                        return $"({Sql(b.Left, values)} is {(b.NodeType == ExpressionType.Equal ? "" : "not ")}null)";
                    return $"({Sql(b.Left, values)} {operators[b.NodeType]} {Sql(b.Right, values)})";
                case UnaryExpression u when u.NodeType == ExpressionType.Convert:
                    return Sql(u.Operand, values);
                case UnaryExpression u when u.NodeType == ExpressionType.Not:
                    return $"not ({Sql(u.Operand, values)})";
                case MemberExpression m when m.Expression is ParameterExpression:
                    return $"\"{m.Member.Name}\"";
                default:
                    values.Add(Value(e));
                    return "?";
            }
        }

        static bool IsColumn(Expression e) => e is MemberExpression { Expression: ParameterExpression } || e is UnaryExpression { NodeType: ExpressionType.Convert } u && IsColumn(u.Operand);

        static object Value(Expression e) => e is ConstantExpression c ? c.Value : Expression.Lambda(e).Compile().DynamicInvoke();
    }
}
