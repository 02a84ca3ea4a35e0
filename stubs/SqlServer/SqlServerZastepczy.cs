// ZASTĘPNIK (stub): stoi tu w miejscu SQL Servera Subiekta, którego nie da się tu mieć.
// Dostawca ADO.NET, który każde polecenie programu przekazuje do PostgreSQL przez Npgsql, przepisując
// tylko to, czego PostgreSQL nie czyta: nazwy w [nawiasach] na "cudzysłowy" i convert(bit, x)
// na cast(x as boolean). App.config nazywa go jako dostawcę połączenia "Baza"; kod programu go nie nazywa.
using System;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Npgsql;

namespace SqlServerZastepczy
{
    public sealed class Fabryka : DbProviderFactory
    {
        // DbProviderFactories szuka publicznego statycznego pola Instance.
        public static readonly Fabryka Instance = new Fabryka();

        public override DbConnection CreateConnection()
        {
            return new Polaczenie();
        }

        public override DbCommand CreateCommand()
        {
            return new Polecenie(new NpgsqlCommand());
        }

        public override DbParameter CreateParameter()
        {
            return new NpgsqlParameter();
        }
    }

    public sealed class Polaczenie : DbConnection
    {
        internal readonly NpgsqlConnection _conn = new NpgsqlConnection();

        public override string ConnectionString { get { return _conn.ConnectionString; } set { _conn.ConnectionString = value; } }
        public override string Database { get { return _conn.Database; } }
        public override string DataSource { get { return _conn.DataSource; } }
        public override string ServerVersion { get { return _conn.ServerVersion; } }
        public override ConnectionState State { get { return _conn.State; } }
        protected override DbProviderFactory DbProviderFactory { get { return Fabryka.Instance; } }

        public override void Open() { _conn.Open(); }
        public override void Close() { _conn.Close(); }
        public override void ChangeDatabase(string databaseName) { _conn.ChangeDatabase(databaseName); }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return _conn.BeginTransaction(isolationLevel); }
        protected override DbCommand CreateDbCommand() { return new Polecenie(_conn.CreateCommand()) { Connection = this }; }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _conn.Dispose();
            base.Dispose(disposing);
        }
    }

    public sealed class Polecenie : DbCommand
    {
        /// <summary>
        /// Every [..] in the text becomes a double-quoted name, including brackets inside string
        /// literals such as LIKE patterns, which SQL Server keeps as they are. A convert(bit, x)
        /// whose x holds parentheses, such as convert(bit, isnull(a, 0)), does not match this
        /// pattern and reaches PostgreSQL unchanged, although SQL Server accepts it.
        /// </summary>
        private static readonly Regex _nawiasy = new Regex(@"\[([^\]]+)\]");
        private static readonly Regex _convertBit = new Regex(@"convert\s*\(\s*bit\s*,\s*([^()]+?)\s*\)", RegexOptions.IgnoreCase);

        private readonly NpgsqlCommand _cmd;
        private Polaczenie _polaczenie;
        private string _strTekst = "";

        internal Polecenie(NpgsqlCommand cmd)
        {
            _cmd = cmd;
        }

        /// <summary>
        /// Tekst T-SQL z przepisanymi tylko cytowaniem nazw i convert(bit, x).
        /// </summary>
        private static string NaPostgreSql(string strSql)
        {
            return _convertBit.Replace(_nawiasy.Replace(strSql, "\"$1\""), "cast($1 as boolean)");
        }

        public override string CommandText { get { return _strTekst; } set { _strTekst = value ?? ""; _cmd.CommandText = NaPostgreSql(_strTekst); } }
        public override int CommandTimeout { get { return _cmd.CommandTimeout; } set { _cmd.CommandTimeout = value; } }
        public override CommandType CommandType { get { return _cmd.CommandType; } set { _cmd.CommandType = value; } }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get { return _cmd.UpdatedRowSource; } set { _cmd.UpdatedRowSource = value; } }
        protected override DbParameterCollection DbParameterCollection { get { return _cmd.Parameters; } }
        protected override DbTransaction DbTransaction { get { return _cmd.Transaction; } set { _cmd.Transaction = (NpgsqlTransaction)value; } }

        protected override DbConnection DbConnection
        {
            get { return _polaczenie; }
            set
            {
                _polaczenie = (Polaczenie)value;
                _cmd.Connection = _polaczenie == null ? null : _polaczenie._conn;
            }
        }

        public override void Cancel() { _cmd.Cancel(); }
        public override void Prepare() { _cmd.Prepare(); }
        protected override DbParameter CreateDbParameter() { return _cmd.CreateParameter(); }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return _cmd.ExecuteReader(behavior); }
        public override int ExecuteNonQuery() { return _cmd.ExecuteNonQuery(); }
        public override object ExecuteScalar() { return _cmd.ExecuteScalar(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _cmd.Dispose();
            base.Dispose(disposing);
        }
    }
}
