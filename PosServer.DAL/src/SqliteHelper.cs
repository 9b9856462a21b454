/*
 * Wraps System.Data.SQLite access to one database. ConnectString chooses the database, LocalDbPath
 * names its file, and SqlLiteTranParm pairs a SQL text with its parameter list. Query and execute
 * methods open a new connection per call and close it before returning. GetReader is an exception,
 * because its returned reader owns and closes the connection. BeginSQLTrans and the transaction
 * overload of ExecuteSql are also exceptions: they leave the transaction's connection open for the
 * caller. Each ExecuteSql overload first resets the attributes of the file at LocalDbPath so that
 * a read-only file can be written. The list overload runs several statements in one transaction
 * and rolls all of them back on any failure.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace PosServer.DAL
{
    public class SqliteHelper
    {
        private string _connectString = string.Empty;       //连接字符串
        /// <summary>
        /// Used only by the ExecuteSql overloads to reset file attributes. When no file exists at
        /// this path, that step is skipped.
        /// </summary>
        private string _localDbPath = string.Empty;         //本地数据库文件的全路径

        public string ConnectString
        {
            get { return _connectString; }
            set { _connectString = value; }
        }

        /// <summary>
        /// 本地数据库文件的全路径
        /// </summary>
        public string LocalDbPath
        {
            get { return _localDbPath; }
            set { _localDbPath = value; }
        }
        /// <summary>
        /// 确定连接是否可以用于指定的平台。
        /// </summary>
        /// <param name="strConn">要测试的连接字符串。</param>
        /// <returns>返回一个布尔值，表示连接是否可用于当前的环境。</returns>
        public static bool TestLite(string strConn)
        {
            // Opening the connection is the test. An unusable connection string makes Open throw,
            // and that exception propagates to the caller.
            System.Data.Common.DbConnection conn = new SQLiteConnection(strConn);
            conn.Open();
            if (conn.State != ConnectionState.Open)
            {
                return false;
            }
            return true;
        }


        #region 查询
        /// <summary>
        /// 执行查询，并返回查询结果
        /// </summary>
        /// <param name="strSql">SQL语句</param>
        /// <returns>查询结果(DataTable)</returns>
        public DataTable GetData(string strSql)
        {
            // Passes null, so the overload adds no parameters.
            return GetData(strSql, null);
        }

        /// <summary>
        /// 执行查询，并返回查询结果
        /// </summary>
        /// <param name="strSql">SQL语句，支持参数化</param>
        /// <param name="cmdParams">SQL参数数组</param>
        /// <returns>查询结果(DataTable)</returns>
        public DataTable GetData(string strSql, SQLiteParameter[] cmdParams)
        {
            // The connection lives only for this call. The using block closes it after the table
            // has been filled and returned.
            using (SQLiteConnection conn = new SQLiteConnection(_connectString))
            {
                try
                {
                    SQLiteCommand cmd = new SQLiteCommand(strSql, conn);
                    if (cmdParams != null)
                    {
                        foreach (SQLiteParameter parameter in cmdParams)
                        {
                            cmd.Parameters.Add(parameter);
                        }
                    }
                    conn.Open();
                    DataTable dt = new DataTable();
                    SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd);
                    adapter.Fill(dt);
                    return dt;
                }
                catch (SQLiteException ex)
                {
                    // A SQLiteException is replaced by a plain Exception that carries only its
                    // message, so callers cannot catch it by type or read its error code. Other
                    // exceptions pass through unchanged.
                    throw new Exception(ex.Message);
                }
            }
        }
        /// <summary>
        /// 执行查询，并返回数据库中心
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        public SQLiteDataReader GetReader(string strSql)
        {
            // Calls the params overload with a null array, which skips adding parameters.
            return GetReader(strSql, null);
        }

        /// <summary>
        /// 执行查询，并返回数据库中心
        /// </summary>
        /// <param name="strSql"></param>
        /// <param name="cmdParms"></param>
        /// <returns></returns>
        public SQLiteDataReader GetReader(string strSql, params SQLiteParameter[] cmdParms)
        {
            // The connection is not in a using block because the returned reader must keep it
            // open. CommandBehavior.CloseConnection makes closing or disposing the reader close
            // it. Both catch blocks close it when no reader is handed back.
            SQLiteConnection conn = new SQLiteConnection(_connectString);
            try
            {
                SQLiteCommand cmd = new SQLiteCommand(strSql, conn);
                if (cmdParms != null)
                {
                    foreach (SQLiteParameter parameter in cmdParms)
                    {
                        cmd.Parameters.Add(parameter);
                    }
                }
                conn.Open();
                SQLiteDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                cmd.Parameters.Clear();
                return dr;
            }
            catch (SQLiteException ex)
            {
                conn.Close();
                throw new Exception(ex.Message);
            }
            catch
            {
                conn.Close();
                throw;
            }
        }
        /// <summary>
        /// 执行查询，并返回查询所返回的结果集中第一行的第一列。忽略其他列或行。
        /// </summary>
        /// <param name="strSql">SQL语句</param>
        /// <returns>查询结果(object)</returns>
        public object GetSingle(string strSql)
        {
            return GetSingle(strSql, null);
        }

        /// <summary>
        /// 执行查询，并返回查询所返回的结果集中第一行的第一列。忽略其他列或行。
        /// </summary>
        /// <param name="strSql">SQL语句</param>
        /// <param name="cmdParams">SQL参数数组</param>
        /// <returns>查询结果(object)</returns>
        public object GetSingle(string strSql, SQLiteParameter[] cmdParams)
        {
            // Returns the first column of the first row: null when no row comes back and
            // DBNull.Value when that cell is NULL. The using block closes the connection
            // afterwards.
            using (SQLiteConnection conn = new SQLiteConnection(_connectString))
            {
                try
                {
                    SQLiteCommand cmd = new SQLiteCommand(strSql, conn);
                    if (cmdParams != null)
                    {
                        foreach (SQLiteParameter parameter in cmdParams)
                        {
                            cmd.Parameters.Add(parameter);
                        }
                    }
                    conn.Open();
                    return cmd.ExecuteScalar();
                }
                catch (SQLiteException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        /// <summary>
        /// 传入完整的SQL脚本,执行查询，并返回查询结果
        /// </summary>
        /// <param name="sqlParam"></param>
        /// <returns></returns>
        public DataTable GetData(SqlLiteTranParm sqlParam)
        {
            // A null sqlParam returns null rather than an empty table, so callers must null-check
            // the result.
            DataTable dataTable = null;
            if (sqlParam == null)
            {
                return dataTable;
            }
            SQLiteConnection conn = null;
            try
            {
                conn = new SQLiteConnection(_connectString);
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.Connection = conn;
                cmd.CommandText = sqlParam.CommandText;
                //增加参数
                if (sqlParam.SqlParam != null)
                {
                    foreach (var item in sqlParam.SqlParam)
                    {
                        cmd.Parameters.Add(item);
                    }
                }
                //实例化DataAdapter和DataTable并返回DataTable
                SQLiteDataAdapter adapter = new SQLiteDataAdapter();
                adapter.SelectCommand = cmd;
                dataTable = new DataTable();
                adapter.Fill(dataTable);
            }
            catch (InvalidOperationException ex1)
            {
                throw ex1;
            }
            catch (SQLiteException ex)
            {
                throw ex;
            }
            catch (Exception exc)
            {
                throw exc;
            }
            finally
            {
                //关闭连接
                if (conn != null && conn.State != ConnectionState.Closed)
                {
                    conn.Close();
                }
            }
            return dataTable;
        }

        /// <summary>
        /// 传入完整的SQL脚本,执行查询，并返回查询结果
        /// </summary>
        /// <param name="sqlParam"></param>
        /// <returns></returns>
        public object GetSingle(SqlLiteTranParm sqlParam)
        {
            // This variable holds the scalar result. Null is returned both for a null sqlParam and
            // when the query yields no row.
            object dataTable = null;
            if (sqlParam == null)
            {
                return dataTable;
            }
            SQLiteConnection conn = null;
            try
            {
                conn = new SQLiteConnection(_connectString);
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.Connection = conn;
                cmd.CommandText = sqlParam.CommandText;
                //增加参数
                if (sqlParam.SqlParam != null)
                {
                    foreach (var item in sqlParam.SqlParam)
                    {
                        cmd.Parameters.Add(item);
                    }
                }
                dataTable = cmd.ExecuteScalar();
            }
            catch (InvalidOperationException ex1)
            {
                throw ex1;
            }
            catch (SQLiteException ex)
            {
                throw ex;
            }
            catch (Exception exc)
            {
                throw exc;
            }
            finally
            {
                //关闭连接
                if (conn != null && conn.State != ConnectionState.Closed)
                {
                    conn.Close();
                }
            }
            return dataTable;
        }

        #endregion

        #region 执行简单SQL语句

        /// <summary>
        /// 执行SQL语句，返回影响的记录数
        /// </summary>
        /// <param name="strSql">SQL语句</param>
        /// <returns>影响的记录数</returns>
        public int ExecuteSql(string strSql)
        {
            using (SQLiteConnection conn = new SQLiteConnection(_connectString))
            {
                try
                {
                    // Any attribute value other than Normal, such as ReadOnly, is replaced by
                    // Normal alone, so the file can be written before the statement runs. This has
                    // an effect only when LocalDbPath names the same file that the connection
                    // string opens.
                    if (File.Exists(LocalDbPath))
                    {
                        //清除数据库文件的只读属性
                        if (File.GetAttributes(LocalDbPath) != FileAttributes.Normal)
                        {
                            File.SetAttributes(LocalDbPath, FileAttributes.Normal);
                        }
                    }
                    // No parameters are bound, so any values must already be written into the SQL
                    // text.
                    SQLiteCommand cmd = new SQLiteCommand(strSql, conn);

                    conn.Open();
                    // Returns the number of rows changed by the statement.
                    return cmd.ExecuteNonQuery();
                }
                catch (SQLiteException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }
        #endregion

        #region 执行带参数的SQL语句

        /// <summary>
        /// 执行带参数的SQL语句，返回影响的记录数
        /// </summary>
        /// <param name="strSql">SQL语句</param>
        /// <param name="cmdParams">SQL参数数组</param>
        /// <returns>影响的记录数</returns>
        public int ExecuteSql(string strSql, SQLiteParameter[] cmdParams)
        {
            // Same attribute reset and per-call connection as the parameterless overload. The
            // given parameters are bound before the statement runs.
            using (SQLiteConnection conn = new SQLiteConnection(_connectString))
            {
                try
                {
                    if (File.Exists(LocalDbPath))
                    {
                        //清除数据库文件的只读属性
                        if (File.GetAttributes(LocalDbPath) != FileAttributes.Normal)
                        {
                            File.SetAttributes(LocalDbPath, FileAttributes.Normal);
                        }
                    }
                    SQLiteCommand cmd = new SQLiteCommand(strSql, conn);
                    if (cmdParams != null)
                    {
                        foreach (SQLiteParameter parameter in cmdParams)
                        {
                            cmd.Parameters.Add(parameter);
                        }
                    }
                    conn.Open();
                    int result = cmd.ExecuteNonQuery();
                    // Removes the parameters from the command once the statement has run, before
                    // the result is returned.
                    cmd.Parameters.Clear();
                    return result;
                }
                catch (SQLiteException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }
        #endregion

        #region 开启事务进行操作

        /// <summary>
        /// 开启事务进行操作
        /// </summary>
        /// <returns></returns>
        public SQLiteTransaction BeginSQLTrans()
        {
            // The opened connection is reachable only through the returned transaction. The caller
            // must commit or roll back and then close trans.Connection when done.
            SQLiteConnection conn = new SQLiteConnection(_connectString);
            conn.Open();
            return conn.BeginTransaction();
        }

        /// <summary>
        /// 带事务进行简单SQL的操作
        /// </summary>
        /// <param name="strSql"></param>
        /// <param name="cmdParams"></param>
        /// <param name="trans"></param>
        /// <returns></returns>
        public int ExecuteSql(string strSql, SQLiteParameter[] cmdParams, SQLiteTransaction trans)
        {
            int result = 0;
            // The command runs on trans.Connection, so trans is required: its connection is read
            // before anything else. The connection stays open, and nothing is committed here, so
            // more statements can share the same transaction.
            using (SQLiteCommand cmd = new SQLiteCommand(strSql, trans.Connection))
            {
                try
                {
                    if (File.Exists(LocalDbPath))
                    {
                        //清除数据库文件的只读属性
                        if (File.GetAttributes(LocalDbPath) != FileAttributes.Normal)
                        {
                            File.SetAttributes(LocalDbPath, FileAttributes.Normal);
                        }
                    }
                    if (cmdParams != null)
                    {
                        foreach (SQLiteParameter parameter in cmdParams)
                        {
                            cmd.Parameters.Add(parameter);
                        }
                    }
                    if (trans != null)
                    {
                        cmd.Transaction = trans;
                    }
                    result = cmd.ExecuteNonQuery();
                    return result;
                }
                catch (SQLiteException ex)
                {
                    throw ex;
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }

        #endregion

        #region 传入完整的SQL脚本,执行事务进行操作
        /// <summary>
        /// 传入完整的SQL脚本,执行事务进行操作
        /// </summary>
        /// <param name="lstSqliteParam"></param>
        /// <returns>是否执行成功</returns>
        public int ExecuteSql(List<SqlLiteTranParm> lstSqliteParam)
        {
            // A null or empty list does nothing and still returns 1. The method returns 1 on
            // success and throws otherwise, so the return value never signals failure.
            if (lstSqliteParam == null || lstSqliteParam.Count <= 0)
            {
                return 1;
            }
            SQLiteConnection conn = null;
            SQLiteTransaction trans = null;
            try
            {
                if (File.Exists(LocalDbPath))
                {
                    //清除数据库文件的只读属性
                    if (File.GetAttributes(LocalDbPath) != FileAttributes.Normal)
                    {
                        File.SetAttributes(LocalDbPath, FileAttributes.Normal);
                    }
                }
                conn = new SQLiteConnection(_connectString);
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }
                // One transaction covers every statement, so they are committed together. On the
                // first failure all of them are rolled back.
                trans = conn.BeginTransaction();
                using (SQLiteCommand cmd = new SQLiteCommand())
                {
                    // A single command object is reused, and its CommandText and parameters are
                    // replaced for each entry. Clearing after each run keeps one entry's
                    // parameters out of the next. For example, with two entries holding @a and @b,
                    // the second statement sees only @b.
                    cmd.Connection = conn;
                    foreach (var sql in lstSqliteParam)
                    {
                        cmd.CommandText = sql.CommandText;
                        cmd.Transaction = trans;
                        //增加参数
                        if (sql.SqlParam != null)
                        {
                            foreach (var item in sql.SqlParam)
                            {
                                cmd.Parameters.Add(item);
                            }
                        }
                        cmd.ExecuteNonQuery();
                        cmd.Parameters.Clear();
                    }
                }
                trans.Commit();
            }
            catch (InvalidOperationException ex1)
            {
                // Each catch rolls back before rethrowing, and the finally block then closes the
                // connection.
                if (trans != null && conn != null)
                {
                    trans.Rollback();
                }
                throw ex1;
            }
            catch (SQLiteException ex)
            {
                if (trans != null && conn != null)
                {
                    trans.Rollback();
                }
                throw ex;
            }
            catch (Exception exc)
            {
                if (trans != null && conn != null)
                {
                    trans.Rollback();
                }
                throw exc;
            }
            finally
            {
                //关闭连接
                if (conn != null && conn.State != ConnectionState.Closed)
                {
                    conn.Close();
                }
            }
            return 1;
        }

        #endregion

        #region 传入完整的SQL脚本,

        /// <summary>
        /// 传入完整的SQL脚本,
        /// </summary>
        /// <param name="sqlParam"></param>
        /// <returns>是否执行成功</returns>
        public int ExecuteSql(SqlLiteTranParm sqlParam)
        {
            // A null input returns 1 without touching the database. As in the list overload, 1 is
            // the only return value, and errors surface as exceptions.
            if (sqlParam == null)
            {
                return 1;
            }
            SQLiteConnection conn = null;
            try
            {
                if (File.Exists(LocalDbPath))
                {
                    //清除数据库文件的只读属性
                    if (File.GetAttributes(LocalDbPath) != FileAttributes.Normal)
                    {
                        File.SetAttributes(LocalDbPath, FileAttributes.Normal);
                    }
                }
                conn = new SQLiteConnection(_connectString);
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }
                // No transaction is used, so in a CommandText with several statements each one is
                // committed as SQLite runs it.
                using (SQLiteCommand cmd = new SQLiteCommand())
                {
                    cmd.Connection = conn;
                    cmd.CommandText = sqlParam.CommandText;
                    //增加参数
                    if (sqlParam.SqlParam != null)
                    {
                        foreach (var item in sqlParam.SqlParam)
                        {
                            cmd.Parameters.Add(item);
                        }
                    }
                    cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                }
            }
            catch (InvalidOperationException ex1)
            {
                throw ex1;
            }
            catch (SQLiteException ex)
            {
                throw ex;
            }
            catch (Exception exc)
            {
                throw exc;
            }
            finally
            {
                //关闭连接
                if (conn != null && conn.State != ConnectionState.Closed)
                {
                    conn.Close();
                }
            }
            return 1;
        }
        #endregion
    }

    /// <summary>
    /// Sqlite参数类
    /// </summary>
    public class SqlLiteTranParm
    {
        private string _commandText = string.Empty;
        /// <summary>
        /// Starts null. Every method that consumes SqlLiteTranParm checks SqlParam for null before
        /// adding parameters, so leaving it unset means the command runs with no parameters.
        /// </summary>
        private List<SQLiteParameter> _sqlParam;

        /// <summary>
        /// 完整的SQL脚本
        /// </summary>
        public string CommandText
        {
            get { return _commandText; }
            set { _commandText = value; }
        }
        /// <summary>
        /// SQL语句需要的参数
        /// </summary>
        public List<SQLiteParameter> SqlParam
        {
            get { return _sqlParam; }
            set { _sqlParam = value; }
        }
    }
}
