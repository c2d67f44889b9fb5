/*
 * Stores and reads counter readings in the r_counter_data table over the single shared connection
 * held by DbConnectService. Each method first checks whether that connection is Closed and, if so,
 * calls DbConnectService.openDb, logging and returning early when that call does not return 0; no
 * other connection state triggers the reconnect. A reading is keyed by device ID plus OUT_VALUE.
 * add and update both look that pair up and then either overwrite the matching row or insert a new
 * one, while updateById and delete address rows directly. Every method catches MySqlException,
 * logs it and turns it into an error result instead of letting it propagate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Model;
using Raldeza.Renvovio.RbFreqStandMeasure.Tools;
using MySql.Data.MySqlClient;

namespace Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Service.Impl
{
    class CounterDataServiceImpl : CounterDataService
    {
        /// <summary>
        /// Upserts one reading and returns the ID of the row it ended up in, which is either the
        /// existing row for this deviceId and outValue or a newly inserted one. For example, if
        /// device 7 already has a row with OUT_VALUE "ch1" and ID 15, row 15 is overwritten and 15
        /// is returned; otherwise a row is inserted and its new ID comes back. A failed reconnect
        /// returns the nonzero code from openDb, and a MySqlException returns -1.
        /// </summary>
        public long add(long deviceId, string outValue, string value, string sensitivity, String logTime, String detecType)
        {
            var ret = -1;
            // Stays -1 unless a row is found or inserted.
            long id = -1;
            // Declared outside the try block so the finally block can close it on every path the
            // method takes.
            MySqlDataReader mySqlReader = null;
            try
            {
                if (DbConnectService.mySqlConnect.State == System.Data.ConnectionState.Closed)
                {
                    LogHelper.WriteErrorLog(MethodInfo.GetCurrentMethod().DeclaringType, "addCounterParam : 数据库链接断开");
                    ret = DbConnectService.openDb();
                    if (ret != 0)
                    {
                        LogHelper.WriteErrorLog(MethodInfo.GetCurrentMethod().DeclaringType, "重连失败！");
                        return ret;
                    }
                }
                // deviceId is a long, so it is concatenated into the SQL text, while the free-text
                // outValue is sent as a parameter.
                string sql = "select ID from  r_counter_data where DEVICE_ID=" + deviceId + " and OUT_VALUE = @OUT_VALUE";
                MySqlCommand cmd = new MySqlCommand(sql, DbConnectService.mySqlConnect);
                cmd.Parameters.Add("@OUT_VALUE", MySqlDbType.String, 255).Value = outValue;
                mySqlReader = cmd.ExecuteReader();
                // Only the first matching row is used, so if several rows share this device and
                // OUT_VALUE, only that one row is updated.
                if (mySqlReader.Read())
                {
                    // The ID column is read as text and converted, so "15" becomes 15.
                    id = Convert.ToInt64(mySqlReader.GetString(0));
                    // The reader has to be closed before the next command runs, because a MySQL
                    // connection allows only one open data reader at a time and this connection is
                    // shared.
                    mySqlReader.Close();
                    // DEVICE_ID and OUT_VALUE stay as they are, and only the measured fields of
                    // the row found above are overwritten.
                    sql = "update r_counter_data set VALUE=@VALUE, SENSITIVITY=@SENSITIVITY, LOG_TIME=@LOG_TIME, DETEC_TYPE=@DETEC_TYPE  where ID=" +
                          id;
                    //创建命令                 
                    cmd = new MySqlCommand(sql, DbConnectService.mySqlConnect);
                    cmd.Parameters.Add("@VALUE", MySqlDbType.String, 255).Value = value;
                    cmd.Parameters.Add("@SENSITIVITY", MySqlDbType.String, 255).Value = sensitivity; //可写为NULL
                    cmd.Parameters.Add("@LOG_TIME", MySqlDbType.String, 20).Value = logTime;
                    cmd.Parameters.Add("@DETEC_TYPE", MySqlDbType.String, 5).Value = detecType;
                    //执行sql
                    cmd.ExecuteNonQuery();
                }
                else
                {
                    // Closed here for the same reason as in the other branch, before the INSERT
                    // runs on the same connection.
                    mySqlReader.Close();
                    sql =
                        "INSERT INTO r_counter_data (DEVICE_ID, OUT_VALUE, VALUE, SENSITIVITY, LOG_TIME, DETEC_TYPE)values(@DEVICE_ID,@OUT_VALUE,@VALUE,@SENSITIVITY,@LOG_TIME,@DETEC_TYPE)";
                    //创建命令                 
                    cmd = new MySqlCommand(sql, DbConnectService.mySqlConnect);
                    //添加参数
                    cmd.Parameters.Add("@DEVICE_ID", MySqlDbType.Int64, 20).Value = deviceId;
                    cmd.Parameters.Add("@OUT_VALUE", MySqlDbType.String, 255).Value = outValue;
                    cmd.Parameters.Add("@VALUE", MySqlDbType.String, 255).Value = value;
                    cmd.Parameters.Add("@SENSITIVITY", MySqlDbType.String, 255).Value = sensitivity; //可写为NULL
                    cmd.Parameters.Add("@LOG_TIME", MySqlDbType.String, 20).Value = logTime;
                    cmd.Parameters.Add("@DETEC_TYPE", MySqlDbType.String, 5).Value = detecType;
                    //执行sql
                    cmd.ExecuteNonQuery();

                    //获取ID：这次插入生成的ID，而不是表中最大的ID（可能属于别的客户端插入的行）
                    id = cmd.LastInsertedId;
                }
                // Closing the reader a second time is harmless, because both branches have
                // already closed it; the finally block closes it when reading it fails.
                mySqlReader.Close();
                cmd.Dispose();
                ret = 0;
            }
            catch (MySqlException e)
            {
                LogHelper.WriteErrorLog(MethodInfo.GetCurrentMethod().DeclaringType, "addCounter : " + e.Message);
                return -1;
            }
            finally
            {
                if (mySqlReader != null) mySqlReader.Close();
            }
            return id;
        }

        /// <summary>
        /// Upserts one reading like add, but returns only 0 on success, -1 on a MySqlException or
        /// the code from openDb on a failed reconnect, and it takes logTime as a DateTime. Both the
        /// lookup and the UPDATE match on DEVICE_ID and OUT_VALUE rather than on a row ID, so when
        /// several rows share that pair the UPDATE changes all of them.
        /// </summary>
        public int update(long deviceId, string outValue, string value, string sensitivity, DateTime logTime, String detecType)
        {
            var ret = -1;
            try
            {
                if (DbConnectService.mySqlConnect.State == System.Data.ConnectionState.Closed)
                {
                    LogHelper.WriteErrorLog(MethodInfo.GetCurrentMethod().DeclaringType, "addCounterParam : 数据库链接断开");
                    ret = DbConnectService.openDb();
                    if (ret != 0)
                    {
                        LogHelper.WriteErrorLog(MethodInfo.GetCurrentMethod().DeclaringType, "重连失败！");
                        return ret;
                    }
                }
                string sql =
                    "SELECT * FROM r_counter_data where DEVICE_ID=@DEVICE_ID AND OUT_VALUE=@OUT_VALUE";
                MySqlCommand cmd = new MySqlCommand(sql, DbConnectService.mySqlConnect);
                cmd.Parameters.Add("@DEVICE_ID", MySqlDbType.Int64, 20).Value = deviceId;
                cmd.Parameters.Add("@OUT_VALUE", MySqlDbType.String, 255).Value = outValue;
                cmd.ExecuteNonQuery();

                // The using block disposes the reader at its end. Each branch still closes it
                // early so that the following UPDATE or INSERT can run on the same connection.
                using (MySqlDataReader mySqlReader = cmd.ExecuteReader())
                {
                    if (mySqlReader.Read())
                    {
                        mySqlReader.Close();
                        sql =
                            "update r_counter_data set VALUE=@VALUE, SENSITIVITY=@SENSITIVITY, LOG_TIME=@LOG_TIME, DETEC_TYPE=@DETEC_TYPE  where DEVICE_ID=@DEVICE_ID AND OUT_VALUE=@OUT_VALUE";
                        //创建命令                 
                        cmd = new MySqlCommand(sql, DbConnectService.mySqlConnect);
                        //添加参数
                        cmd.Parameters.Add("@DEVICE_ID", MySqlDbType.Int64, 20).Value = deviceId;
                        cmd.Parameters.Add("@OUT_VALUE", MySqlDbType.String, 255).Value = outValue;
                        cmd.Parameters.Add("@VALUE", MySqlDbType.String, 0).Value = value;
                        cmd.Parameters.Add("@SENSITIVITY", MySqlDbType.String, 0).Value = sensitivity; //可写为NULL
                        // Sent as a MySQL DATETIME, whereas add sends LOG_TIME as a string
                        // parameter of size 20.
                        cmd.Parameters.Add("@LOG_TIME", MySqlDbType.DateTime, 0).Value = logTime; //可写为NULL
                        cmd.Parameters.Add("@DETEC_TYPE", MySqlDbType.String, 0).Value = detecType; //可写为NULL
                        //执行sql
                        cmd.ExecuteNonQuery();
                    }
                    else
                    {
                        mySqlReader.Close();
                        sql =
                            "INSERT INTO r_counter_data (DEVICE_ID, OUT_VALUE, VALUE, SENSITIVITY, LOG_TIME, DETEC_TYPE)values(@DEVICE_ID,@OUT_VALUE,@VALUE,@SENSITIVITY,@LOG_TIME,@DETEC_TYPE)";
                        //创建命令                 
                        cmd = new MySqlCommand(sql, DbConnectService.mySqlConnect);
                        //添加参数
                        cmd.Parameters.Add("@DEVICE_ID", MySqlDbType.Int64, 20).Value = deviceId;
                        cmd.Parameters.Add("@OUT_VALUE", MySqlDbType.String, 255).Value = outValue;
                        cmd.Parameters.Add("@VALUE", MySqlDbType.String, 0).Value = value;
                        cmd.Parameters.Add("@SENSITIVITY", MySqlDbType.String, 0).Value = sensitivity; //可写为NULL
                        cmd.Parameters.Add("@LOG_TIME", MySqlDbType.DateTime, 0).Value = logTime; //可写为NULL
                        cmd.Parameters.Add("@DETEC_TYPE", MySqlDbType.String, 0).Value = detecType; //可写为NULL
                        //执行sql
                        cmd.ExecuteNonQuery();
                    }
                }
                cmd.Dispose();
                ret = 0;
            }
            catch (MySqlException e)
            {
                LogHelper.WriteErrorLog(MethodInfo.GetCurrentMethod().DeclaringType,
                    "addCounterParam : " + e.Message);
                ret = -1;
            }

            return ret;
        }


        /// <summary>
        /// Overwrites every data column of the row with this ID, OUT_VALUE included, without first
        /// checking that the row exists. The affected-row count is not read, so an ID with no row
        /// changes nothing and still returns 0. Returns -1 on a MySqlException and the nonzero code
        /// from openDb on a failed reconnect.
        /// </summary>
        public int updateById(long id, string outValue, string value, string sensitivity, DateTime logTime, String detecType)
        {
            var ret = -1;
            try
            {
                if (DbConnectService.mySqlConnect.State == System.Data.ConnectionState.Closed)
                {
                    LogHelper.WriteErrorLog(MethodInfo.GetCurrentMethod().DeclaringType, "addCounterParam : 数据库链接断开");
                    ret = DbConnectService.openDb();
                    if (ret != 0)
                    {
                        LogHelper.WriteErrorLog(MethodInfo.GetCurrentMethod().DeclaringType, "重连失败！");
                        return ret;
                    }
                }
                string sql =
                    "update r_counter_data set OUT_VALUE=@OUT_VALUE, VALUE=@VALUE, SENSITIVITY=@SENSITIVITY, LOG_TIME=@LOG_TIME, DETEC_TYPE=@DETEC_TYPE  where ID=@ID";
                MySqlCommand cmd = new MySqlCommand(sql, DbConnectService.mySqlConnect);
                cmd.Parameters.Add("@ID", MySqlDbType.Int64, 20).Value = id;
                cmd.Parameters.Add("@OUT_VALUE", MySqlDbType.String, 255).Value = outValue;
                cmd.Parameters.Add("@VALUE", MySqlDbType.String, 0).Value = value;
                cmd.Parameters.Add("@SENSITIVITY", MySqlDbType.String, 0).Value = sensitivity; //可写为NULL
                cmd.Parameters.Add("@LOG_TIME", MySqlDbType.DateTime, 0).Value = logTime; //可写为NULL
                cmd.Parameters.Add("@DETEC_TYPE", MySqlDbType.String, 0).Value = detecType; //可写为NULL
                //执行sql
                cmd.ExecuteNonQuery();
                cmd.Dispose();
                ret = 0;
            }
            catch (MySqlException e)
            {
                LogHelper.WriteErrorLog(MethodInfo.GetCurrentMethod().DeclaringType, "addCounterParam : " + e.Message);
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// Deletes only the readings that match all three values: device ID, OUT_VALUE and
        /// LOG_TIME, where logTime is sent as a string parameter. Matching no rows is not treated
        /// as an error and still returns 0.
        /// </summary>
        public int delete(long deviceId, string outValue, string logTime)
        {
            var ret = -1;
            try
            {
                if (DbConnectService.mySqlConnect.State == System.Data.ConnectionState.Closed)
                {
                    LogHelper.WriteErrorLog(MethodInfo.GetCurrentMethod().DeclaringType, "deleteCounter : 数据库链接断开");
                    ret = DbConnectService.openDb();
                    if (ret != 0)
                    {
                        LogHelper.WriteErrorLog(MethodInfo.GetCurrentMethod().DeclaringType, "重连失败！");
                        return ret;
                    }
                }

                string sql = @"delete from r_counter_data where DEVICE_ID=@DEVICE_ID and OUT_VALUE=@OUT_VALUE and LOG_TIME=@LOG_TIME";
                MySqlCommand cmd = new MySqlCommand(sql, DbConnectService.mySqlConnect);
                cmd.Parameters.Add("@DEVICE_ID", MySqlDbType.Int64, 20).Value = deviceId;
                cmd.Parameters.Add("@OUT_VALUE", MySqlDbType.String, 255).Value = outValue;
                cmd.Parameters.Add("@LOG_TIME", MySqlDbType.String, 20).Value = logTime;
                cmd.ExecuteNonQuery();
                cmd.Dispose();
                ret = 0;
            }
            catch (MySqlException e)
            {
                LogHelper.WriteErrorLog(MethodInfo.GetCurrentMethod().DeclaringType, "deleteCounter : " + e.Message);
                ret = -1;
            }

            return ret;
        }

        //查询返回计数器数据 根据设备ID 数据输出名 类型
        public List<CounterData> getHistory(long deviceId, string outValue, string type)
        {
            // On a MySQL error, as after a failed reconnect, the method returns null rather than
            // an empty or partly filled list.
            List<CounterData> ret = new List<CounterData>();
            try
            {
                if (DbConnectService.mySqlConnect.State == System.Data.ConnectionState.Closed)
                {
                    LogHelper.WriteErrorLog(MethodInfo.GetCurrentMethod().DeclaringType, "searchDetectionItem : 数据库链接断开");
                    int nRet = DbConnectService.openDb();
                    if (nRet != 0)
                    {
                        LogHelper.WriteErrorLog(MethodInfo.GetCurrentMethod().DeclaringType, "重连失败！");
                        return null;
                    }
                }

                // DEVICE_ID is always filtered. An empty outValue or type drops that filter, so
                // getHistory(7, "", "") returns every reading of device 7. Both arguments must be
                // non-null because Equals is called on them.
                string sql = @"SELECT * FROM r_counter_data where DEVICE_ID = " + deviceId;
                if(!outValue.Equals("")) sql = sql + " and OUT_VALUE = @OUT_VALUE";
                if (!type.Equals("")) sql = sql + " and DETEC_TYPE = @DETEC_TYPE";

                MySqlCommand cmd = new MySqlCommand(sql, DbConnectService.mySqlConnect);
                // Both parameters are added whether or not the SQL text contains them, so the two
                // checks above only change the text of the query.
                cmd.Parameters.Add("@OUT_VALUE", MySqlDbType.String, 255).Value = outValue;
                cmd.Parameters.Add("@DETEC_TYPE", MySqlDbType.String, 0).Value = type;
                using (MySqlDataReader mySqlReader = cmd.ExecuteReader())
                {
                    // Columns are read by position from SELECT *, which assumes the table order
                    // ID, DEVICE_ID, OUT_VALUE, VALUE, SENSITIVITY, LOG_TIME, DETEC_TYPE. A NULL
                    // column leaves that property at its default value.
                    while (mySqlReader.Read())
                    {
                        CounterData cd = new CounterData();
                        if (!mySqlReader.IsDBNull(0))
                            cd.Id = Convert.ToInt32(mySqlReader.GetString(0));
                        if (!mySqlReader.IsDBNull(1))
                            cd.DeviceId = Convert.ToInt64(mySqlReader.GetString(1));
                        if (!mySqlReader.IsDBNull(2))
                            cd.OutValue = mySqlReader.GetString(2);
                        if (!mySqlReader.IsDBNull(3))
                            cd.Value = mySqlReader.GetString(3);
                        if (!mySqlReader.IsDBNull(4))
                            cd.Sensitivity = mySqlReader.GetString(4);
                        if (!mySqlReader.IsDBNull(5))
                            cd.LogTime = mySqlReader.GetString(5);
                        if (!mySqlReader.IsDBNull(6))
                            cd.DetecType = mySqlReader.GetString(6);
                        ret.Add(cd);
                    }
                    cmd.Dispose();
                }
            }
            catch (MySqlException e)
            {
                LogHelper.WriteErrorLog(MethodInfo.GetCurrentMethod().DeclaringType, "getHistory: " + e.Message);
                ret = null;
            }
            return ret;
        }

    }
}
