/*
 * Builds and runs ADO.NET commands against SQL Server through the provider factory registered
 * under System.Data.SqlClient, and bulk-loads DataTables into server tables. A DbUtility instance
 * holds one connection made from its connection string. GetStoredProcCommond or
 * GetSqlStringCommond create commands on that connection, the Add*Parameter methods fill them, and
 * an Execute* overload runs them. Overloads without a Trans open and close the command's
 * connection themselves, or let the data adapter do it. Overloads taking a Trans rebind the
 * command to that Trans's open connection and transaction, and leave commit and closing to the
 * Trans. Every Execute* logs the command text and parameters through DalGLog before running, logs
 * again on failure, and then rethrows.
 */
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System;
using System.Data.SqlClient;



namespace PosServer.DAL
{
    public class DbUtility
    {
        /// <summary>
        /// Provider invariant name that is passed to DbProviderFactories each time a connection or
        /// data adapter is created. GetFactory throws if no provider is registered under this name.
        /// </summary>
        private static string dbProviderName = "System.Data.SqlClient";
        /// <summary>
        /// Connection shared by every command this instance creates. With the parameterless
        /// constructor it stays null, so it must be assigned before GetStoredProcCommond or
        /// GetSqlStringCommond is called.
        /// </summary>
        public DbConnection connection;
        /// <summary>
        /// Static, so turning it off silences the pre-execution debug log for every instance at
        /// once. Failure logs are written whatever its value.
        /// </summary>
        public static bool isprintlog = true;
        public DbUtility()
        {

        }
        public DbUtility(string connectionString)
        {
            // Only creates the connection. It is not opened here: each Execute overload, the data
            // adapter, or a Trans opens it later.
            connection = DbUtility.CreateConnection(connectionString);

        }

        /// <summary>
        /// Returns an unopened connection with the given connection string. Opening and closing it
        /// are left to the caller.
        /// </summary>
        public static DbConnection CreateConnection(string connectionString)
        {
            DbConnection aa = DbProviderFactories.GetFactory(dbProviderName).CreateConnection();
            aa.ConnectionString = connectionString;
            return aa;
        }

        /// <summary>
        /// The command is bound to the instance connection, and CommandText is the procedure name.
        /// Parameters are attached afterwards with the Add* methods.
        /// </summary>
        public DbCommand GetStoredProcCommond(string storedProcedure)
        {
            DbCommand dbCommand = connection.CreateCommand();
            dbCommand.CommandText = storedProcedure;
            dbCommand.CommandType = CommandType.StoredProcedure;
            return dbCommand;
        }
        /// <summary>
        /// Same as GetStoredProcCommond, but CommandText holds raw SQL and CommandType is Text.
        /// </summary>
        public DbCommand GetSqlStringCommond(string sqlQuery)
        {
            DbCommand dbCommand = connection.CreateCommand();
            dbCommand.CommandText = sqlQuery;
            dbCommand.CommandType = CommandType.Text;
            return dbCommand;
        }

