// Stand-in for SQL Server, which can't run on these machines: an ADO.NET provider with only the
// members that LINQ to SQL calls. It takes the T-SQL that LINQ to SQL writes for this program and
// runs it on SQLite through Mono.Data.Sqlite, parameters staying parameters.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Stubs.SqlServerStandIn
{
    public sealed class StandInFactory : DbProviderFactory
    {
        public static readonly StandInFactory Instance = new StandInFactory();

        public override DbConnection CreateConnection()
        {
            return new StandInConnection();
        }
    }

    public sealed class StandInConnection : DbConnection
    {
        internal readonly SqliteConnection Inner = new SqliteConnection();

        public override string ConnectionString
        {
            get { return Inner.ConnectionString; }
            set { Inner.ConnectionString = value; }
        }

        public override string Database
        {
            get { return Inner.Database; }
        }

        public override string DataSource
        {
            get { return Inner.DataSource; }
        }

        // LINQ to SQL writes its SQL Server 2008 dialect for this version.
        public override string ServerVersion
        {
            // A fixed value in this stub, whereas SqlConnection reports the version of the server
            // it is connected to.
            get { return "10.00.0000"; }
        }

        public override ConnectionState State
        {
            get { return Inner.State; }
        }

        public override void ChangeDatabase(string databaseName)
        {
            Inner.ChangeDatabase(databaseName);
        }

        public override void Open()
        {
            Inner.Open();
        }

        public override void Close()
        {
            Inner.Close();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return new StandInTransaction(this, Inner.BeginTransaction());
        }

        protected override DbCommand CreateDbCommand()
        {
            return new StandInCommand { Connection = this };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    public sealed class StandInTransaction : DbTransaction
    {
        private readonly StandInConnection connection;
        internal readonly SqliteTransaction Inner;

        internal StandInTransaction(StandInConnection connection, SqliteTransaction inner)
        {
            this.connection = connection;
            Inner = inner;
        }

        // LINQ to SQL refuses a transaction that reports another connection than its own.
        protected override DbConnection DbConnection
        {
            get { return connection; }
        }

        public override IsolationLevel IsolationLevel
        {
            get { return Inner.IsolationLevel; }
        }

        public override void Commit()
        {
            Inner.Commit();
        }

        public override void Rollback()
        {
            Inner.Rollback();
        }
    }

    public sealed class StandInCommand : DbCommand
    {
        private static readonly Regex Tokens = new Regex(@"N?'(?:[^']|'')*'|\[[^\]]*\]|@?\w+|\s+|.", RegexOptions.Singleline);
        private readonly SqliteCommand inner = new SqliteCommand();
        private StandInConnection connection;
        private StandInTransaction transaction;

        public override string CommandText { get; set; }

        public override int CommandTimeout
        {
            get { return inner.CommandTimeout; }
            set { inner.CommandTimeout = value; }
        }

        public override CommandType CommandType
        {
            get { return inner.CommandType; }
            set { inner.CommandType = value; }
        }

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource { get; set; }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set
            {
                connection = (StandInConnection)value;
                inner.Connection = connection == null ? null : connection.Inner;
            }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            // Parameters go straight into the inner SQLite command's collection, so they reach
            // SQLite as parameters and the translated text can keep their @names.
            get { return inner.Parameters; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return transaction; }
            set
            {
                transaction = (StandInTransaction)value;
                inner.Transaction = transaction == null ? null : transaction.Inner;
            }
        }

        public override void Cancel()
        {
            inner.Cancel();
        }

        /// <summary>
        /// Does nothing in this stub, whereas SqlCommand.Prepare creates a prepared version of the
        /// command on the server.
        /// </summary>
        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            // Gives a SqliteParameter where SqlCommand gives a SqlParameter.
            return inner.CreateParameter();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            // SqlCommand sends CommandText as written, but each Execute method here first rewrites
            // it for SQLite. CommandText itself stays T-SQL, and only the inner command holds the
            // rewritten text.
            inner.CommandText = Translate();
            return inner.ExecuteReader(behavior);
        }

        public override int ExecuteNonQuery()
        {
            inner.CommandText = Translate();
            return inner.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            inner.CommandText = Translate();
            return inner.ExecuteScalar();
        }

        /// <summary>
        /// Rewrites T-SQL for SQLite: a + that joins strings becomes ||, CONVERT(type, x) becomes
        /// CAST(x AS affinity), SCOPE_IDENTITY() becomes last_insert_rowid(), and a SELECT that follows
        /// a statement at the top level gets the ; that SQLite needs.
        /// </summary>
        internal string Translate()
        {
            int index = 0;
            List<object> tree = Parse(Tokens.Matches(CommandText).Cast<Match>().Select(m => m.Value).ToList(), ref index);
            Rewrite(tree, true);
            return Write(tree);
        }

        // A tree of tokens: a list per level, a parenthesized group being a nested list.
        private static List<object> Parse(List<string> tokens, ref int index)
        {
            var level = new List<object>();
            while (index < tokens.Count)
            {
                string token = tokens[index++];
                if (token == ")")
                    break;
                if (token == "(")
                    level.Add(Parse(tokens, ref index));
                else if (!string.IsNullOrWhiteSpace(token))
                    level.Add(token);
            }
            return level;
        }

        private static string Write(List<object> level)
        {
            return string.Join(" ", level.Select(item => item is string ? (string)item : "(" + Write((List<object>)item) + ")"));
        }

        // Rewrites a level in place and tells whether it is one string-valued expression. A term is a
        // group, a call (a name and its group) or a name, dotted or not; a run is terms joined by +.
        private bool Rewrite(List<object> level, bool top)
        {
            var terms = new List<int>();
            var ends = new List<int>();
            var strings = new List<bool>();
            for (int i = 0; i < level.Count; i++)
            {
                string token = level[i] as string;
                if (top && i > 0 && level[i - 1] is List<object> && "SELECT".Equals(token, StringComparison.OrdinalIgnoreCase))
                    level.Insert(i++, ";");
                if (token != null && !Regex.IsMatch(token, @"^(N?'|\[|@?\w)"))
                    continue;
                terms.Add(i);
                if (token == null)
                    strings.Add(Rewrite((List<object>)level[i], false));
                else if (i + 1 < level.Count && level[i + 1] is List<object>)
                    strings.Add(RewriteCall(level, i++));
                else
                {
                    while (i + 2 < level.Count && (string)level[i + 1] == "." && level[i + 2] is string)
                        i += 2;
                    strings.Add(token.StartsWith("'") || token.StartsWith("N'") || IsStringParameter(token));
                }
                ends.Add(i);
            }

            // Runs of terms joined by +: a run with a string term joins strings.
            bool single = false;
            for (int first = 0; first < terms.Count; )
            {
                int last = first;
                while (last + 1 < terms.Count && ends[last] + 2 == terms[last + 1] && (string)level[ends[last] + 1] == "+")
                    last++;
                bool isString = strings.Skip(first).Take(last - first + 1).Any(value => value);
                if (isString)
                    for (int term = first + 1; term <= last; term++)
                        level[terms[term] - 1] = "||";
                single = isString && terms[first] == 0 && ends[last] == level.Count - 1;
                first = last + 1;
            }
            return single;
        }

        // CONVERT(type, x) becomes CAST(x AS affinity) and SCOPE_IDENTITY() last_insert_rowid();
        // tells whether the call gives a string.
        private bool RewriteCall(List<object> level, int i)
        {
            var arguments = (List<object>)level[i + 1];
            string name = (string)level[i];
            if (name.Equals("SCOPE_IDENTITY", StringComparison.OrdinalIgnoreCase))
                level[i] = "last_insert_rowid";
            if (!name.Equals("CONVERT", StringComparison.OrdinalIgnoreCase))
            {
                Rewrite(arguments, false);
                return false;
            }

            string type = ((string)arguments[0]).ToLowerInvariant();
            string affinity = type.Contains("char") || type.Contains("text") ? "TEXT" : type.Contains("int") || type == "bit" ? "INTEGER" : "REAL";
            var expression = arguments.Skip(arguments.IndexOf(",") + 1).ToList();
            Rewrite(expression, false);
            level[i] = "CAST";
            level[i + 1] = expression.Concat(new object[] { "AS", affinity }).ToList();
            return affinity == "TEXT";
        }

        private bool IsStringParameter(string token)
        {
            return token.StartsWith("@") && inner.Parameters.Contains(token) && inner.Parameters[token].Value is string;
        }
    }
}
