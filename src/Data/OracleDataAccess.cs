/*
 * Wraps one process-wide Oracle connection and one OracleCommand, both kept in static fields,
 * behind static helpers for stored procedures, plain and parameterised SQL, updatable data sets,
 * transactions and sequence values. OpenConnection must run first, directly or through
 * GetConnection, because it creates the connection and the command that the other methods read.
 * Each Execute method overwrites the shared command's text, type and parameters, reopens the
 * connection if it is closed, and then runs the command. All callers therefore share one command
 * and one transaction slot. CloseConnection swaps in a new, unopened connection and command, and
 * that drops any transaction attached by BeginTransaction.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Data;
using System.Data.OracleClient;
using System.Data.Common;
using System.Resources;

namespace Medical.Control.DictionarySelector.Data
{
    /// <summary>
    /// Oracle数据库存取类
    /// 实现：Oracle参数化命令，存储过程调用，事物处理
    /// 
    /// 使用示例；
    /// 调用OpenConnection（）得到数据库链接
    /// 使用OracleCommand来处理相关的SQL语句，
    /// 
    /// 需要映像 System.Data.OracleClient.dll
    /// </summary>
    public class OracleDataAccess
    {
        /// <summary>
        /// Changing this does not affect a connection that is already open. OpenConnection reads it
        /// when it builds the next connection, and CloseConnection reads it for the replacement
        /// connection.
        /// </summary>
        public static string ConnectionString
        {
            get
            {
                return connectionString;
            }
            set
            {
                connectionString = value;
            }
        }
        /// <summary>
        /// The one connection that every method shares. It is null until OpenConnection runs. After
        /// CloseConnection it holds a new connection that has not been opened yet.
        /// </summary>
        static OracleConnection connection;

        /// <summary>
        /// 获取Command命令对象
        /// </summary>
        /// <returns>返回当前命令Command,可直接使用</returns>
        public static IDbCommand GetDbCommand()
        {
            // A command is built only when none exists. After OpenConnection this returns the
            // command created there, so a caller's changes to it reach the next Execute call. That
            // call resets text, type and parameters, but the Transaction property carries over.
            if (command == null)
            {
                command = new OracleCommand("", connection);
            }
            return command;
        }

        /// <summary>
        /// 使用预支定义的连接字符串，打开数据库，注意出错处理,用完后要记得归还
        /// </summary>
        /// <returns></returns>
        public static IDbConnection OpenConnection()
        {

            // An empty string is rejected before any connection object is built.
            if (connectionString == "")
            {
                throw new Exception("连接字符串未初始化");
            }
            try
            {
                // An open connection is closed first. CloseConnection builds a replacement
                // connection and command, and the next lines replace both straight away.
                if (connection != null && connection.State == ConnectionState.Open)
                    CloseConnection();
                connection = new OracleConnection(connectionString);
                connection.Open();

                //创建命令对象
                command = new OracleCommand("", connection);
            }
            catch (Exception E)
            {
                throw E;
            }
            return connection;
        }
        /// <summary>
        /// 获取连接对象，尚未创建时先打开连接
        /// </summary>
        /// <returns></returns>
        public static IDbConnection GetConnection()
        {
            // Only a null field makes this open a connection. Once CloseConnection has run, the
            // field holds an unopened connection, which is returned as it is; the Execute methods
            // open it when they need it.
            if (connection == null)
                OpenConnection();
            return connection;
        }

        /// <summary>
        /// 开启事物处理
        /// </summary>
        public static void BeginTransaction()
        {
            OracleTransaction trans = null;

            try
            {
                // The connection must already be open, because BeginTransaction is not valid on a
                // closed connection. The transaction is kept only on the shared command, so
                // OpenConnection or CloseConnection between begin and commit replaces the command
                // and loses the reference.
                trans = connection.BeginTransaction();

                command.Transaction = trans;
            }
            catch (Exception E)
            {
                throw E;
            }
        }
        /// <summary>
        /// 提交事物
        /// </summary>
        public static void Commit()
        {
            try
            {
                // Needs a prior BeginTransaction on the command currently held in the field;
                // otherwise command.Transaction is null.
                command.Transaction.Commit();
            }
            catch (Exception E)
            {
                throw E;
            }
        }

        /// <summary>
        /// 取消事物
        /// </summary>
        public static void Rollback()
        {
            try
            {
                // Has the same precondition as Commit: the transaction must have been begun on the
                // current command.
                command.Transaction.Rollback();
            }
            catch (Exception E)
            {
                throw E;
            }
        }

        /// <summary>
        /// 关闭并释放数据库
        /// </summary>
        public static void CloseConnection()
        {
            try
            {
                // When the connection is null or already closed, nothing happens and the existing
                // command is kept.
                if (connection != null && connection.State != ConnectionState.Closed)
                {
                    connection.Close();
                    connection.Dispose();
                    //释放后换上同一连接字符串的新连接，之后的 Execute 方法在关闭状态下会重新打开
                    connection = new OracleConnection(connectionString);
                    command = new OracleCommand("", connection);
                }
            }
            catch (Exception E)
            {
                throw E;
            }
        }


        /// <summary>
        /// 执行存储过程返回影响行数,需要有command命令对象
        /// </summary>
        /// <param name="procedureName">存储过程名</param>
        /// <param name="parameters">参数集合,Oralce的Paramer类</param>
        /// <returns>影响行数</returns>
        public static int ExecuteNoneQueryByProcedure(string procedureName, DbParameter[] parameters)
        {
            // Every Execute method starts this way. It replaces the text, type and parameters of
            // the shared command, so only the connection and any attached transaction carry over
            // from the previous call.
            command.CommandText = procedureName;
            command.CommandType = CommandType.StoredProcedure;
            command.Parameters.Clear();
            command.Parameters.AddRange(parameters);

            int count = 0;

            try
            {
                // Only the Closed state triggers Open. This reopens a connection that
                // CloseConnection left unopened.
                if (connection.State == ConnectionState.Closed)
                    connection.Open();

                // The caller's parameter objects were added to the command, so output and
                // return-value parameters in that array receive their values here.
                count = command.ExecuteNonQuery();
            }
            catch (Exception E)
            {
                throw E;
            }

            return count;
        }

        /// <summary>
        /// 执行存储过程返回单个值
        /// </summary>
        /// <param name="procedureName">存储过程名</param>
        /// <param name="parameters">参数集合,Oralce的Paramer类</param>
        /// <returns>Object类</returns>
        public static object ExecuteScalarByProcedure(string procedureName, DbParameter[] parameters)
        {
            object o_out = null;
            command.CommandText = procedureName;
            command.CommandType = CommandType.StoredProcedure;
            command.Parameters.Clear();
            command.Parameters.AddRange(parameters);

            try
            {
                if (connection.State == ConnectionState.Closed)
                    connection.Open();

                // ExecuteOracleScalar returns the first column of the first row as an
                // Oracle-specific type, such as OracleNumber or OracleString, not as a .NET
                // primitive. Callers must convert from those types.
                o_out = command.ExecuteOracleScalar();
            }
            catch (Exception E)
            {
                throw E;
            }
            return o_out;
        }



        /// <summary>
        /// 执行存储过程返回数据记录集
        /// </summary>
        /// <param name="procedureName">存储过程名</param>
        /// <param name="parameters">参数集合,Oralce的Paramer类</param>
        /// <returns>DataSet数据记录集</returns>
        public static DataSet ExecuteDataSetByProcedure(string procedureName, DbParameter[] parameters)
        {
            command.CommandText = procedureName;
            command.CommandType = CommandType.StoredProcedure;
            command.Parameters.Clear();
            command.Parameters.AddRange(parameters);

            OracleDataAdapter adapter = new OracleDataAdapter();
            DataSet dataSet = new DataSet();

            try
            {
                if (connection.State == ConnectionState.Closed)
                    connection.Open();

                adapter.SelectCommand = command;
                // The connection is already open, so Fill uses it and leaves it open. Each result
                // set becomes a table in dataSet.
                adapter.Fill(dataSet);
            }
            catch (Exception E)
            {
                throw E;
            }

            return dataSet;
        }

        /// <summary>
        /// 执行存储过程返回只读数据记录集
        /// 
        /// 使用时注意：读取完毕时要调用数据记录集的Close方法来关闭记录集
        /// </summary>
        /// <param name="procedureName">存储过程名</param>
        /// <param name="parameters">参数集合,Oralce的Paramer类</param>
        /// <returns>ReadOnly类型的DataReader集</returns>
        public static IDataReader ExecuteReaderByProcedure(string procedureName, DbParameter[] parameters)
        {
            command.CommandText = procedureName;
            command.CommandType = CommandType.StoredProcedure;
            command.Parameters.Clear();
            command.Parameters.AddRange(parameters);

            OracleDataReader rdr = null;

            try
            {
                if (connection.State == ConnectionState.Closed)
                    connection.Open();

                // The returned reader reads through the shared connection. Closing that
                // connection, for example through CloseConnection, also ends the reader.
                rdr = command.ExecuteReader();
            }
            catch (Exception E)
            {
                throw E;
            }

            return rdr;
        }






        /// <summary>
        /// 处理不返回记录集的SQL语句如UPDATE,DELTE,INSERT
        /// 
        /// </summary>
        /// <param name="queryString">SQL语句</param>
        /// <returns>影响行数</returns>
        public static int ExecuteNoneQuery(string queryString)
        {
            // The SQL text runs exactly as given, and any parameters left from an earlier call are
            // removed.
            command.CommandText = queryString;
            command.CommandType = CommandType.Text;
            command.Parameters.Clear();

            int count = 0;
            try
            {
                if (connection.State == ConnectionState.Closed)
                    connection.Open();

                count = command.ExecuteNonQuery();

            }
            catch (Exception E)
            {
                throw E;
            }

            return count;
        }

        /// <summary>
        /// 执行SQL语句返回只读对象
        /// </summary>
        /// <param name="queryString">SQL语句</param>
        /// <returns>DataSet对象</returns>
        public static DataSet ExecuteDataSet(string queryString)
        {
            command.CommandText = queryString;
            command.CommandType = CommandType.Text;
            command.Parameters.Clear();

            OracleDataAdapter adapter = new OracleDataAdapter();
            DataSet dataSet = new DataSet();

            try
            {
                if (connection.State == ConnectionState.Closed)
                    connection.Open();

                adapter.SelectCommand = command;
                // With no table name given, Fill names the tables Table, Table1 and so on, one for
                // each result set the query returns.
                adapter.Fill(dataSet);
            }
            catch (Exception E)
            {
                throw E;
            }

            return dataSet;
        }

        /// <summary>
        /// 执行SQL语句返回只读游标对象
        /// </summary>
        /// <param name="queryString">SQL语句</param>
        /// <returns>ReadOnly类型的DataReader集</returns>
        public static IDataReader ExecuteReader(string queryString)
        {
            command.CommandText = queryString;
            command.CommandType = CommandType.Text;
            command.Parameters.Clear();

            OracleDataReader rdr = null;

            try
            {
                if (connection.State == ConnectionState.Closed)
                    connection.Open();

                // Like the procedure version, the reader stays tied to the shared connection until
                // the caller closes it.
                rdr = command.ExecuteReader();
            }
            catch (Exception E)
            {
                throw E;
            }

            return rdr;
        }

        /// <summary>
        /// 处理不返回记录集的SQL语句如UPDATE,DELTE,INSERT
        /// </summary>
        /// <param name="queryString">SQL语句</param>
        /// <param name="parameters">参数集合类,Oralce的Paramer类</param>
        /// <returns>影响行数</returns>
        public static int ExecuteNoneQuery(string queryString, DbParameter[] parameters)
        {
            command.CommandText = queryString;
            command.CommandType = CommandType.Text;
            command.Parameters.Clear();
            // The names in queryString must match the names of the supplied parameters, because
            // System.Data.OracleClient binds by name using the colon prefix, for example :id.
            command.Parameters.AddRange(parameters);

            int count = 0;
            try
            {
                if (connection.State == ConnectionState.Closed)
                    connection.Open();

                count = command.ExecuteNonQuery();

            }
            catch (Exception E)
            {
                throw E;
            }

            return count;
        }

        /// <summary>
        /// 执行SQL语句返回只读对象
        /// </summary>
        /// <param name="queryString">SQL语句</param>
        /// <param name="parameters">参数集合类,Oralce的Paramer类</param>
        /// <returns>DataSet对象</returns>
        public static DataSet ExecuteDataSet(string queryString, DbParameter[] parameters)
        {
            command.CommandText = queryString;
            command.CommandType = CommandType.Text;
            command.Parameters.Clear();
            command.Parameters.AddRange(parameters);

            OracleDataAdapter adapter = new OracleDataAdapter();
            DataSet dataSet = new DataSet();

            try
            {
                if (connection.State == ConnectionState.Closed)
                    connection.Open();

                adapter.SelectCommand = command;
                // The supplied parameters stay attached to the shared command after Fill and are
                // cleared only by the next Execute call.
                adapter.Fill(dataSet);
            }
            catch (Exception E)
            {
                throw E;
            }

            return dataSet;
        }

        /// <summary>
        /// 执行SQL语句返回只读游标对象
        /// </summary>
        /// <param name="queryString">SQL语句</param>
        /// <param name="parameters">参数集合类,Oralce的Paramer类</param>
        /// <returns>ReadOnly类型的DataReader集</returns>
        public static IDataReader ExecuteReader(string queryString, DbParameter[] parameters)
        {
            command.CommandText = queryString;
            command.CommandType = CommandType.Text;
            command.Parameters.Clear();
            command.Parameters.AddRange(parameters);

            OracleDataReader rdr = null;

            try
            {
                if (connection.State == ConnectionState.Closed)
                    connection.Open();

                rdr = command.ExecuteReader();
            }
            catch (Exception E)
            {
                throw E;
            }

            return rdr;
        }

        /// <summary>
        /// 执行SQL语句返回可写的DataTable对象
        /// </summary>
        /// <param name="queryString">SQL语句</param>
        /// <param name="dataTableName">DataTable名</param>
        /// <param name="dataSet">输出参数, DataSet集合</param>
        /// <param name="adapter">输出参数（可以参与更新操作）</param>
        public static void ExecuteUpdatableDataSet(string queryString, string dataTableName, ref DataSet dataSet, ref DataAdapter adapter)
        {
            // The adapter must already be an OracleDataAdapter and dataSet must be an existing
            // DataSet, because the casts and Fill below depend on both.
            command.CommandText = queryString;
            command.CommandType = CommandType.Text;
            command.Parameters.Clear();

            try
            {
                if (connection.State == ConnectionState.Closed)
                    connection.Open();

                ((OracleDataAdapter)adapter).SelectCommand = command.Clone(); //适配器用自己的命令，之后的查询不会改动它
                // Constructing the builder ties it to the adapter, so a later adapter.Update on
                // the filled table can generate INSERT, UPDATE and DELETE from the select. For
                // that, the query must read one table and return a primary key or unique column.
                OracleCommandBuilder builder = new OracleCommandBuilder((OracleDataAdapter)adapter);
                ((OracleDataAdapter)adapter).Fill(dataSet, dataTableName);
            }
            catch (Exception E)
            {
                throw E;
            }
        }

        /// <summary>
        ///  执行SQL语句返回可写的DataTable对象
        /// </summary>
        /// <param name="queryString">SQL语句</param>
        /// <param name="dataTableName">DataTable名</param>
        /// <param name="dataSet">输出参数, DataSet集合</param>
        /// <param name="adapter">输出参数（可以参与更新操作）</param>
        /// <param name="parameters">参数集合,Oralce的Paramer类</param>
        public static void ExecuteUpdatableDataSet(string queryString, string dataTableName, ref DataSet dataSet, ref DataAdapter adapter, DbParameter[] parameters)
        {
            // Differs from the overload above only in adding the supplied parameters before the
            // command is cloned for the adapter.
            command.CommandText = queryString;
            command.CommandType = CommandType.Text;
            command.Parameters.Clear();
            command.Parameters.AddRange(parameters);

            try
            {
                if (connection.State == ConnectionState.Closed)
                    connection.Open();

                ((OracleDataAdapter)adapter).SelectCommand = command.Clone(); //适配器用自己的命令，之后的查询不会改动它
                OracleCommandBuilder builder = new OracleCommandBuilder((OracleDataAdapter)adapter);
                ((OracleDataAdapter)adapter).Fill(dataSet, dataTableName);
            }
            catch (Exception E)
            {
                throw E;
            }
        }

        /// <summary>
        /// 获取下一个序列值
        /// </summary>
        /// <param name="sequence">序列Sequence的名称</param>
        /// <returns></returns>
        public static int NextSequenceNumber(string sequence)
        {
            int sequenceNumber = 0;
            DataSet ds = null;

            try
            {
                // Accepts a bare identifier or one schema-qualified name, each starting with a
                // letter or underscore followed by letters, digits, _, $ or #. For example,
                // PATIENT_SEQ and HIS.PATIENT_SEQ pass, while a name with a space, quote or
                // semicolon throws before any SQL is built.
                if (sequence == null || !Regex.IsMatch(sequence, @"^[A-Za-z_][A-Za-z0-9_$#]*(\.[A-Za-z_][A-Za-z0-9_$#]*)?$"))
                    throw new ArgumentException("序列名称无效", "sequence");
                // A sequence name is an identifier, and Oracle does not accept identifiers as bind
                // values, so the name is inserted into the text. The check above limits what can
                // be inserted.
                string sql = "select " + sequence + ".nextval from DUAL";
                // This runs through ExecuteDataSet, which reuses and overwrites the shared
                // command.
                ds = ExecuteDataSet(sql);
                // An empty result leaves 0 as the return value. A sequence value outside the Int32
                // range makes Convert.ToInt32 throw OverflowException.
                if (ds.Tables[0].Rows.Count > 0)
                    sequenceNumber = System.Convert.ToInt32(ds.Tables[0].Rows[0][0]);
            }
            catch (Exception E)
            {
                throw E;
            }

            return sequenceNumber;
        }

        /// <summary>
        /// Starts empty, and OpenConnection treats an empty value as not configured.
        /// </summary>
        private static string connectionString = "";
        /// <summary>
        /// The single command that every Execute method reuses. It is null until OpenConnection or
        /// GetDbCommand creates it, and OpenConnection and CloseConnection replace it.
        /// </summary>
        private static OracleCommand command = null;
    }
}