        public void AddParameterCollection(DbCommand cmd, DbParameterCollection dbParameterCollection)
        {
            // Adds the same parameter objects, in enumeration order, to cmd's collection.
            foreach (DbParameter item in dbParameterCollection)
            {
                cmd.Parameters.Add(item);
            }
        }
        /// <summary>
        /// Size caps the returned length for variable-length types such as strings. After the
        /// command has run, read the value through GetParameter.
        /// </summary>
        public void AddOutParameter(DbCommand cmd, string parameterName, DbType dbType, int size)
        {
            DbParameter dbParameter = cmd.CreateParameter();
            dbParameter.DbType = dbType;
            dbParameter.ParameterName = parameterName;
            dbParameter.Size = size;
            dbParameter.Direction = ParameterDirection.Output;
            cmd.Parameters.Add(dbParameter);
        }
        public void AddInParameter(DbCommand cmd, string parameterName, DbType dbType, object value)
        {
            DbParameter dbParameter = cmd.CreateParameter();
            dbParameter.DbType = dbType;
            dbParameter.ParameterName = parameterName;
            dbParameter.Value = value;
            dbParameter.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(dbParameter);
        }
        /// <summary>
        /// Captures a stored procedure's RETURN value, so it only makes sense on a command built by
        /// GetStoredProcCommond. Read it after execution through GetParameter.
        /// </summary>
        public void AddReturnParameter(DbCommand cmd, string parameterName, DbType dbType)
        {
            DbParameter dbParameter = cmd.CreateParameter();
            dbParameter.DbType = dbType;
            dbParameter.ParameterName = parameterName;
            dbParameter.Direction = ParameterDirection.ReturnValue;
            cmd.Parameters.Add(dbParameter);
        }
        /// <summary>
        /// Looks the parameter up by name in cmd's collection, so the name must match the one used
        /// when it was added, including any prefix. For output and return values, call this after
        /// the command has run.
        /// </summary>
        public DbParameter GetParameter(DbCommand cmd, string parameterName)
        {
            return cmd.Parameters[parameterName];
        }

