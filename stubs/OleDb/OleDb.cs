// Stand-in for the Jet OLE DB provider (System.Data.OleDb), which runs on Windows only. It hands the
// work on to SQLite through Microsoft.Data.Sqlite, so the database file is an SQLite file. Only the
// members that UserCompoent calls are here.
using System.Data.Common;
using System.Text;
using Microsoft.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : SqliteConnection
    {
        /// <summary>
        /// Takes the Data Source out of a Jet connection string and leaves the provider aside.
        /// </summary>
        public OleDbConnection(string connectionString)
            : base("Data Source=" + new DbConnectionStringBuilder { ConnectionString = connectionString }["Data Source"])
        {
        }
    }

    public class OleDbCommand : SqliteCommand
    {
        public OleDbCommand(string commandText) : base(commandText)
        {
        }

        public OleDbCommand(string commandText, OleDbConnection connection) : base(commandText, connection)
        {
        }

        /// <summary>
        /// Every way of running the command, ExecuteNonQuery and the adapter's reads among them,
        /// comes through here.
        /// </summary>
        public override SqliteDataReader ExecuteReader(CommandBehavior behavior)
        {
            BindByPosition();
            return base.ExecuteReader(behavior);
        }

        /// <summary>
        /// OLE DB binds each ? placeholder to the parameter at its position; SQLite binds by name,
        /// so each ? outside a quoted literal takes the name of its parameter.
        /// </summary>
        private void BindByPosition()
        {
            StringBuilder text = new StringBuilder();
            int position = 0;
            char quote = '\0';
            foreach (char c in CommandText)
            {
                if (quote != '\0')
                {
                    if (c == quote)
                    {
                        quote = '\0';
                    }
                }
                else if (c == '\'' || c == '"')
                {
                    quote = c;
                }
                else if (c == '?' && position < Parameters.Count)
                {
                    text.Append(Parameters[position++].ParameterName);
                    continue;
                }
                text.Append(c);
            }
            CommandText = text.ToString();
        }
    }

    public class OleDbDataAdapter : DbDataAdapter
    {
        public event EventHandler<RowUpdatingEventArgs> RowUpdating;

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        protected override void OnRowUpdating(RowUpdatingEventArgs value)
        {
            RowUpdating?.Invoke(this, value);
        }
    }

    public class OleDbCommandBuilder : DbCommandBuilder
    {
        /// <summary>
        /// The WHERE clause of the commands that it builds compares the key alone.
        /// </summary>
        public OleDbCommandBuilder(OleDbDataAdapter adapter)
        {
            ConflictOption = ConflictOption.OverwriteChanges;
            DataAdapter = adapter;
        }

        /// <summary>
        /// The base class sets Size to 0, which SQLite would take as a value cut to nothing.
        /// </summary>
        protected override void ApplyParameterInfo(DbParameter parameter, DataRow row, StatementType statementType, bool whereClause)
        {
            parameter.Size = -1;
        }

        protected override string GetParameterName(int parameterOrdinal)
        {
            return "@p" + parameterOrdinal;
        }

        protected override string GetParameterName(string parameterName)
        {
            return "@" + parameterName;
        }

        protected override string GetParameterPlaceholder(int parameterOrdinal)
        {
            return GetParameterName(parameterOrdinal);
        }

        protected override void SetRowUpdatingHandler(DbDataAdapter adapter)
        {
            OleDbDataAdapter oleDbAdapter = (OleDbDataAdapter)adapter;
            // The base class calls this with its current adapter to let go of it, and with a new
            // one, before taking it, to hook it.
            if (adapter == DataAdapter)
            {
                oleDbAdapter.RowUpdating -= OnRowUpdating;
            }
            else
            {
                oleDbAdapter.RowUpdating += OnRowUpdating;
            }
        }

        private void OnRowUpdating(object sender, RowUpdatingEventArgs e)
        {
            RowUpdatingHandler(e);
        }
    }
}
