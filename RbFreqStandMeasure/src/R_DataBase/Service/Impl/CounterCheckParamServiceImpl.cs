/*
 * Stores and reads the counter check settings in table r_counter_check_params over the connection
 * shared through DbConnectService. add inserts a row of ten string values, update rewrites those
 * ten columns for one ID, and getCounterCheckParams reads the table back into a CounterCheckParam.
 * Each method first checks whether the shared connection is Closed and, if so, reopens it with
 * openDb, returning -1 or null when that fails. add and getCounterCheckParams catch every
 * exception, while update catches only MySqlException, and each logs the reason.
 */
using Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Model;
using Raldeza.Renvovio.RbFreqStandMeasure.Tools;
using MySql.Data.MySqlClient;
using System;
using System.Reflection;
using System.Text;

namespace Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Service.Impl
{
    class CounterCheckParamServiceImpl : CounterCheckParamService
    {
        /// <summary>
        /// 添加
        /// </summary>
        public int add(String soOutDelay,
            String soEleFrequency,
            String soEleAddValue,
            String soEleAlarm, 
            String freThreshold1,
             String freThreshold2, 
             String freEleAddValue,
           String cycThreshold1,
             String cycThreshold2, 
             String cycEleAddValue)
        {
            // Returns 0 after the insert runs, and -1 when reconnecting fails or any exception is
            // caught; if openDb has not been called yet, mySqlConnect is null, the state check
            // throws, and the catch turns that into -1.
            int nRet = -1;
            try
            {
                //判断数据库链接是否断开
                if (DbConnectService.mySqlConnect.State == System.Data.ConnectionState.Closed)
                {
                    //链接断开进行重连
                    LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "addDetection : 数据库链接断开,进行重连！");
                    // Only the Closed state triggers a reconnect; openDb replaces the shared
                    // connection, so every later caller uses the new one.
                    nRet = DbConnectService.openDb();
                    //重连失败
                    if (nRet != 0)
                    {
                        LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "addDetection : 重连失败！");
                        return nRet;
                    }
                }
                //插入语句
                String sql =
                    "INSERT INTO r_counter_check_params " +
                    "(SO_OUT_DELAY," +
                    "SO_ELE_FREQUENCY," +
                    "SO_ELE_ADD_VALUE," +
                    "SO_ELE_ALARM," +
                    "FRE_THRESHOLD1," +
                    "FRE_THRESHOLD2," +
                    "FRE_ELE_ADD_VALUE," +
                    "CYC_THRESHOLD1," +
                    "CYC_THRESHOLD2," +
                    "CYC_ELE_ADD_VALUE)" +
                    "values" +
                    "(@SO_OUT_DELAY," +
                    "@SO_ELE_FREQUENCY," +
                    "@SO_ELE_ADD_VALUE," +
                    "@SO_ELE_ALARM," +
                    "@FRE_THRESHOLD1," +
                    "@FRE_THRESHOLD2," +
                    "@FRE_ELE_ADD_VALUE," +
                    "@CYC_THRESHOLD1," +
                    "@CYC_THRESHOLD2," +
                    "@CYC_ELE_ADD_VALUE)";
                // Each value is bound as a string parameter of size 30 under the same @ name used
                // in the SQL, so the order of the Add calls does not have to match the column
                // list.
                MySqlCommand cmd = new MySqlCommand(sql, DbConnectService.mySqlConnect);
                cmd.Parameters.Add("@SO_OUT_DELAY", MySqlDbType.String, 30).Value = soOutDelay;
                cmd.Parameters.Add("@SO_ELE_FREQUENCY", MySqlDbType.String, 30).Value = soEleFrequency;
                cmd.Parameters.Add("@SO_ELE_ADD_VALUE", MySqlDbType.String, 30).Value = soEleAddValue;
                cmd.Parameters.Add("@SO_ELE_ALARM", MySqlDbType.String, 30).Value = soEleAlarm;
                cmd.Parameters.Add("@FRE_THRESHOLD1", MySqlDbType.String, 30).Value = freThreshold1;
                cmd.Parameters.Add("@FRE_THRESHOLD2", MySqlDbType.String, 30).Value = freThreshold2;
                cmd.Parameters.Add("@FRE_ELE_ADD_VALUE", MySqlDbType.String, 30).Value = freEleAddValue;
                cmd.Parameters.Add("@CYC_THRESHOLD1", MySqlDbType.String, 30).Value = cycThreshold1;
                cmd.Parameters.Add("@CYC_THRESHOLD2", MySqlDbType.String, 30).Value = cycThreshold2;
                cmd.Parameters.Add("@CYC_ELE_ADD_VALUE", MySqlDbType.String, 30).Value = cycEleAddValue;
                // The affected-row count is not read; reaching the next line only means the insert
                // ran without an exception.
                cmd.ExecuteNonQuery();
                //手动释放资源
                cmd.Dispose();
                nRet = 0;
            }
            catch (Exception ex)
            {
                LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "addCounterCheckParam : " + ex.Message);
                nRet = -1;
            }
            return nRet;
        }

        /// <summary>
        /// 修改
        /// </summary>
        public int update(int id,
            String soOutDelay,
            String soEleFrequency,
            String soEleAddValue,
            String soEleAlarm,
            String freThreshold1,
            String freThreshold2,
            String freEleAddValue,
           String cycThreshold1,
            String cycThreshold2,
            String cycEleAddValue)
        {
            // Returns 0 once the UPDATE runs, even when no row has this ID, and -1 when
            // reconnecting fails or a MySqlException is caught; other exception types are not
            // caught here and reach the caller.
            int retCode = -1;
            try
            {
                //判断数据库链接是否断开
                if (DbConnectService.mySqlConnect.State == System.Data.ConnectionState.Closed)
                {
                    //链接断开进行重连
                    LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "update : 数据库链接断开");
                    retCode = DbConnectService.openDb();
                    //重连失败
                    if (retCode != 0)
                    {
                        LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "update : 重连失败！");
                        return retCode;
                    }
                }
                //更新语句
                String sql =
                    "UPDATE r_counter_check_params " +
                    "SET SO_OUT_DELAY=@SO_OUT_DELAY," +
                    "SO_ELE_FREQUENCY=@SO_ELE_FREQUENCY," +
                    "SO_ELE_ADD_VALUE=@SO_ELE_ADD_VALUE," +
                    "SO_ELE_ALARM=@SO_ELE_ALARM," +
                    "FRE_THRESHOLD1=@FRE_THRESHOLD1," +
                    "FRE_THRESHOLD2=@FRE_THRESHOLD2," +
                    "FRE_ELE_ADD_VALUE=@FRE_ELE_ADD_VALUE," +
                    "CYC_THRESHOLD1=@CYC_THRESHOLD1," +
                    "CYC_THRESHOLD2=@CYC_THRESHOLD2," +
                    "CYC_ELE_ADD_VALUE=@CYC_ELE_ADD_VALUE" +
                    " WHERE ID = " + id;
                // The int id is concatenated into the WHERE clause rather than bound, so for id 7
                // the statement ends with " WHERE ID = 7"; the ten values are still bound as
                // parameters.
                MySqlCommand cmd = new MySqlCommand(sql, DbConnectService.mySqlConnect);
                cmd.Parameters.Add("@SO_OUT_DELAY", MySqlDbType.String, 30).Value = soOutDelay;
                cmd.Parameters.Add("@SO_ELE_FREQUENCY", MySqlDbType.String, 30).Value = soEleFrequency;
                cmd.Parameters.Add("@SO_ELE_ADD_VALUE", MySqlDbType.String, 30).Value = soEleAddValue;
                cmd.Parameters.Add("@SO_ELE_ALARM", MySqlDbType.String, 30).Value = soEleAlarm;
                cmd.Parameters.Add("@FRE_THRESHOLD1", MySqlDbType.String, 30).Value = freThreshold1;
                cmd.Parameters.Add("@FRE_THRESHOLD2", MySqlDbType.String, 30).Value = freThreshold2;
                cmd.Parameters.Add("@FRE_ELE_ADD_VALUE", MySqlDbType.String, 30).Value = freEleAddValue;
                cmd.Parameters.Add("@CYC_THRESHOLD1", MySqlDbType.String, 30).Value = cycThreshold1;
                cmd.Parameters.Add("@CYC_THRESHOLD2", MySqlDbType.String, 30).Value = cycThreshold2;
                cmd.Parameters.Add("@CYC_ELE_ADD_VALUE", MySqlDbType.String, 30).Value = cycEleAddValue;
                cmd.ExecuteNonQuery();
                //手动释放资源
                cmd.Dispose();
                retCode = 0;
            }
            catch (MySqlException ex)
            {
                LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "updateDeviced : " + ex.Message);
                retCode = -1;
            }
            return retCode;
        }

        /// <summary>
        /// Copies every row of the table into the same object in turn, so with several rows the
        /// last row's values win. An empty table yields the new object with none of its fields set
        /// here, while a failed reconnect or any exception yields null.
        /// </summary>
        public CounterCheckParam getCounterCheckParams()
        {
            CounterCheckParam counterCheckParam = new CounterCheckParam();
            try
            {
                //判断数据库链接是否断开
                if (DbConnectService.mySqlConnect.State == System.Data.ConnectionState.Closed)
                {
                    //链接断开进行重连
                    LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "getCounterCheckParams : 数据库链接断开");
                    int nRet = DbConnectService.openDb();
                    //重连失败
                    if (nRet != 0)
                    {
                        LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "重连失败！");

                        return null;
                    }
                }
                //查询语句
                String sql = "SELECT * " +
                    "FROM " +
                    "r_counter_check_params";
                MySqlCommand cmd = new MySqlCommand(sql, DbConnectService.mySqlConnect);

                using (MySqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {

                        // Columns are read by position, so this relies on SELECT * returning ID
                        // first and then the ten value columns in this order; ID is read as a
                        // string and converted with Convert.ToInt32, and a NULL column leaves the
                        // previous value in place.
                        if (!reader.IsDBNull(0)) counterCheckParam.Id = Convert.ToInt32(reader.GetString(0));
                        if (!reader.IsDBNull(1)) counterCheckParam.SoOutDelay = reader.GetString(1);
                        if (!reader.IsDBNull(2)) counterCheckParam.SoEleFrequency = reader.GetString(2);
                        if (!reader.IsDBNull(3)) counterCheckParam.SoEleAddValue = reader.GetString(3);
                        if (!reader.IsDBNull(4)) counterCheckParam.SoEleAlarm = reader.GetString(4);
                        if (!reader.IsDBNull(5)) counterCheckParam.FreThreshold1 = reader.GetString(5);
                        if (!reader.IsDBNull(6)) counterCheckParam.FreThreshold2 = reader.GetString(6);
                        if (!reader.IsDBNull(7)) counterCheckParam.FreEleAddValue = reader.GetString(7);
                        if (!reader.IsDBNull(8)) counterCheckParam.CycThreshold1 = reader.GetString(8);
                        if (!reader.IsDBNull(9)) counterCheckParam.CycThreshold2 = reader.GetString(9);
                        if (!reader.IsDBNull(10)) counterCheckParam.CycEleAddValue = reader.GetString(10);
                    }

                    // This runs inside the using block, and the reader is closed when the block
                    // ends, also when an exception leaves it.
                    cmd.Dispose();
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "getCounterCheckParams : " + e.Message);
                // Null tells the caller that the read failed, as distinct from an empty table,
                // which yields a non-null object.
                counterCheckParam = null;
            }

            return counterCheckParam;
        }
    }
}