        /// <summary>
        /// Fills a DataSet with one DataTable per result set the command returns. The adapter opens
        /// the command's connection if it is closed and closes it again afterwards, so no explicit
        /// Open is needed. No CommandTimeout is set here, so the provider default applies rather
        /// than the 10 seconds used by the reader, non-query and scalar overloads.
        /// </summary>
        public DataSet ExecuteDataSet(DbCommand cmd)
        {
            string cmdName = cmd.CommandText.ToString();
            string param = "";
            // Builds the log text by concatenating name=value for each parameter with no
            // separator. For SqlClient parameters item.ToString() yields the parameter name, which
            // is then used to look the value up again. For example, @id=5 and @name=abc give
            // "@id=5@name=abc".
            foreach (var item in cmd.Parameters)
            {
                param = param + item.ToString() + "=" + cmd.Parameters[item.ToString()].Value;
            }
            if (isprintlog)
            {
                DalGLog.WriteDebugLog("执行过程名称：" + cmdName + " 参数：" + param);
            }
            try
            {
                DbDataAdapter db = DbProviderFactories.GetFactory(dbProviderName).CreateDataAdapter();
                db.SelectCommand = cmd;
                DataSet dataSet = new DataSet();
                db.Fill(dataSet);
                return dataSet;
            }
            catch (Exception e)
            {
                DalGLog.WriteLog("执行报错过程名称：" + cmdName + " 参数：" + param + " ex:" + e.Message);
                throw e;
            }
        }
        /// <summary>
        /// Like ExecuteDataSet, but only the first result set the command returns is loaded into
        /// the table.
        /// </summary>
        public DataTable ExecuteDataTable(DbCommand cmd)
        {
            string cmdName = cmd.CommandText.ToString();
            string param = "";
            foreach (var item in cmd.Parameters)
            {
                param = param + item.ToString() + "=" + cmd.Parameters[item.ToString()].Value;
            }
            if (isprintlog)
            {
                DalGLog.WriteDebugLog("执行过程名称：" + cmdName + " 参数：" + param);
            }
            try
            {
                DbDataAdapter db = DbProviderFactories.GetFactory(dbProviderName).CreateDataAdapter();
                db.SelectCommand = cmd;
                DataTable datatable = new DataTable();
                db.Fill(datatable);
                return datatable;
            }
            catch (Exception e)
            {
                DalGLog.WriteLog("执行报错过程名称：" + cmdName + " 参数：" + param + " ex:" + e.Message);
                throw e;
            }
        }
        /// <summary>
        /// Opens the connection itself, so the command's connection must be closed on entry.
        /// CommandBehavior.CloseConnection hands the open connection to the reader, which closes it
        /// when the caller closes or disposes the reader. If ExecuteReader itself throws, the inner
        /// catch closes the connection before the outer catch logs and rethrows.
        /// </summary>
        public DbDataReader ExecuteReader(DbCommand cmd)
        {
            string cmdName = cmd.CommandText.ToString();
            string param = "";
            foreach (var item in cmd.Parameters)
            {
                param = param + item.ToString() + "=" + cmd.Parameters[item.ToString()].Value;
            }
            if (isprintlog)
            {
                DalGLog.WriteDebugLog("执行过程名称：" + cmdName + " 参数：" + param);
            }
            try
            {
                cmd.Connection.Open();
                // A 10-second limit, set after Open. It stays on the command object for any later
                // execution as well.
                cmd.CommandTimeout = 10;
                try
                {
                    return cmd.ExecuteReader(CommandBehavior.CloseConnection);
                }
                catch
                {
                    cmd.Connection.Close();
                    throw;
                }
            }
            catch (Exception e)
            {
                DalGLog.WriteLog("执行报错过程名称：" + cmdName + " 参数：" + param + " ex:" + e.Message);
                throw e;
            }

        }
        /// <summary>
        /// Opens, runs, and closes the connection in finally, so the connection ends closed whether
        /// the command succeeds or throws. The provider's affected-row count is returned, which is
        /// -1 for statements that report no count.
        /// </summary>
        public int ExecuteNonQuery(DbCommand cmd)
        {
            string cmdName = cmd.CommandText.ToString();
            string param = "";
            foreach (var item in cmd.Parameters)
            {
                param = param + item.ToString() + "=" + cmd.Parameters[item.ToString()].Value;
            }
            if (isprintlog)
            {
                DalGLog.WriteDebugLog("执行过程名称：" + cmdName + " 参数：" + param);
            }
            try
            {
                cmd.Connection.Open();
                cmd.CommandTimeout = 10;
                try
                {
                    return cmd.ExecuteNonQuery();
                }
                finally
                {
                    cmd.Connection.Close();
                }
            }
            catch (Exception e)
            {
                DalGLog.WriteLog("执行报错过程名称：" + cmdName + " 参数：" + param + " ex:" + e.Message);
                throw e;
            }
        }
        /// <summary>
        /// Returns the first column of the first row. The result is null when no row comes back and
        /// DBNull.Value when that cell is NULL. The connection is closed in finally either way.
        /// </summary>
        public object ExecuteScalar(DbCommand cmd)
        {
            string cmdName = cmd.CommandText.ToString();
            string param = "";
            foreach (var item in cmd.Parameters)
            {
                param = param + item.ToString() + "=" + cmd.Parameters[item.ToString()].Value;
            }
            if (isprintlog)
            {
                DalGLog.WriteDebugLog("执行过程名称：" + cmdName + " 参数：" + param);
            }
            try
            {
                cmd.Connection.Open();
                cmd.CommandTimeout = 10;
                try
                {
                    return cmd.ExecuteScalar();
                }
                finally
                {
                    cmd.Connection.Close();
                }
            }
            catch (Exception e)
            {

                DalGLog.WriteLog("执行报错过程名称：" + cmdName + " 参数：" + param + " ex:" + e.Message);
                throw e;
            }
        }
        /// <summary>
        /// 事物使用
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="t"></param>
        /// <returns></returns>
        public DataSet ExecuteDataSet(DbCommand cmd, Trans t)
        {
            string cmdName = cmd.CommandText.ToString();
            string param = "";
            foreach (var item in cmd.Parameters)
            {
                param = param + item.ToString() + "=" + cmd.Parameters[item.ToString()].Value;
            }
            if (isprintlog)
            {
                DalGLog.WriteDebugLog("执行过程名称：" + cmdName + " 参数：" + param);
            }
            try
            {
                // Rebinds the command to the transaction's already-open connection. SqlClient
                // requires a command on a connection with a pending transaction to carry that
                // transaction, so both assignments are needed. Because the connection is open on
                // entry, the adapter leaves it open after filling.
                cmd.Connection = t.DbConnection;
                cmd.Transaction = t.DbTrans;
                cmd.CommandTimeout = 10;
                DbDataAdapter db = DbProviderFactories.GetFactory(dbProviderName).CreateDataAdapter();
                db.SelectCommand = cmd;
                DataSet dataSet = new DataSet();
                db.Fill(dataSet);
                return dataSet;
            }
            catch (Exception e)
            {
                DalGLog.WriteLog("执行报错过程名称：" + cmdName + " 参数：" + param + " ex:" + e.Message);
                throw e;
            }
        }
        /// <summary>
        /// Transaction variant of ExecuteDataTable. Only the first result set is loaded, and the
        /// connection is neither opened nor closed here.
        /// </summary>
        public DataTable ExecuteDataTable(DbCommand cmd, Trans t)
        {
            string cmdName = cmd.CommandText.ToString();
            string param = "";
            foreach (var item in cmd.Parameters)
            {
                param = param + item.ToString() + "=" + cmd.Parameters[item.ToString()].Value;
            }
            if (isprintlog)
            {
                DalGLog.WriteDebugLog("执行过程名称：" + cmdName + " 参数：" + param);
            }
            try
            {
                cmd.Connection = t.DbConnection;
                cmd.Transaction = t.DbTrans;
                cmd.CommandTimeout = 10;
                DbDataAdapter db = DbProviderFactories.GetFactory(dbProviderName).CreateDataAdapter();
                db.SelectCommand = cmd;
                DataTable datatable = new DataTable();
                db.Fill(datatable);
                return datatable;
            }
            catch (Exception e)
            {
                DalGLog.WriteLog("执行报错过程名称：" + cmdName + " 参数：" + param + " ex:" + e.Message);
                throw e;
            }
        }
        /// <summary>
        /// There is no CloseConnection behaviour here, so the reader leaves the transaction's
        /// connection open. The reader must be closed before another command runs on that
        /// connection, unless the connection string enables multiple active result sets.
        /// </summary>
        public DbDataReader ExecuteReader(DbCommand cmd, Trans t)
        {
            string cmdName = cmd.CommandText.ToString();
            string param = "";
            foreach (var item in cmd.Parameters)
            {
                param = param + item.ToString() + "=" + cmd.Parameters[item.ToString()].Value;
            }
            if (isprintlog)
            {
                DalGLog.WriteDebugLog("执行过程名称：" + cmdName + " 参数：" + param);
            }
            try
            {
                cmd.Connection = t.DbConnection;
                cmd.Transaction = t.DbTrans;
                cmd.CommandTimeout = 10;
                DbDataReader dataReader = cmd.ExecuteReader();

                return dataReader;
            }
            catch (Exception e)
            {
                DalGLog.WriteLog("执行报错过程名称：" + cmdName + " 参数：" + param + " ex:" + e.Message);
                throw e;
            }
        }
        /// <summary>
        /// Does not open or close the connection. The returned row count reflects changes that
        /// persist only if the caller later commits the Trans.
        /// </summary>
        public int ExecuteNonQuery(DbCommand cmd, Trans t)
        {
            string cmdName = cmd.CommandText.ToString();
            string param = "";
            foreach (var item in cmd.Parameters)
            {
                param = param + item.ToString() + "=" + cmd.Parameters[item.ToString()].Value;
            }
            if (isprintlog)
            {
                DalGLog.WriteDebugLog("执行过程名称：" + cmdName + " 参数：" + param);
            }
            try
            {
                cmd.Connection = t.DbConnection;
                cmd.Transaction = t.DbTrans;
                cmd.CommandTimeout = 10;
                return cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                DalGLog.WriteLog("执行报错过程名称：" + cmdName + " 参数：" + param + " ex:" + e.Message);
                throw e;
            }
        }
        /// <summary>
        /// Returns the first column of the first row, as ExecuteScalar does, but inside the Trans's
        /// transaction. Nothing is committed or closed here.
        /// </summary>
        public object ExecuteScalar(DbCommand cmd, Trans t)
        {
            string cmdName = cmd.CommandText.ToString();
            string param = "";
            foreach (var item in cmd.Parameters)
            {
                param = param + item.ToString() + "=" + cmd.Parameters[item.ToString()].Value;
            }
            if (isprintlog)
            {
                DalGLog.WriteDebugLog("执行过程名称：" + cmdName + " 参数：" + param);
            }
            try
            {
                cmd.Connection = t.DbConnection;
                cmd.Transaction = t.DbTrans;
                cmd.CommandTimeout = 10;
                return cmd.ExecuteScalar();
            }
            catch (Exception e)
            {

                DalGLog.WriteLog("执行报错过程名称：" + cmdName + " 参数：" + param + " ex:" + e.Message);
                throw e;
            }
        }

