/*
 * Records and queries frequency detection results in r_detection over the shared DbConnectService
 * connection, reopening it first when it is Closed. add inserts a result stamped with the local
 * clock, and updateFrequency rewrites the FREQUENCY of one row chosen by its ID. search returns
 * one device's results for a single detection item within a time range, oldest first.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Model;
using Raldeza.Renvovio.RbFreqStandMeasure.Tools;
using MySql.Data.MySqlClient;

namespace Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Service.Impl
{
    class DetectionServiceImpl : DetectionService
    {

        /// <summary>
        /// The caller does not supply LOG_TIME: it is set from DateTime.Now on this machine at the
        /// moment of the call, so rows carry the client's clock rather than the database server's.
        /// Returns 0 on success, -1 on a MySqlException, or the nonzero code from openDb on a
        /// failed reconnect.
        /// </summary>
        public int add(long deviceId, string frequency, String detecItemType)
        {
            var ret = -1;
            try
            {             
                if (DbConnectService.mySqlConnect.State == System.Data.ConnectionState.Closed)
                {
                    LogHelper.WriteErrorLog(MethodInfo.GetCurrentMethod().DeclaringType, "addDetection : 数据库链接断开");
                    ret = DbConnectService.openDb();
                    if (ret != 0)
                    {
                        LogHelper.WriteErrorLog(MethodInfo.GetCurrentMethod().DeclaringType, "重连失败！");
                        return ret;
                    }
                }
                
                
                String sql = "INSERT INTO r_detection (DEVICE_ID,LOG_TIME,FREQUENCY,DETECTION_ITEM)values(@DEVICE_ID,@LOG_TIME,@FREQUENCY,@DETECTION_ITEM)";

                //创建命令                 
                MySqlCommand cmd = new MySqlCommand(sql, DbConnectService.mySqlConnect);
                //添加参数
                cmd.Parameters.Add("@DEVICE_ID", MySqlDbType.Int64, 20).Value = deviceId;
                cmd.Parameters.Add("@FREQUENCY", MySqlDbType.String, 255).Value = frequency;
                cmd.Parameters.Add("@LOG_TIME", MySqlDbType.DateTime, 0).Value = DateTime.Now; //可写为NULL
                cmd.Parameters.Add("@DETECTION_ITEM", MySqlDbType.String, 0).Value = detecItemType; //可写为NULL

                //执行sql
                cmd.ExecuteNonQuery();
                cmd.Dispose();
                ret = 0;
            }
            catch (MySqlException e)
            {
                LogHelper.WriteErrorLog(MethodInfo.GetCurrentMethod().DeclaringType, "addDetection : " + e.Message);
                ret = -1; 
            }

            return ret;
        }

        /// <summary>
        /// Changes only the FREQUENCY of the row whose ID equals detectionId. The numeric ID is
        /// concatenated into the SQL, and the new value is sent as a string parameter declared with
        /// size 30. The affected-row count is not read, so an ID without a row changes nothing and
        /// still returns 0.
        /// </summary>
        public int updateFrequency(long detectionId, string fre)
        {
            var ret = -1;
            try
            {
                if (DbConnectService.mySqlConnect.State == System.Data.ConnectionState.Closed)
                {
                    LogHelper.WriteErrorLog(MethodInfo.GetCurrentMethod().DeclaringType, "updateFrequency : 数据库链接断开");
                    ret = DbConnectService.openDb();
                    if (ret != 0)
                    {
                        LogHelper.WriteErrorLog(MethodInfo.GetCurrentMethod().DeclaringType, "重连失败！");
                        return ret;
                    }
                }
                var sql = "UPDATE r_detection SET FREQUENCY=@FREQUENCY WHERE ID = " + detectionId;

                MySqlCommand cmd = new MySqlCommand(sql, DbConnectService.mySqlConnect);
                cmd.Parameters.Add("@FREQUENCY", MySqlDbType.String, 30).Value = fre;
                cmd.ExecuteNonQuery();
                cmd.Dispose();
                ret = 0;
            }
            catch (MySqlException e)
            {
                LogHelper.WriteErrorLog(MethodInfo.GetCurrentMethod().DeclaringType, "updateDeviced : " + e.Message);
            }

            return ret;
        }

        /// <summary>
        /// Returns the rows of one device and one DETECTION_ITEM whose LOG_TIME lies in the given
        /// range, sorted ascending by LOG_TIME; BETWEEN includes both ends of the range. An empty
        /// list means nothing matched, and null means the reconnect failed or MySQL raised an
        /// error.
        /// </summary>
        public List<Detection> search(long deviceId,string detectionType,string startTime,string endTime)
        {
            List<Detection> ret = new List<Detection>();
            try
            {
                if (DbConnectService.mySqlConnect.State == System.Data.ConnectionState.Closed)
                {
                    LogHelper.WriteErrorLog(MethodInfo.GetCurrentMethod().DeclaringType, "searchDetection : 数据库链接断开");
                    int nRet = DbConnectService.openDb();
                    if (nRet != 0)
                    {
                        LogHelper.WriteErrorLog(MethodInfo.GetCurrentMethod().DeclaringType, "重连失败！");
                        return null;
                    }
                }

                string sql = @"SELECT * FROM r_detection where DEVICE_ID = "+ deviceId +" and DETECTION_ITEM=@DETECTION_ITEM and (LOG_TIME BETWEEN @START_TIME and @END_TIME) order by LOG_TIME";

                MySqlCommand cmd = new MySqlCommand(sql, DbConnectService.mySqlConnect);
                cmd.Parameters.Add("@DETECTION_ITEM", MySqlDbType.String, 0).Value = detectionType;
                // The bounds are passed as strings and MySQL compares them with the LOG_TIME
                // column, so they need a form MySQL reads as a date and time, such as the
                // yyyy-MM-dd HH:mm:ss pattern this method itself produces.
                cmd.Parameters.Add("@START_TIME", MySqlDbType.String, 0).Value = startTime;
                cmd.Parameters.Add("@END_TIME", MySqlDbType.String, 0).Value = endTime;
                using (MySqlDataReader mySqlReader = cmd.ExecuteReader())
                {
                    while (mySqlReader.Read())
                    {
                        Detection newData = new Detection();
                        if (!mySqlReader.IsDBNull(0))//ID
                            newData.Id = Convert.ToInt64(mySqlReader.GetString(0));
                        if (!mySqlReader.IsDBNull(1))//DEVICE_ID
                            newData.DeviceId = Convert.ToInt64(mySqlReader.GetString(1));
                        if (!mySqlReader.IsDBNull(2))//LOG_TIME
                            newData.LogTime = Convert.ToDateTime(mySqlReader.GetString(2)).ToString("yyyy-MM-dd HH:mm:ss");
                        if (!mySqlReader.IsDBNull(3))//FREQUENCY
                            newData.Frequency = mySqlReader.GetString(3);
                        if (!mySqlReader.IsDBNull(4))//DETECTION_ITEM
                            newData.DetectionItem = mySqlReader.GetString(4);
                        ret.Add(newData);
                    }
                    cmd.Dispose();
                }
            }
            catch (MySqlException e)
            {
                LogHelper.WriteErrorLog(MethodInfo.GetCurrentMethod().DeclaringType, "searchDetectionItem: " + e.Message);
                ret = null;
            }
            return ret;
        }
        
    }
}
