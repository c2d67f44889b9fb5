/*
 * Stores and reads a clock device's detection records in the MySQL tables r_detection_item,
 * r_device and r_detection. All methods share the one static connection
 * DbConnectService.mySqlConnect. Each method first reopens that connection through
 * DbConnectService.openDb if it is closed, and returns early when reopening fails. add starts a
 * detection by inserting a record and marking the device as busy on a channel. updateDetecStatus
 * fills in the results of one record, stopDetection frees the device and can delete the record
 * with its logged data, and search and searchById read records back; MySqlExceptions are logged
 * and turned into -1, null or a list rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using MySql.Data.MySqlClient;
using Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Model;
using Raldeza.Renvovio.RbFreqStandMeasure.Tools;

namespace Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Service.Impl
{
    /// <summary>
    /// Keeps no fields of its own, so each call depends only on its arguments and on the shared
    /// static connection that the other services also use.
    /// </summary>
    class DetectionItemServiceImpl : DetectionItemService
    {
        /// <summary>
        /// 新增检测项目
        /// </summary>
        /// <param name="deviceId">钟ID</param>
        /// <param name="startTime">检测开始时间</param>
        /// <param name="endTime">检测结束时间</param>
        /// <param name="stability">稳定度</param>
        /// <param name="accuracy">准确度</param>
        /// <param name="bootFeature">启动特性</param>
        /// <param name="ageRate">老化率</param>
        /// <param name="interval">稳定度测量间隔</param>
        /// <param name="channelNo">检测通道</param>
        /// <param name="stability1">稳定度(1s)</param>
        /// <param name="stability10">稳定度(10s)</param>
        /// <param name="stability20">稳定度(20s)</param>
        /// <param name="stability100">稳定度(100s)</param>
        /// <returns>新增后的检测ID</returns>
        public long add(long deviceId, string startTime, string endTime, string stability, string accuracy, string bootFeature, string ageRate, string interval, string channelNo,
                                    string stability1, string stability10, string stability20, string stability100)
        {
            // -1 when a MySqlException is caught. If the reconnect fails, the method returns
            // openDb's non-zero code in place of an ID.
            long detectionId = -1;
            int openStatus = -1;
            try
            {
                // Only the Closed state triggers a reconnect; a connection in any other state is
                // used as it is.
                if (DbConnectService.mySqlConnect.State == System.Data.ConnectionState.Closed)
                {
                    LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "addDetectionItem : 数据库链接断开");
                    // The reconnect runs inside the try, so if openDb throws a MySqlException, the
                    // catch below logs it and the method returns -1.
                    openStatus = DbConnectService.openDb();
                    if (openStatus != 0)
                    {
                        LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "重连失败！");
                        return openStatus;
                    }
                }
                // Columns and placeholders pair up by position: @INTERVAL fills STABILITY_INTERVAL
                // and @CHANNEL fills CHANNEL. Adding a column needs an entry in both lists and a
                // matching parameter below.
                string searchQuery = "INSERT INTO r_detection_item " +
                                     "(DEVICE_ID,START_TIME,END_TIME,STABILITY,ACCURACY,BOOT_FEATURE,AGE_RATE,STABILITY_INTERVAL,CHANNEL,STABILITY_1,STABILITY_10,STABILITY_20,STABILITY_100)" +
                                     " VALUES (@DEVICE_ID,@START_TIME,@END_TIME,@STABILITY,@ACCURACY,@BOOT_FEATURE,@AGE_RATE,@INTERVAL,@CHANNEL,@STABILITY_1,@STABILITY_10,@STABILITY_20,@STABILITY_100)";
                MySqlCommand command = new MySqlCommand(searchQuery, DbConnectService.mySqlConnect);
                // The values are bound as parameters, not joined into the SQL text, so quotes or
                // other characters inside the strings do not change the statement.
                command.Parameters.Add("@DEVICE_ID", MySqlDbType.Int64, 20).Value = deviceId;
                command.Parameters.Add("@START_TIME", MySqlDbType.String, 50).Value = startTime;
                command.Parameters.Add("@END_TIME", MySqlDbType.String, 50).Value = endTime;
                command.Parameters.Add("@STABILITY", MySqlDbType.String, 50).Value = stability;
                command.Parameters.Add("@ACCURACY", MySqlDbType.String, 50).Value = accuracy;
                command.Parameters.Add("@BOOT_FEATURE", MySqlDbType.String, 50).Value = bootFeature;
                command.Parameters.Add("@AGE_RATE", MySqlDbType.String, 50).Value = ageRate;
                command.Parameters.Add("@INTERVAL", MySqlDbType.String, 30).Value = interval;
                command.Parameters.Add("@CHANNEL", MySqlDbType.String, 30).Value = channelNo;
                command.Parameters.Add("@STABILITY_1", MySqlDbType.String, 30).Value = stability1;
                command.Parameters.Add("@STABILITY_10", MySqlDbType.String, 30).Value = stability10;
                command.Parameters.Add("@STABILITY_20", MySqlDbType.String, 30).Value = stability20;
                command.Parameters.Add("@STABILITY_100", MySqlDbType.String, 30).Value = stability100;
                // The record is inserted first, and its ID is the one this insert generated, so a
                // record that another client or thread inserts meanwhile is never taken for it. The
                // device row is then updated.
                command.ExecuteNonQuery();
                detectionId = command.LastInsertedId;
                //更改设备的检测通道和设备状态
                searchQuery = "UPDATE r_device SET STATUSID=@STATUSID, CHANNEL=@CHANNEL where ID=@ID";
                // The device row gets status "2" and the channel of the new detection;
                // stopDetection later sets the status to 1 and clears the channel.
                command = new MySqlCommand(searchQuery, DbConnectService.mySqlConnect);
                command.Parameters.Add("@ID", MySqlDbType.Int64, 20).Value = deviceId;
                command.Parameters.Add("@STATUSID", MySqlDbType.String, 20).Value = "2";
                command.Parameters.Add("@CHANNEL", MySqlDbType.String, 20).Value = channelNo;
                // The insert and this update run without a transaction, so if this statement
                // throws, the new record stays in r_detection_item while the method returns -1.
                command.ExecuteNonQuery();
                command.Dispose();
                openStatus = 0;
            }
            catch (MySqlException ex)
            {
                LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "addDetectionItem: " + ex.Message);
                detectionId = -1;
                openStatus = -1;
            }
            return detectionId;
        }

        /// <summary>
        /// 修改检测项目
        /// </summary>
        /// <param name="deviceId">钟ID</param>
        /// <param name="startTime">检测开始时间</param>
        /// <param name="endTime">检测结束时间</param>
        /// <param name="stability">稳定度</param>
        /// <param name="accuracy">准确度</param>
        /// <param name="bootFeature">启动特性</param>
        /// <param name="ageRate">老化率</param>
        /// <param name="interval">稳定度测量间隔</param>
        /// <param name="counterDetec">对比器数据</param>
        /// <returns>返回值： -1 更新失败 / 0 更新成功</returns>
        public int update(long deviceId, string startTime, string endTime, string stability, string accuracy, string bootFeature, string ageRate, string interval, string counterDetec)
        {
            // Ends as 0 after the statement runs, -1 after a MySqlException, or openDb's non-zero
            // code when the reconnect fails.
            int updateInt = -1;
            try
            {
                if (DbConnectService.mySqlConnect.State == System.Data.ConnectionState.Closed)
                {
                    LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "updateDetectionItem : 数据库链接断开");
                    updateInt = DbConnectService.openDb();
                    if (updateInt != 0)
                    {
                        LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "重连失败！");
                        return updateInt;
                    }
                }

                // The WHERE clause matches DEVICE_ID, not a record ID, so every detection record
                // of that device gets the same values. For example, a device with three records
                // has all three overwritten. deviceId is a long and is joined into the text
                // directly; the other values are parameters.
                string searchQuery = "UPDATE r_detection_item " +
                                     " SET START_TIME=@START_TIME," +
                                     "END_TIME=@END_TIME," +
                                     "STABILITY=@STABILITY," +
                                     "ACCURACY=@ACCURACY," +
                                     "BOOT_FEATURE=@BOOT_FEATURE," +
                                     "AGE_RATE=@AGE_RATE," +
                                     "STABILITY_INTERVAL=@INTERVAL," +
                                     "COUNTER_DETEC=@COUNTER_DETEC WHERE DEVICE_ID = " + deviceId;
                MySqlCommand command = new MySqlCommand(searchQuery, DbConnectService.mySqlConnect);
                command.Parameters.Add("@START_TIME", MySqlDbType.String, 50).Value = startTime;
                command.Parameters.Add("@END_TIME", MySqlDbType.String, 50).Value = endTime;
                // The result fields are bound with size 10 here, while add binds the same columns
                // with size 50.
                command.Parameters.Add("@STABILITY", MySqlDbType.String, 10).Value = stability;
                command.Parameters.Add("@ACCURACY", MySqlDbType.String, 10).Value = accuracy;
                command.Parameters.Add("@BOOT_FEATURE", MySqlDbType.String, 10).Value = bootFeature;
                command.Parameters.Add("@AGE_RATE", MySqlDbType.String, 10).Value = ageRate;
                command.Parameters.Add("@INTERVAL", MySqlDbType.String, 30).Value = interval;
                command.Parameters.Add("@COUNTER_DETEC", MySqlDbType.String, 30).Value = counterDetec;
                // The count of changed rows is not checked, so a device with no records still
                // yields 0.
                command.ExecuteNonQuery();
                command.Dispose();
                updateInt = 0;
            }
            catch (MySqlException ex)
            {
                LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "updateDetectionItem: " + ex.Message);
                updateInt = -1;
            }
            return updateInt;
        }

        /// <summary>
        /// 更新检测项目的单项结果
        /// </summary>
        /// <param name="detectionId">检测ID</param>
        /// <param name="stability">稳定度</param>
        /// <param name="accuracy">准确度</param>
        /// <param name="bootFeature">启动特性</param>
        /// <param name="ageRate">老化率</param>
        /// <param name="stability1">稳定度1</param>
        /// <param name="stability10">稳定度10</param>
        /// <param name="stability20">稳定度20</param>
        /// <param name="stability100">稳定度100</param>
        /// <returns>返回值： -1 更新失败 / 0 更新成功</returns>
        public int updateDetecStatus(long detectionId, string stability, string accuracy, string bootFeature, string ageRate, string counterDetec,
                                        string stability1, string stability10, string stability20, string stability100)
        {
            // Ends as 0 on success, -1 when every value is empty or a MySqlException occurs, or
            // openDb's code when the reconnect fails.
            int updateInt = -1;
            try
            {
                //判断数据库是否链接成功
                if (DbConnectService.mySqlConnect.State == System.Data.ConnectionState.Closed)
                {
                    LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "updateDetectionItem : 数据库链接断开");
                    updateInt = DbConnectService.openDb();
                    if (updateInt != 0)
                    {
                        LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "重连失败！");
                        return updateInt;
                    }
                }
                //判断入参的有效性
                if (stability.Equals("") && stability10.Equals("") && stability20.Equals("") && stability100.Equals("")
                    && stability1.Equals("") && accuracy.Equals("") && bootFeature.Equals("") && ageRate.Equals("") && counterDetec.Equals(""))
                    return -1;

                // The early return above stops the method before any SQL is built, because with
                // all values empty the SET list would be empty and the statement invalid. Each
                // argument is tested with Equals, so a null argument throws a
                // NullReferenceException, which is not a MySqlException and reaches the caller.
                string searchQuery = "UPDATE r_detection_item SET";
                // An empty string means "leave this column unchanged". Each non-empty value
                // appends its assignment followed by a comma.
                if (!stability.Equals("")) searchQuery += " STABILITY=@STABILITY,";
                if (!accuracy.Equals("")) searchQuery += " ACCURACY=@ACCURACY,";
                if (!bootFeature.Equals("")) searchQuery += " BOOT_FEATURE=@BOOT_FEATURE,";
                if (!ageRate.Equals("")) searchQuery += " AGE_RATE=@AGE_RATE,";
                if (!counterDetec.Equals("")) searchQuery += " COUNTER_DETEC=@COUNTER_DETEC,";
                if (!stability1.Equals("")) searchQuery += " STABILITY_1=@STABILITY_1,";
                if (!stability10.Equals("")) searchQuery += " STABILITY_10=@STABILITY_10,";
                if (!stability20.Equals("")) searchQuery += " STABILITY_20=@STABILITY_20,";
                if (!stability100.Equals("")) searchQuery += " STABILITY_100=@STABILITY_100,";
                // Example: with stability "A", ageRate "B" and the rest empty, the text is "UPDATE
                // r_detection_item SET STABILITY=@STABILITY, AGE_RATE=@AGE_RATE,", and TrimEnd
                // removes the last comma before the WHERE clause is added.
                searchQuery = searchQuery.TrimEnd(',');

                // Unlike update, this targets a single record by its ID; for detectionId 5 the
                // statement ends with " where ID = 5".
                searchQuery += " where ID = " + detectionId;
                MySqlCommand command = new MySqlCommand(searchQuery, DbConnectService.mySqlConnect);
                // All nine parameters are bound whichever assignments were appended; only the
                // placeholders named in the text take effect.
                command.Parameters.Add("@STABILITY", MySqlDbType.String, 10).Value = stability;
                command.Parameters.Add("@ACCURACY", MySqlDbType.String, 10).Value = accuracy;
                command.Parameters.Add("@BOOT_FEATURE", MySqlDbType.String, 10).Value = bootFeature;
                command.Parameters.Add("@AGE_RATE", MySqlDbType.String, 10).Value = ageRate;
                command.Parameters.Add("@COUNTER_DETEC", MySqlDbType.String, 10).Value = counterDetec;
                command.Parameters.Add("@STABILITY_1", MySqlDbType.String, 10).Value = stability1;
                command.Parameters.Add("@STABILITY_10", MySqlDbType.String, 10).Value = stability10;
                command.Parameters.Add("@STABILITY_20", MySqlDbType.String, 10).Value = stability20;
                command.Parameters.Add("@STABILITY_100", MySqlDbType.String, 10).Value = stability100;
                command.ExecuteNonQuery();
                command.Dispose();
                updateInt = 0;
            }
            catch (MySqlException ex)
            {
                LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "updateDetectionItem: " + ex.Message);
                updateInt = -1;
            }
            return updateInt;
        }

        /// <summary>
        /// 停止检测
        /// </summary>
        /// <param name="deviceId">钟ID</param>
        /// <param name="startTime">开始检测时间</param>
        /// <param name="endTime">结束检测时间</param>
        /// <param name="isDeleteData">是否删除检测数据</param>
        public int stopDetection(long deviceId, string startTime, string endTime, Boolean isDeleteData)
        {
            // Ends as 0 on success, -1 after a MySqlException, or openDb's non-zero code when the
            // reconnect fails.
            int openStatus = -1;
            try
            {
                if (DbConnectService.mySqlConnect.State == System.Data.ConnectionState.Closed)
                {
                    LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "updateDetectionItem : 数据库链接断开");
                    openStatus = DbConnectService.openDb();
                    if (openStatus != 0)
                    {
                        LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "重连失败！");
                        return openStatus;
                    }
                }
                // Status 1 and an empty CHANNEL undo what add set (status "2" and the detection's
                // channel). The device is freed whether or not data is deleted afterwards.
                string searchQuery = "UPDATE r_device SET STATUSID=1, CHANNEL=@CHANNEL where ID=" + deviceId;
                MySqlCommand command = new MySqlCommand(searchQuery, DbConnectService.mySqlConnect);
                command.Parameters.Add("@CHANNEL", MySqlDbType.String, 20).Value = "";
                command.ExecuteNonQuery();

                // Deletion runs only after the device has been freed, so if a delete throws, the
                // device stays freed while the method returns -1.
                if (isDeleteData)
                {
                    // The range is written to the error log as a trace of which rows the deletes
                    // will target.
                    LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "starttime : " + startTime + "    endtime:" + endTime);
                    // START_TIME and END_TIME must equal the stored values exactly, so the caller
                    // must pass the same strings that add stored, in the same format and to the
                    // same second.
                    searchQuery = "DELETE FROM r_detection_item WHERE DEVICE_ID = " + deviceId + " AND START_TIME=@START_TIME AND END_TIME=@END_TIME";
                    command = new MySqlCommand(searchQuery, DbConnectService.mySqlConnect);
                    command.Parameters.AddWithValue("@START_TIME", startTime);
                    command.Parameters.AddWithValue("@END_TIME", endTime);
                    command.ExecuteNonQuery();

                    // The logged measurements in r_detection are chosen by LOG_TIME, not by record
                    // ID. BETWEEN includes both ends, so rows stamped exactly at the start or end
                    // time are deleted too.
                    searchQuery = "DELETE FROM r_detection WHERE DEVICE_ID = " + deviceId + " AND (LOG_TIME between @START_TIME and @END_TIME)";
                    command = new MySqlCommand(searchQuery, DbConnectService.mySqlConnect);
                    command.Parameters.AddWithValue("@START_TIME", startTime);
                    command.Parameters.AddWithValue("@END_TIME", endTime);
                    command.ExecuteNonQuery();
                }
                command.Dispose();
                openStatus = 0;
            }
            catch (MySqlException ex)
            {
                LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "updateDetectionItem: " + ex.Message);
                openStatus = -1;
            }
            return openStatus;
        }

        /// <summary>
        /// 查询检测记录
        /// </summary>
        /// <param name="deviceId">钟ID</param>
        /// <param name="isInDetection">是否搜索目前在检测中的检测</param>
        public List<DetectionItem> search(long deviceId, bool isInDetection)
        {
            // A reconnect failure returns null rather than a list. A MySqlException returns the
            // rows read before it, possibly none, so callers must handle both null and an empty
            // list.
            List<DetectionItem> list = new List<DetectionItem>();
            try
            {
                //判断数据库是否链接成功
                if (DbConnectService.mySqlConnect.State == System.Data.ConnectionState.Closed)
                {
                    LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "searchDetectionItem : 数据库链接断开");
                    int openStatus = DbConnectService.openDb();
                    if (openStatus != 0)
                    {
                        LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "重连失败！");
                        return null;
                    }
                }
                string searchQuery = "SELECT * FROM r_detection_item where DEVICE_ID = " + deviceId;
                if (isInDetection)
                {
                    // The clause keeps only records whose period contains the current local time,
                    // written in a fixed-width year-first format. If the columns hold text in the
                    // same format, comparing characters follows time order.
                    searchQuery += " and ('" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' between START_TIME AND END_TIME)";
                }
                MySqlCommand command = new MySqlCommand(searchQuery, DbConnectService.mySqlConnect);
                using (MySqlDataReader result = command.ExecuteReader())
                {
                    // Columns are read by position from SELECT *, so the mapping depends on the
                    // table's column order: 0 is ID, 1 to 8 run from DEVICE_ID to
                    // STABILITY_INTERVAL, column 9 is not read, and 10 to 14 are CHANNEL and the
                    // four STABILITY_n values.
                    while (result.Read())
                    {
                        DetectionItem detectionItem = new DetectionItem();
                        // ID and DEVICE_ID are read as text and converted to numbers. A NULL
                        // column leaves that property as the new DetectionItem set it.
                        if (!result.IsDBNull(0)) detectionItem.Id = Convert.ToInt32(result.GetString(0));
                        if (!result.IsDBNull(1)) detectionItem.DeviceId = Convert.ToInt64(result.GetString(1));
                        if (!result.IsDBNull(2)) detectionItem.StartTime = result.GetString(2);
                        if (!result.IsDBNull(3)) detectionItem.EndTime = result.GetString(3);
                        if (!result.IsDBNull(4)) detectionItem.Stability = result.GetString(4);
                        if (!result.IsDBNull(5)) detectionItem.Accuracy = result.GetString(5);
                        if (!result.IsDBNull(6)) detectionItem.BootFeature = result.GetString(6);
                        if (!result.IsDBNull(7)) detectionItem.AgeRate = result.GetString(7);
                        if (!result.IsDBNull(8)) detectionItem.Interval = result.GetString(8);
                        if (!result.IsDBNull(10)) detectionItem.Channel = result.GetString(10);
                        if (!result.IsDBNull(11)) detectionItem.Stability1 = result.GetString(11);
                        if (!result.IsDBNull(12)) detectionItem.Stability10 = result.GetString(12);
                        if (!result.IsDBNull(13)) detectionItem.Stability20 = result.GetString(13);
                        if (!result.IsDBNull(14)) detectionItem.Stability100 = result.GetString(14);
                        // Each row becomes a separate DetectionItem, so a device with several
                        // records yields one item per record.
                        list.Add(detectionItem);
                    }
                    command.Dispose();
                }
            }
            catch (MySqlException ex)
            {
                LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "searchDetectionItem: " + ex.Message);
            }
            // Without isInDetection, all of the device's records are returned, in the order the
            // database returns them.
            return list;
        }

        /// <summary>
        /// 通过检测记录的ID查询一条检测记录
        /// </summary>
        /// <param name="detectionId">检测记录ID</param>
        /// <returns>检测记录类</returns>
        public DetectionItem searchById(long detectionId)
        {
            // Stays null when no row matches, when the reconnect fails, or when a MySqlException
            // is thrown before a row is read.
            DetectionItem detectionItem = null;
            try
            {
                //判断数据库是否链接成功
                if (DbConnectService.mySqlConnect.State == System.Data.ConnectionState.Closed)
                {
                    LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "searchDetectionItem : 数据库链接断开");
                    int openStatus = DbConnectService.openDb();
                    if (openStatus != 0)
                    {
                        LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "重连失败！");
                        return null;
                    }
                }
                string searchQuery = "SELECT * FROM r_detection_item where ID = " + detectionId;
                MySqlCommand command = new MySqlCommand(searchQuery, DbConnectService.mySqlConnect);
                using (MySqlDataReader result = command.ExecuteReader())
                {
                    // If more than one row came back, each would replace the previous item and the
                    // last one would be returned.
                    while (result.Read())
                    {
                        detectionItem = new DetectionItem();
                        // Uses the same positional mapping as search, so a change to the table's
                        // column order must be made in both methods.
                        if (!result.IsDBNull(0)) detectionItem.Id = Convert.ToInt32(result.GetString(0));
                        if (!result.IsDBNull(1)) detectionItem.DeviceId = Convert.ToInt64(result.GetString(1));
                        if (!result.IsDBNull(2)) detectionItem.StartTime = result.GetString(2);
                        if (!result.IsDBNull(3)) detectionItem.EndTime = result.GetString(3);
                        if (!result.IsDBNull(4)) detectionItem.Stability = result.GetString(4);
                        if (!result.IsDBNull(5)) detectionItem.Accuracy = result.GetString(5);
                        if (!result.IsDBNull(6)) detectionItem.BootFeature = result.GetString(6);
                        if (!result.IsDBNull(7)) detectionItem.AgeRate = result.GetString(7);
                        if (!result.IsDBNull(8)) detectionItem.Interval = result.GetString(8);
                        if (!result.IsDBNull(10)) detectionItem.Channel = result.GetString(10);
                        if (!result.IsDBNull(11)) detectionItem.Stability1 = result.GetString(11);
                        if (!result.IsDBNull(12)) detectionItem.Stability10 = result.GetString(12);
                        if (!result.IsDBNull(13)) detectionItem.Stability20 = result.GetString(13);
                        if (!result.IsDBNull(14)) detectionItem.Stability100 = result.GetString(14);
                    }
                    command.Dispose();
                }
            }
            catch (MySqlException ex)
            {
                LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "searchDetectionItem: " + ex.Message);
            }
            return detectionItem;
        }
    }
}