        /// <summary>
        /// 同步数据库
        /// </summary>
        /// <param name="dataTable"></param>
        /// <param name="tableName"></param>
        /// <param name="connectionString"></param>
        /// <returns></returns>
        public bool ImportDB(DataTable dataTable, string tableName, string connectionString, Dictionary<string, string> maps)
        {
            bool isok = false;
            try
            {
                // SqlBulkCopy opens its own connection from connectionString, separate from the
                // instance connection. KeepIdentity writes the source identity values instead of
                // letting the server assign new ones. UseInternalTransaction wraps each batch in
                // its own transaction, and with no BatchSize set the whole table is sent as one
                // batch.
                using (SqlBulkCopy sqlBulkCopy = new SqlBulkCopy(connectionString, SqlBulkCopyOptions.KeepIdentity | SqlBulkCopyOptions.UseInternalTransaction))
                {
                    sqlBulkCopy.DestinationTableName = tableName;
                    // Each entry maps a source column name (key) to a destination column name
                    // (value). With an empty dictionary no mappings are added, and SqlBulkCopy
                    // then matches columns by ordinal position.
                    foreach (KeyValuePair<string, string> map in maps)
                    {
                        sqlBulkCopy.ColumnMappings.Add(map.Key, map.Value);
                    }
                    
                    DataTable data = dataTable;
                    sqlBulkCopy.WriteToServer(data);
                    isok = true;
                }

            }
            catch (Exception ex)
            {
                // The failure is logged with the table name and then swallowed, so the caller only
                // sees false.
                DalGLog.WriteLog("执行报错过程名称：" + tableName + " 参数： ex:" + ex.Message);
                isok = false;
            }
            return isok;
        }
    }

