// Stand-in for the client platform (Biz.Client): the signed-in session and the application
// server's data access, working against the SQLite database file the host names.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;

namespace Zalsatix.GS.Public.Biz.Client
{
    public class PubFunctionClient
    {
        private static PubFunctionClient current;
        private readonly Dictionary<string, string> login;
        private readonly string connectionString;

        private PubFunctionClient(IDictionary<string, string> loginValues, string databaseFile)
        {
            login = new Dictionary<string, string>(loginValues, StringComparer.OrdinalIgnoreCase);
            connectionString = "Data Source=" + databaseFile + ";Version=3";
        }

        public static PubFunctionClient Current
        {
            get
            {
                if (current == null) throw new InvalidOperationException("No user is signed in.");
                return current;
            }
        }

        /// <summary>Signs in with the given login values; creates the database from the schema when the file is missing.</summary>
        public static void SignIn(IDictionary<string, string> loginValues, string databaseFile, string schemaFile)
        {
            bool create = !File.Exists(databaseFile);
            current = new PubFunctionClient(loginValues, databaseFile);
            if (create)
                current.Execute(File.ReadAllText(schemaFile));
        }

        public string GetLoginValue(string module, string key)
        {
            string value;
            return login.TryGetValue(key, out value) ? value : "";
        }

        /// <summary>The current date in the form the date boxes show (yyyy.MM.dd).</summary>
        public string GetCurrentDate()
        {
            return DateTime.Today.ToString("yyyy.MM.dd");
        }

        /// <summary>Runs SQL handed over by a form as it is; the year suffix @YY@ of table names is dropped and
        /// isnull(a,b), which SQLite reads as an operator, becomes its SQLite name ifnull(a,b).</summary>
        public DataSet ExecSQL(string sql)
        {
            return Query(sql);
        }

        internal SqliteConnection Open()
        {
            var connection = new SqliteConnection(connectionString);
            connection.Open();
            return connection;
        }

        private static SqliteCommand Command(SqliteConnection connection, string sql, object[] args)
        {
            var command = connection.CreateCommand();
            command.CommandText = System.Text.RegularExpressions.Regex.Replace(sql.Replace("@YY@", ""), @"\bisnull\s*\(", "ifnull(", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            for (int i = 0; i < args.Length; i++)
                command.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
            return command;
        }

        /// <summary>Runs a query whose values are given as parameters @p0, @p1, ...</summary>
        public DataSet Query(string sql, params object[] args)
        {
            var result = new DataSet();
            using (var connection = Open())
            using (var command = Command(connection, sql, args))
            using (var reader = command.ExecuteReader())
            {
                do
                {
                    DataTable table = result.Tables.Add();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        string name = reader.GetName(i);
                        for (int n = 1; table.Columns.Contains(name); n++) name = reader.GetName(i) + n;
                        table.Columns.Add(name, ColumnType(reader.GetDataTypeName(i)));
                    }
                    while (reader.Read())
                    {
                        var values = new object[reader.FieldCount];
                        for (int i = 0; i < values.Length; i++)
                            values[i] = reader.IsDBNull(i) ? DBNull.Value
                                : table.Columns[i].DataType == typeof(double) ? reader.GetDouble(i)
                                : table.Columns[i].DataType == typeof(string) ? (object)reader.GetValue(i).ToString()
                                : reader.GetValue(i);
                        table.Rows.Add(values);
                    }
                } while (reader.NextResult());
            }
            if (result.Tables.Count == 0) result.Tables.Add();
            result.AcceptChanges();
            return result;
        }

        /// <summary>Declared TEXT gives a string column, REAL a double one (read in full precision); anything else keeps its value.</summary>
        private static Type ColumnType(string declared)
        {
            declared = (declared ?? "").ToUpperInvariant();
            if (declared == "TEXT") return typeof(string);
            if (declared == "REAL" || declared == "DOUBLE" || declared == "FLOAT") return typeof(double);
            return typeof(object);
        }

        /// <summary>Runs a statement whose values are given as parameters @p0, @p1, ...; returns the rows changed.</summary>
        public int Execute(string sql, params object[] args)
        {
            using (var connection = Open())
            using (var command = Command(connection, sql, args))
                return command.ExecuteNonQuery();
        }

        /// <summary>Runs an update statement handed over by a form as it is; returns the rows changed.</summary>
        public int ExecuteUpdateSql(string sql)
        {
            return Execute(sql);
        }

        // ------------------------------------------------------------------ bill numbering
        // Numbers are kept in table BILLCODE, one row per number handed out: its class, its prefix
        // (first prefix + second prefix), its sequence and its state, 'U' taken or 'F' free (released).
        // A number is prefix + sequence of at least four digits, e.g. "01" + "0101" + "0007".

        /// <summary>"1" when the numbers of the class are kept in series: the stand-in hands released
        /// numbers out again before new ones, so every class is; "0" for no class.</summary>
        public string BillCodeIsInSeries(string classSet)
        {
            return string.IsNullOrEmpty(classSet) ? "0" : "1";
        }

