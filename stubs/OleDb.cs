// Stand-in for OLE DB and the Jet engine, which Mono does not have: only the System.Data.OleDb
// members that the program calls, handing each statement on to SQLite through Mono.Data.Sqlite.
// The Data Source of the connection string names the database file; when it is missing it is
// created from the Results schema (Results.sql) shipped in the same folder.
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        internal SqliteConnection sqlite;

        public OleDbConnection(string connectionString)
        {
            string fichero = Regex.Match(connectionString, @"Data Source=([^;]*)").Groups[1].Value
                .Replace('\\', Path.DirectorySeparatorChar);
            bool nueva = !File.Exists(fichero);
            sqlite = new SqliteConnection("Data Source=" + fichero);
            if (!nueva) return;
            sqlite.Open();
            using (SqliteCommand cmd = new SqliteCommand(File.ReadAllText(Path.Combine(Path.GetDirectoryName(fichero), "Results.sql")), sqlite))
                cmd.ExecuteNonQuery();
            sqlite.Close();
        }

        public void Open()
        {
            if (sqlite.State != ConnectionState.Open) sqlite.Open();
        }

        public void Close()
        {
            sqlite.Close();
        }
    }

    public class OleDbParameter
    {
        public object Value { get; set; }
    }

    /// <summary>OLE DB binds "?" by position, so names are ignored here too.</summary>
    public class OleDbParameterCollection : List<OleDbParameter>
    {
        public OleDbParameter Add(string name, OleDbType type, int size)
        {
            OleDbParameter p = new OleDbParameter();
            Add(p);
            return p;
        }

        public OleDbParameter AddWithValue(string name, object value)
        {
            OleDbParameter p = Add(name, OleDbType.Variant, 0);
            p.Value = value;
            return p;
        }
    }

    public class OleDbCommand
    {
        private string sql;
        private OleDbConnection conn;
        public CommandType CommandType { get; set; }
        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        public OleDbCommand(string sql, OleDbConnection conn)
        {
            this.sql = sql;
            this.conn = conn;
        }

        internal SqliteCommand Sqlite()
        {
            SqliteCommand cmd = new SqliteCommand(sql, conn.sqlite);
            foreach (OleDbParameter p in Parameters)
                cmd.Parameters.Add(new SqliteParameter { Value = p.Value });
            return cmd;
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand cmd = Sqlite())
                return cmd.ExecuteNonQuery();
        }
    }

    public class OleDbDataAdapter
    {
        public OleDbCommand SelectCommand { get; }

        public OleDbDataAdapter(string sql, OleDbConnection conn)
        {
            SelectCommand = new OleDbCommand(sql, conn);
        }

        public DataTable[] FillSchema(DataSet ds, SchemaType type, string table)
        {
            using (SqliteDataAdapter a = new SqliteDataAdapter(SelectCommand.Sqlite()))
                return a.FillSchema(ds, type, table);
        }

        public int Fill(DataSet ds, string table)
        {
            using (SqliteDataAdapter a = new SqliteDataAdapter(SelectCommand.Sqlite()))
                return a.Fill(ds, table);
        }
    }
}