    /// <summary>
    /// Opens the given connection and begins a transaction in its constructor, so the connection
    /// must be closed on entry. Callers pass the Trans to the Execute overloads, then call Commit
    /// or RollBack, each of which also closes the connection.
    /// </summary>
    public class Trans : IDisposable
    {
        private DbConnection conn;
        public DbConnection DbConnection
        {
            get { return conn; }
        }
        private DbTransaction dbTrans;
        public DbTransaction DbTrans
        {
            get { return dbTrans; }
        }
        public Trans(DbConnection inCon)
        {
            conn = inCon;
            conn.Open();
            dbTrans = conn.BeginTransaction();
        }
        public void Commit()
        {
            dbTrans.Commit();
            Colse();
        }
        public void RollBack()
        {
            dbTrans.Rollback();
            Colse();
        }
        /// <summary>
        /// Dispose only closes the connection. Closing a SQL Server connection with an uncommitted
        /// transaction rolls that transaction back, so a using block that ends without Commit
        /// discards the work.
        /// </summary>
        public void Dispose()
        {
            Colse();
        }
        /// <summary>
        /// Closes only when the state is Open, so calling it again after Commit or RollBack does
        /// nothing.
        /// </summary>
        public void Colse()
        {
            if (conn.State == ConnectionState.Open)
            {
                conn.Close();
            }
        }
    }
}
