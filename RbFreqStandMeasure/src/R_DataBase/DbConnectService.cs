/*
 * Builds MySQL connections from settings read once from the app config. openDb opens a connection
 * and stores it in mySqlConnect, which the service classes share and reopen when they find it
 * closed. getConnection hands out a separate open connection, and closeDb closes the shared one.
 * openDb and closeDb catch their errors and report them through return codes instead of throwing.
 */
#region

using System;
using System.Reflection;
using MySql.Data.MySqlClient;
using Raldeza.Renvovio.RbFreqStandMeasure.Tools;

#endregion

namespace Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase
{
    /// <summary>
    /// 数据库链接服务
    /// </summary>
    public class DbConnectService
    {
        #region 声明

        /// <summary>
        /// 数据库连接唯一实例
        /// </summary>
        public static MySqlConnection mySqlConnect = null;

        /// <summary>
        /// These five settings are read through ConfigHelper once, when the class is first used,
        /// and both connection-string builders below reuse them.
        /// </summary>
        private static string server = ConfigHelper.GetAppConfig("server");

        private static string databasePort = ConfigHelper.GetAppConfig("databasePort");

        private static string databaseUser = ConfigHelper.GetAppConfig("databaseUser");

        private static string databaseName = ConfigHelper.GetAppConfig("databaseName");

        private static string databasePassword = ConfigHelper.GetAppConfig("databasePassword");

        #endregion

        /// <summary>
        /// 与MySql数据库服务器建立链接
        /// </summary>
        public static int openDb()
        {
            // Returns 0 once the connection is open and -1 on any exception, which is logged; the
            // service classes compare the result against 0.
            int retCode = -1;
            try
            {
                //连接字符串
                string connStr = "server=" + server + ";port=" + databasePort + ";user=" + databaseUser + ";database=" + databaseName + ";password=" + databasePassword + ";Charset=utf8;Allow User Variables=True;Pooling=true";
                // mySqlConnect is assigned before Open, so when Open fails the field holds a new
                // connection in the Closed state and the next service call's state check tries
                // openDb again. Allow User Variables=True lets statements use @name MySQL user
                // variables without the connector treating them as missing parameters.
                mySqlConnect = new MySqlConnection(connStr);
                //打开连接
                mySqlConnect.Open();
                retCode = 0;
            }
            catch (Exception ex)
            {
                retCode = -1;
                LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "openDB : " + ex.Message);
            }

            return retCode;
        }

        /// <summary>
        /// 与MySql数据库服务器建立链接
        /// </summary>
        public static MySqlConnection getConnection()
        {
            //连接字符串
            string connStr = "server=" + server + ";port=" + databasePort + ";user=" + databaseUser + ";database=" + databaseName + ";password=" + databasePassword + ";Charset=utf8;Allow User Variables=True;Pooling=true";
            // Not stored in mySqlConnect, so the caller owns this connection and should close it;
            // an exception from Open reaches the caller because nothing here catches it.
            MySqlConnection connection = new MySqlConnection(connStr);
            //打开连接
            connection.Open();
            return connection;
        }

        /// <summary>
        /// 关闭连接
        /// </summary>
        public static int closeDb()
        {
            int retCode = -1;
            try
            {
                mySqlConnect.Close();
            }
            catch (MySqlException ex)
            {
                // A MySqlException is reported through its error code, while any other exception
                // is only logged.
                retCode = ex.ErrorCode;
            }
            catch (Exception ex)
            {
                LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "closeDB : " + ex.Message);
            }

            return retCode;
        }
    }
}