        /// <summary>Takes the next number of the class and prefixes: the lowest released one, else one
        /// past the highest handed out. The number stays taken until it is released
        /// (BillCodeSaveBillFlowNoRecords with "delete").</summary>
        public string GenerateCode(string classSet, string prefix1, string prefix2)
        {
            string cls = classSet ?? "";
            string prefix = (prefix1 ?? "") + (prefix2 ?? "");
            long number;
            using (var connection = Open())
            using (var transaction = connection.BeginTransaction())
            {
                object free = Scalar(connection, transaction,
                    "SELECT MIN(BILLCODE_NO) FROM BILLCODE WHERE BILLCODE_CLASS = @p0 AND BILLCODE_PREFIX = @p1 AND BILLCODE_STATE = 'F'",
                    cls, prefix);
                if (free != null && !(free is DBNull))
                {
                    number = Convert.ToInt64(free);
                    Run(connection, transaction,
                        "UPDATE BILLCODE SET BILLCODE_STATE = 'U' WHERE BILLCODE_CLASS = @p0 AND BILLCODE_PREFIX = @p1 AND BILLCODE_NO = @p2",
                        cls, prefix, number);
                }
                else
                {
                    number = Convert.ToInt64(Scalar(connection, transaction,
                        "SELECT IFNULL(MAX(BILLCODE_NO), 0) FROM BILLCODE WHERE BILLCODE_CLASS = @p0 AND BILLCODE_PREFIX = @p1",
                        cls, prefix)) + 1;
                    Run(connection, transaction,
                        "INSERT INTO BILLCODE (BILLCODE_CLASS, BILLCODE_PREFIX, BILLCODE_NO, BILLCODE_STATE) VALUES (@p0, @p1, @p2, 'U')",
                        cls, prefix, number);
                }
                transaction.Commit();
            }
            return prefix + number.ToString("D4");
        }

        /// <summary>Records a number of the class as used ("save") or releases it ("delete"), so that
        /// the next GenerateCode hands it out again. The prefixes may be missing (a form that did not
        /// generate a number); the number is then found among the numbers of its class.</summary>
        public void BillCodeSaveBillFlowNoRecords(string classSet, string prefix1, string prefix2, string billCode, string flag)
        {
            string cls = classSet ?? "";
            string code = (billCode ?? "").Trim();
            string action = (flag ?? "").Trim().ToLowerInvariant();
            if (code.Length == 0) return;
            if (action != "save" && action != "delete")
                throw new ArgumentException("Unknown bill-number action: " + flag);
            string given = (prefix1 ?? "") + (prefix2 ?? "");
            using (var connection = Open())
            using (var transaction = connection.BeginTransaction())
            {
                // the prefixes this number may belong to: the given ones, then those of the class, longest first
                var prefixes = new List<string>();
                if (given.Length > 0) prefixes.Add(given);
                using (var command = Command(connection,
                    "SELECT DISTINCT BILLCODE_PREFIX FROM BILLCODE WHERE BILLCODE_CLASS = @p0 ORDER BY LENGTH(BILLCODE_PREFIX) DESC",
                    new object[] { cls }))
                {
                    command.Transaction = transaction;
                    using (var reader = command.ExecuteReader())
                        while (reader.Read())
                        {
                            string known = reader.IsDBNull(0) ? "" : reader.GetString(0);
                            if (!prefixes.Contains(known)) prefixes.Add(known);
                        }
                }
                string state = action == "save" ? "U" : "F";
                bool done = false;
                foreach (string prefix in prefixes)
                {
                    long number;
                    if (!SplitCode(code, prefix, out number)) continue;
                    if (Run(connection, transaction,
                        "UPDATE BILLCODE SET BILLCODE_STATE = @p3 WHERE BILLCODE_CLASS = @p0 AND BILLCODE_PREFIX = @p1 AND BILLCODE_NO = @p2",
                        cls, prefix, number, state) > 0)
                    {
                        done = true;
                        break;
                    }
                }
                // a number of the given prefixes that was not handed out here (typed in): keep it from
                // being handed out later; releasing a number never handed out does nothing
                long own;
                if (!done && action == "save" && given.Length > 0 && SplitCode(code, given, out own))
                    Run(connection, transaction,
                        "INSERT INTO BILLCODE (BILLCODE_CLASS, BILLCODE_PREFIX, BILLCODE_NO, BILLCODE_STATE) VALUES (@p0, @p1, @p2, 'U')",
                        cls, given, own);
                transaction.Commit();
            }
        }

        // code = prefix + digits
        private static bool SplitCode(string code, string prefix, out long number)
        {
            number = 0;
            if (!code.StartsWith(prefix, StringComparison.Ordinal)) return false;
            string digits = code.Substring(prefix.Length);
            if (digits.Length == 0 || digits.Length > 18) return false;
            foreach (char c in digits)
                if (c < '0' || c > '9') return false;
            number = long.Parse(digits);
            return true;
        }

        private static object Scalar(SqliteConnection connection, SqliteTransaction transaction, string sql, params object[] args)
        {
            using (var command = Command(connection, sql, args))
            {
                command.Transaction = transaction;
                return command.ExecuteScalar();
            }
        }

        private static int Run(SqliteConnection connection, SqliteTransaction transaction, string sql, params object[] args)
        {
            using (var command = Command(connection, sql, args))
            {
                command.Transaction = transaction;
                return command.ExecuteNonQuery();
            }
        }
    }
}
