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
            using (var adapter = new SqliteDataAdapter(Command(connection, sql, args)))
                adapter.Fill(result);
            if (result.Tables.Count == 0) result.Tables.Add();
            return result;
        }

        /// <summary>Runs a statement whose values are given as parameters @p0, @p1, ...; returns the rows changed.</summary>
        public int Execute(string sql, params object[] args)
        {
            using (var connection = Open())
            using (var command = Command(connection, sql, args))
                return command.ExecuteNonQuery();
        }
    }
}
