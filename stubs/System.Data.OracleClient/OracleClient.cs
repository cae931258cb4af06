// 替身：System.Data.OracleClient（需要 Oracle 的 OCI 库和 Oracle 服务器，这里都没有）。
// 只含本库调用的成员，转交给 MySqlConnector 连接的 MariaDB（sql_mode=ORACLE）。
// 只在 MariaDB 的 Oracle 模式与 Oracle 不同之处翻译：:name 参数、单参数 TO_CHAR、大写的结果列名。
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Text;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace System.Data.OracleClient
{
    #region 连接
    /// <summary>
    /// 连接：Data Source=host[:port]/service 对应 MariaDB 的服务器、端口和数据库
    /// </summary>
    public sealed class OracleConnection : DbConnection
    {
        private MySqlConnection inner;
        private string connectionString;

        public OracleConnection(string connectionString)
        {
            this.connectionString = connectionString;
        }

        internal MySqlConnection Inner
        {
            get { return this.inner; }
        }

        public override string ConnectionString
        {
            get { return this.connectionString; }
            set { this.connectionString = value; }
        }

        public override string Database
        {
            get { return this.inner == null ? "" : this.inner.Database; }
        }

        public override string DataSource
        {
            get { return this.inner == null ? "" : this.inner.DataSource; }
        }

        public override string ServerVersion
        {
            get { return this.inner.ServerVersion; }
        }

        public override ConnectionState State
        {
            get { return this.inner == null ? ConnectionState.Closed : this.inner.State; }
        }

        public override void ChangeDatabase(string databaseName)
        {
            this.inner.ChangeDatabase(databaseName);
        }

        /// <summary>
        /// 打开连接；关闭并释放过的连接重新建立
        /// </summary>
        public override void Open()
        {
            if (this.inner == null)
            {
                this.inner = new MySqlConnection(ToMySqlConnectionString(this.connectionString));
            }
            this.inner.Open();
        }

        public override void Close()
        {
            if (this.inner != null)
            {
                this.inner.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.inner != null)
            {
                this.inner.Dispose();
                this.inner = null;
            }
            base.Dispose(disposing);
        }

        public new OracleTransaction BeginTransaction()
        {
            return new OracleTransaction(this, this.inner.BeginTransaction());
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return this.BeginTransaction();
        }

        protected override DbCommand CreateDbCommand()
        {
            return new OracleCommand("", this);
        }

        /// <summary>
        /// Oracle 连接串转为 MariaDB 连接串
        /// </summary>
        private static string ToMySqlConnectionString(string oracleConnectionString)
        {
            MySqlConnectionStringBuilder builder = new MySqlConnectionStringBuilder();
            // Only Data Source, User Id or Uid, and Password or Pwd are carried over. Other keys
            // that the real OracleConnection accepts, such as Pooling or Integrated Security, are
            // dropped. Data Source is read only as host[:port]/service, never as a TNS alias as
            // Oracle allows.
            foreach (string part in oracleConnectionString.Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq < 0)
                {
                    continue;
                }
                string key = part.Substring(0, eq).Trim().ToLowerInvariant();
                string value = part.Substring(eq + 1).Trim();
                if (key == "data source")
                {
                    string[] hostAndService = value.Split('/');
                    string[] hostAndPort = hostAndService[0].Split(':');
                    builder.Server = hostAndPort[0];
                    if (hostAndPort.Length > 1)
                    {
                        builder.Port = uint.Parse(hostAndPort[1]);
                    }
                    if (hostAndService.Length > 1)
                    {
                        builder.Database = hostAndService[1];
                    }
                }
                else if (key == "uid" || key == "user id")
                {
                    builder.UserID = value;
                }
                else if (key == "password" || key == "pwd")
                {
                    builder.Password = value;
                }
            }
            builder.CharacterSet = "utf8mb4";
            return builder.ConnectionString;
        }
    }

    /// <summary>
    /// 事务
    /// </summary>
    public sealed class OracleTransaction : DbTransaction
    {
        private readonly OracleConnection connection;

        internal OracleTransaction(OracleConnection connection, MySqlTransaction inner)
        {
            this.connection = connection;
            this.Inner = inner;
        }

        internal MySqlTransaction Inner { get; private set; }

        /// <summary>
        /// 已提交或回滚后为true，此后命令在事务之外执行
        /// </summary>
        internal bool Completed { get; private set; }

        public override IsolationLevel IsolationLevel
        {
            get { return this.Inner.IsolationLevel; }
        }

        protected override DbConnection DbConnection
        {
            get { return this.connection; }
        }

        public override void Commit()
        {
            this.Inner.Commit();
            this.Completed = true;
        }

        public override void Rollback()
        {
            this.Inner.Rollback();
            this.Completed = true;
        }
    }
    #endregion

    #region 命令与参数
    /// <summary>
    /// 参数；名字前的冒号可有可无
    /// </summary>
    public sealed class OracleParameter : DbParameter
    {
        public OracleParameter()
        {
        }

        public OracleParameter(string name, object value)
        {
            this.ParameterName = name;
            this.Value = value;
        }

        /// <summary>
        /// A plain property here that stays at its default unless set. The real OracleParameter
        /// infers its DbType from the assigned Value.
        /// </summary>
        public override DbType DbType { get; set; }
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override object Value { get; set; }

        public override void ResetDbType()
        {
            this.DbType = DbType.Object;
        }
    }

    /// <summary>
    /// 参数集合
    /// </summary>
    public sealed class OracleParameterCollection : DbParameterCollection
    {
        private readonly List<DbParameter> items = new List<DbParameter>();

        public override int Count { get { return this.items.Count; } }
        public override object SyncRoot { get { return ((ICollection)this.items).SyncRoot; } }

        public override int Add(object value)
        {
            this.items.Add((DbParameter)value);
            return this.items.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (object value in values)
            {
                this.Add(value);
            }
        }

        public override void Clear() { this.items.Clear(); }
        public override bool Contains(object value) { return this.items.Contains((DbParameter)value); }
        public override bool Contains(string value) { return this.IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)this.items).CopyTo(array, index); }
        public override IEnumerator GetEnumerator() { return this.items.GetEnumerator(); }
        protected override DbParameter GetParameter(int index) { return this.items[index]; }
        protected override DbParameter GetParameter(string parameterName) { return this.items[this.IndexOf(parameterName)]; }
        public override int IndexOf(object value) { return this.items.IndexOf((DbParameter)value); }
        public override int IndexOf(string parameterName) { return this.items.FindIndex(p => p.ParameterName == parameterName); }
        public override void Insert(int index, object value) { this.items.Insert(index, (DbParameter)value); }
        public override void Remove(object value) { this.items.Remove((DbParameter)value); }
        public override void RemoveAt(int index) { this.items.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { this.items.RemoveAt(this.IndexOf(parameterName)); }
        protected override void SetParameter(int index, DbParameter value) { this.items[index] = value; }
        protected override void SetParameter(string parameterName, DbParameter value) { this.items[this.IndexOf(parameterName)] = value; }
    }

    /// <summary>
    /// 命令：执行前把 Oracle 的写法翻译成 MariaDB Oracle 模式能执行的写法
    /// </summary>
    public sealed class OracleCommand : DbCommand
    {
        private readonly OracleParameterCollection parameters = new OracleParameterCollection();

        public OracleCommand(string commandText, OracleConnection connection)
        {
            this.CommandText = commandText;
            this.Connection = connection;
        }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public new OracleConnection Connection { get; set; }
        public new OracleTransaction Transaction { get; set; }
        public new OracleParameterCollection Parameters { get { return this.parameters; } }

        protected override DbConnection DbConnection
        {
            get { return this.Connection; }
            set { this.Connection = (OracleConnection)value; }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return this.parameters; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return this.Transaction; }
            set { this.Transaction = (OracleTransaction)value; }
        }

        /// <summary>
        /// 复制命令：文本、类型、连接、事务和参数（参数也复制，互不影响）
        /// </summary>
        public OracleCommand Clone()
        {
            OracleCommand clone = new OracleCommand(this.CommandText, this.Connection);
            clone.CommandType = this.CommandType;
            clone.Transaction = this.Transaction;
            foreach (DbParameter parameter in this.parameters)
            {
                clone.Parameters.Add(new OracleParameter(parameter.ParameterName, parameter.Value));
            }
            return clone;
        }

        public override void Cancel()
        {
        }

        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            return new OracleParameter();
        }

        public override int ExecuteNonQuery()
        {
            using (MySqlCommand command = this.ToMySqlCommand())
            {
                return command.ExecuteNonQuery();
            }
        }

        public override object ExecuteScalar()
        {
            using (MySqlCommand command = this.ToMySqlCommand())
            {
                return command.ExecuteScalar();
            }
        }

        /// <summary>
        /// Returns the same plain .NET value as ExecuteScalar. The real method returns an
        /// Oracle-specific type such as OracleString or OracleNumber.
        /// </summary>
        public object ExecuteOracleScalar()
        {
            return this.ExecuteScalar();
        }

        public new OracleDataReader ExecuteReader()
        {
            return (OracleDataReader)this.ExecuteDbDataReader(CommandBehavior.Default);
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            MySqlCommand command = this.ToMySqlCommand();
            return new OracleDataReader(command.ExecuteReader(behavior));
        }

        /// <summary>
        /// 生成 MariaDB 命令；已提交或回滚的事务不再带上
        /// </summary>
        private MySqlCommand ToMySqlCommand()
        {
            MySqlCommand command = new MySqlCommand(Translate(this.CommandText), this.Connection.Inner);
            command.CommandType = this.CommandType;
            if (this.Transaction != null && !this.Transaction.Completed)
            {
                command.Transaction = this.Transaction.Inner;
            }
            foreach (DbParameter parameter in this.parameters)
            {
                // Only name and value reach MariaDB; Direction, DbType and Size are ignored.
                // Output and return-value parameters therefore never get a value back, unlike with
                // the real OracleCommand.
                command.Parameters.AddWithValue("@" + parameter.ParameterName.TrimStart(':'), parameter.Value ?? DBNull.Value);
            }
            return command;
        }

        private static readonly Regex ToCharCall = new Regex(@"\bto_char\s*\(", RegexOptions.IgnoreCase);

        /// <summary>
        /// 翻译：字符串常量之外的 :name 改为 @name；单参数 TO_CHAR(x) 改为 CAST(x AS CHAR)
        /// </summary>
        internal static string Translate(string sql)
        {
            StringBuilder result = new StringBuilder(sql.Length);
            bool inString = false;
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '\'')
                {
                    inString = !inString;
                }
                else if (!inString && c == ':' && i + 1 < sql.Length && (char.IsLetter(sql[i + 1]) || sql[i + 1] == '_'))
                {
                    c = '@';
                }
                result.Append(c);
            }
            sql = result.ToString();

            Match match = ToCharCall.Match(sql);
            while (match.Success)
            {
                int open = match.Index + match.Length - 1;
                int depth = 0, close = -1;
                bool topLevelComma = false, quoted = false;
                for (int i = open; i < sql.Length && close < 0; i++)
                {
                    char c = sql[i];
                    if (c == '\'') quoted = !quoted;
                    else if (quoted) continue;
                    else if (c == '(') depth++;
                    else if (c == ')' && --depth == 0) close = i;
                    else if (c == ',' && depth == 1) topLevelComma = true;
                }
                if (close > 0 && !topLevelComma)
                {
                    sql = sql.Substring(0, match.Index) + "CAST(" + sql.Substring(open + 1, close - open - 1) + " AS CHAR)" + sql.Substring(close + 1);
                }
                match = ToCharCall.Match(sql, match.Index + 1);
            }
            return sql;
        }
    }
    #endregion

    #region 读取
    /// <summary>
    /// 数据读取器：列名按 Oracle 的习惯返回大写
    /// </summary>
    public sealed class OracleDataReader : DbDataReader
    {
        private readonly MySqlDataReader inner;

        internal OracleDataReader(MySqlDataReader inner)
        {
            this.inner = inner;
        }

        /// <summary>
        /// Every column name is upper-cased, including quoted mixed-case aliases, which real Oracle
        /// returns unchanged.
        /// </summary>
        public override string GetName(int ordinal) { return this.inner.GetName(ordinal).ToUpperInvariant(); }
        public override int GetOrdinal(string name) { return this.inner.GetOrdinal(name); }
        public override DataTable GetSchemaTable()
        {
            DataTable schema = this.inner.GetSchemaTable();
            if (schema != null)
            {
                foreach (DataRow row in schema.Rows)
                {
                    row["ColumnName"] = Convert.ToString(row["ColumnName"]).ToUpperInvariant();
                }
            }
            return schema;
        }
        public override object this[int ordinal] { get { return this.inner[ordinal]; } }
        public override object this[string name] { get { return this.inner[name]; } }
        public override int Depth { get { return this.inner.Depth; } }
        public override int FieldCount { get { return this.inner.FieldCount; } }
        public override bool HasRows { get { return this.inner.HasRows; } }
        public override bool IsClosed { get { return this.inner.IsClosed; } }
        public override int RecordsAffected { get { return this.inner.RecordsAffected; } }
        public override void Close() { this.inner.Close(); }
        public override bool GetBoolean(int ordinal) { return this.inner.GetBoolean(ordinal); }
        public override byte GetByte(int ordinal) { return this.inner.GetByte(ordinal); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return this.inner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override char GetChar(int ordinal) { return this.inner.GetChar(ordinal); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return this.inner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override string GetDataTypeName(int ordinal) { return this.inner.GetDataTypeName(ordinal); }
        public override DateTime GetDateTime(int ordinal) { return this.inner.GetDateTime(ordinal); }
        public override decimal GetDecimal(int ordinal) { return this.inner.GetDecimal(ordinal); }
        public override double GetDouble(int ordinal) { return this.inner.GetDouble(ordinal); }
        public override IEnumerator GetEnumerator() { return this.inner.GetEnumerator(); }
        public override Type GetFieldType(int ordinal) { return this.inner.GetFieldType(ordinal); }
        public override float GetFloat(int ordinal) { return this.inner.GetFloat(ordinal); }
        public override Guid GetGuid(int ordinal) { return this.inner.GetGuid(ordinal); }
        public override short GetInt16(int ordinal) { return this.inner.GetInt16(ordinal); }
        public override int GetInt32(int ordinal) { return this.inner.GetInt32(ordinal); }
        public override long GetInt64(int ordinal) { return this.inner.GetInt64(ordinal); }
        public override string GetString(int ordinal) { return this.inner.GetString(ordinal); }
        public override object GetValue(int ordinal) { return this.inner.GetValue(ordinal); }
        public override int GetValues(object[] values) { return this.inner.GetValues(values); }
        public override bool IsDBNull(int ordinal) { return this.inner.IsDBNull(ordinal); }
        public override bool NextResult() { return this.inner.NextResult(); }
        public override bool Read() { return this.inner.Read(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.inner.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// 数据适配器
    /// </summary>
    public sealed class OracleDataAdapter : DbDataAdapter
    {
        /// <summary>
        /// Only the parameterless constructor exists here. The real adapter also offers
        /// constructors taking a select command or command text plus a connection.
        /// </summary>
        public new OracleCommand SelectCommand
        {
            get { return (OracleCommand)base.SelectCommand; }
            set { base.SelectCommand = value; }
        }
    }

    /// <summary>
    /// 命令生成器：本库只创建它，不用它生成的命令
    /// </summary>
    public sealed class OracleCommandBuilder
    {
        /// <summary>
        /// The adapter is ignored. The real builder attaches to the adapter and generates insert,
        /// update and delete commands. Here nothing is generated, so Update on modified rows finds
        /// no commands and throws.
        /// </summary>
        public OracleCommandBuilder(OracleDataAdapter adapter)
        {
        }
    }
    #endregion
}
