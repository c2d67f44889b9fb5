/*
 * Stores, edits, soft-deletes and lists device records in the MySQL table r_device, and lists rows
 * of the r_deviceview view, all through the connection held in DbConnectService.mySqlConnect. Each
 * method first checks whether that connection is closed and reopens it with openDb, stopping with
 * openDb's result code (or null for list methods) when the reopen fails. User-supplied values go
 * in as bound parameters, while row IDs, page size and offset are appended to the SQL as text.
 * delete only sets ACTIVE to 1, and every read filters on ACTIVE = 0, so deleted rows drop out of
 * all lists and counts. search, searchPage and getTotalCount build the same optional filters, so
 * getTotalCount with the same arguments counts the rows searchPage pages through. The list readers
 * then fill display names for type and status codes with DictServiceImpl.getNameByCode.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text;
using Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Dto;
using Raldeza.Renvovio.RbFreqStandMeasure.Tools;
using MySql.Data.MySqlClient;
using DevComponents.DotNetBar;

namespace Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Service.Impl
{
    /// <summary>
    /// DeviceService implementation with no fields of its own; all state lives in the shared
    /// connection, and each call builds and disposes its own command.
    /// </summary>
    internal class DeviceServiceImpl : DeviceService
    {
        /// <summary>
        /// 添加设备信息
        /// </summary>
        public long add(String devName, String devCode, String devTypeId, String devModel, String custometDev, String customerName,
            String channel, String statusId)
        {
            long id = -1;
            try
            {
                //如果Mysql数据库未连接成功则进行重连
                if (DbConnectService.mySqlConnect.State == ConnectionState.Closed)
                {
                    // The reconnect check runs before any SQL is built because the command below
                    // binds to DbConnectService.mySqlConnect and would fail on a closed
                    // connection.
                    LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "addDeviced : 数据库链接断开");
                    int iResult = DbConnectService.openDb();
                    //如果重连失败则返回
                    if (iResult != 0)
                    {
                        LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "重连失败！");
                        // openDb's nonzero result is returned widened to long in place of a row
                        // ID, so callers must know openDb's codes to tell them apart from an ID.
                        return iResult;
                    }
                }


                //插入一条数据的字符串
                string sQry =
                        "INSERT INTO r_device (DEV_NAME,DEV_CODE,DEV_TYPEID,DEV_MODEL,REG_TIME,CUSTOMER_NAME,CUSTOMER_DEV,STATUSID,CHANNEL,ACTIVE)" +
                        "values(@DEV_NAME,@DEV_CODE,@DEV_TYPEID,@DEV_MODEL,@REG_TIME,@CUSTOMER_NAME,@CUSTOMER_DEV,@STATUSID,@CHANNEL,@ACTIVE)";

                //用插入数据的字符串构建一个Mysql操作类
                MySqlCommand mySqlCommandInsert = new MySqlCommand(sQry, DbConnectService.mySqlConnect);
                //给操作类实例添加参数

                mySqlCommandInsert.Parameters.Add("@DEV_NAME", MySqlDbType.String, 30).Value = devName;
                // String parameters are declared with size 30, and STATUSID and CHANNEL below with
                // size 20; these sizes are what the parameter objects carry when the values are
                // sent.
                mySqlCommandInsert.Parameters.Add("@DEV_CODE", MySqlDbType.String, 30).Value = devCode;
                mySqlCommandInsert.Parameters.Add("@DEV_TYPEID", MySqlDbType.String, 30).Value = devTypeId;
                mySqlCommandInsert.Parameters.Add("@DEV_MODEL", MySqlDbType.String, 30).Value = devModel;
                // The registration time is sent with its time of day, so searchPage's order by
                // REG_TIME follows it.
                mySqlCommandInsert.Parameters.Add("@REG_TIME", MySqlDbType.DateTime).Value = DateTime.Now;
                mySqlCommandInsert.Parameters.Add("@CUSTOMER_NAME", MySqlDbType.String, 30).Value = customerName;
                mySqlCommandInsert.Parameters.Add("@CUSTOMER_DEV", MySqlDbType.String, 30).Value = custometDev;
                mySqlCommandInsert.Parameters.Add("@STATUSID", MySqlDbType.String, 20).Value = statusId;
                mySqlCommandInsert.Parameters.Add("@CHANNEL", MySqlDbType.String, 20).Value = channel;
                // A new row always starts with ACTIVE 0, the value every read in this class
                // filters on; delete later flips it to 1 instead of removing the row.
                mySqlCommandInsert.Parameters.Add("@ACTIVE", MySqlDbType.Int64).Value = 0;

                //执行插入操作的Mysql语句
                mySqlCommandInsert.ExecuteNonQuery();
                // The ID is the one this insert generated, not the largest in the table, which may
                // be another client's row.
                id = mySqlCommandInsert.LastInsertedId;
                //释放实例资源
                mySqlCommandInsert.Dispose();
            }
            catch (MySqlException ex)
            {
                LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "addDeviced : " + ex.Message);
                // Only MySqlException is caught here; any other exception thrown inside the try
                // leaves the method uncaught and reaches the caller.
                id = -1;
            }
            return id;
        }

        /// <summary>
        /// 根据ID修改设备信息
        /// </summary>
        public int update(long id, String devName, String devCode, String devTypeId, String devModel, String custometDev, String customerName,
            String channel, String statusId)
        {
            // Return convention: 0 on success, -1 after a MySqlException, or openDb's nonzero code
            // when reconnecting fails.
            int iRetval = -1;
            try
            {
                //如果Mysql数据库未连接成功则进行重连
                if (DbConnectService.mySqlConnect.State == ConnectionState.Closed)
                {
                    LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "updateDeviced : 数据库链接断开");
                    // iRetval is reused to hold openDb's result; when openDb returns 0 it stays 0
                    // until the try either finishes or throws, and a MySqlException still leaves
                    // it at 0 in that path.
                    iRetval = DbConnectService.openDb();
                    //如果重连失败则返回
                    if (iRetval != 0)
                    {
                        LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "重连失败！");
                        return iRetval;
                    }
                }

                //修改指定ID的设备信息
                string sQry = "UPDATE r_device SET DEV_NAME=@DEV_NAME, DEV_CODE=@DEV_CODE ,DEV_TYPEID=@DEV_TYPEID ,DEV_MODEL=@DEV_MODEL ," +
                              "CUSTOMER_NAME=@CUSTOMER_NAME ,CUSTOMER_DEV=@CUSTOMER_DEV ,CHANNEL=@CHANNEL ";
                // An empty statusId leaves STATUSID out of the SET list so the stored status is
                // kept; any other value overwrites it. A null statusId throws
                // NullReferenceException here, which the MySqlException handler does not catch.
                if (!statusId.Equals(""))
                    sQry += ", STATUSID=@STATUSID";
                // The ID is a long, so it is concatenated as plain digits; if no row has this ID
                // the UPDATE changes nothing and the method still returns 0.
                sQry += " WHERE ID = " + id;
                // The full SQL text, without parameter values, is written to the error log on
                // every call, not only on failure.
                LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "sQry : " + sQry);
                //构建更新设备信息Mysql操作类
                MySqlCommand mySqlCommandUpdate = new MySqlCommand(sQry, DbConnectService.mySqlConnect);
                //添加操作类参数
                mySqlCommandUpdate.Parameters.Add("@DEV_NAME", MySqlDbType.String, 30).Value = devName;
                mySqlCommandUpdate.Parameters.Add("@DEV_CODE", MySqlDbType.String, 30).Value = devCode;
                mySqlCommandUpdate.Parameters.Add("@DEV_TYPEID", MySqlDbType.String, 30).Value = devTypeId;
                mySqlCommandUpdate.Parameters.Add("@DEV_MODEL", MySqlDbType.String, 30).Value = devModel;
                mySqlCommandUpdate.Parameters.Add("@CUSTOMER_NAME", MySqlDbType.String, 30).Value = customerName;
                mySqlCommandUpdate.Parameters.Add("@CUSTOMER_DEV", MySqlDbType.String, 30).Value = custometDev;
                mySqlCommandUpdate.Parameters.Add("@CHANNEL", MySqlDbType.String, 20).Value = channel;
                // This test must stay identical to the one that added ", STATUSID=@STATUSID"
                // above; if they differ, the SQL names a parameter that was never added, or a
                // parameter is added that the SQL does not use.
                if (!statusId.Equals(""))
                    mySqlCommandUpdate.Parameters.Add("@STATUSID", MySqlDbType.String, 20).Value = statusId;
                //执行更新操作的Mysql语句
                mySqlCommandUpdate.ExecuteNonQuery();
                //释放资源
                mySqlCommandUpdate.Dispose();
                // Logged just after the statement and disposal succeed, right before the success
                // value is set.
                LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "iRetval : 0");

                // Reached only when ExecuteNonQuery did not throw; the affected-row count is
                // ignored, so 0 means the statement ran, not that a row changed.
                iRetval = 0;
            }
            catch (MySqlException myEx)
            {
                LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "updateDeviced : " + myEx.Message);
            }
            // Callers receive 0, -1 or openDb's code as described at the start of this method.
            return iRetval;
        }
        /// <summary>
        /// 根据ID删除设备信息
        /// </summary>
        public int delete(long id)
        {
            // Same convention as update: 0 on success, -1 after a MySqlException, openDb's code
            // when the reconnect fails.
            int iRetval = -1;
            try
            {
                //如果Mysql数据库未连接成功则进行重连
                if (DbConnectService.mySqlConnect.State == ConnectionState.Closed)
                {
                    LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "deleteDeviced : 数据库链接断开");
                    // On a successful reopen iRetval becomes 0 and is only changed again by the
                    // end of the try.
                    iRetval = DbConnectService.openDb();
                    //如果重连失败则返回
                    if (iRetval != 0)
                    {
                        LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "重连失败！");
                        return iRetval;
                    }
                }

                //删除指定ID的设备信息的Mysql语句
                string sQry = "UPDATE r_device SET ACTIVE = 1 WHERE ID = " + id;
                //构建一个DELETE Mysql操作类
                MySqlCommand mySqlCommandDelete = new MySqlCommand(sQry, DbConnectService.mySqlConnect);
                //执行Mysql语句
                mySqlCommandDelete.ExecuteNonQuery();
                //释放资源
                mySqlCommandDelete.Dispose();
                // Success means the UPDATE ran, not that a row was affected; deleting an unknown
                // or already-deleted ID also returns 0, and repeating delete leaves ACTIVE at 1.
                iRetval = 0;
            }
            catch (MySqlException ex)
            {
                LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "deleteDeviced : " + ex.Message);
            }
            return iRetval;
        }

        /**
         * 搜索（默认搜索未删除的状态）
         */
        public List<DeviceDto> search(String devName, String devCode, String devModel, String suctomerDev, String customerName, String statusId)
        {
            // Starts as an empty list, so no matches returns an empty list, while a reconnect
            // failure or MySqlException returns null instead.
            List<DeviceDto> deviceList = new List<DeviceDto>();
            // Created before the try so the name lookups after reading can use it; it is only
            // called when at least one row was read.
            DictService dictService = new DictServiceImpl();
            try
            {
                //如果Mysql数据库未连接成功则进行重连
                if (DbConnectService.mySqlConnect.State == ConnectionState.Closed)
                {
                    LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "searchDevice : 数据库链接断开");
                    int iResult = DbConnectService.openDb();
                    //如果重连失败则返回
                    if (iResult != 0)
                    {
                        LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "重连失败！");
                        // null here, rather than an empty list, is how callers can tell a lost
                        // connection from a search with no matches.
                        return null;
                    }
                }

                //用查找设备表数据的Mysql语句构建一个Mysql操作类
                string sQry = "SELECT * FROM r_device where active = 0";
                // Each filter is applied only when its argument is neither null nor empty, and the
                // clauses are joined with AND, so passing all empties returns every active device.
                if (devName != "" && devName != null)
                    sQry += " and DEV_NAME like @DEV_NAME";
                if (devCode != "" && devCode != null)
                    sQry += " and DEV_CODE like @DEV_CODE";
                if (devModel != "" && devModel != null)
                    sQry += " and DEV_MODEL like @DEV_MODEL";
                if (suctomerDev != "" && suctomerDev != null)
                    sQry += " and CUSTOMER_DEV like @CUSTOMER_DEV";
                if (customerName != "" && customerName != null)
                    sQry += " and CUSTOMER_NAME like @CUSTOMER_NAME";
                if (statusId != "" && statusId != null)
                {
                    // "4" is handled as a special value: it excludes STATUSID 2 instead of
                    // matching a status, and no @STATUSID parameter is bound for it. Any other
                    // non-empty value must match STATUSID exactly.
                    if (statusId.Equals("4"))//非检定,非校准,非送检
                        sQry += " and STATUSID != 2 ";
                    else
                        sQry += " and STATUSID = @STATUSID";
                }
                // The parameter block below repeats the tests used to build the WHERE clause, so
                // each placeholder in the SQL gets exactly one bound value.
                MySqlCommand mySqlCommandSelect = new MySqlCommand(sQry, DbConnectService.mySqlConnect);
                if (devName != "" && devName != null)
                    mySqlCommandSelect.Parameters.AddWithValue("@DEV_NAME", "%" + devName + "%");
                if (devCode != "" && devCode != null)
                    mySqlCommandSelect.Parameters.AddWithValue("@DEV_CODE", "%" + devCode + "%");
                if (devModel != "" && devModel != null)
                    mySqlCommandSelect.Parameters.AddWithValue("@DEV_MODEL", "%" + devModel + "%");
                if (suctomerDev != "" && suctomerDev != null)
                    mySqlCommandSelect.Parameters.AddWithValue("@CUSTOMER_DEV", "%" + suctomerDev + "%");
                if (customerName != "" && customerName != null)
                    mySqlCommandSelect.Parameters.AddWithValue("@CUSTOMER_NAME", "%" + customerName + "%");
                // The !Equals("4") test mirrors the branch above, where "4" adds a fixed clause
                // with no placeholder.
                if (statusId != "" && statusId != null && !statusId.Equals("4"))
                    mySqlCommandSelect.Parameters.AddWithValue("@STATUSID", statusId);

                //得到一个Mysql数据库的读取类实例
                using (MySqlDataReader mySqlDataReader = mySqlCommandSelect.ExecuteReader())
                {
                    //读取一条数据
                    while (mySqlDataReader.Read())
                    {
                        DeviceDto device = new DeviceDto();
                        // The reader maps SELECT * by position, so the fields depend on r_device's
                        // column order: 0 ID, then the columns in the order the insert lists them.
                        // The ID is read as a string and parsed with Convert.ToInt64.
                        if (!mySqlDataReader.IsDBNull(0)) device.Id = Convert.ToInt64(mySqlDataReader.GetString(0));
                        if (!mySqlDataReader.IsDBNull(1)) device.DevName = mySqlDataReader.GetString(1);
                        if (!mySqlDataReader.IsDBNull(2)) device.DevCode = mySqlDataReader.GetString(2);
                        // Columns that are NULL in the database are skipped, so the matching
                        // DeviceDto property keeps its default value.
                        if (!mySqlDataReader.IsDBNull(3))
                        {
                            device.DevTypeId = mySqlDataReader.GetString(3);
                        }
                        if (!mySqlDataReader.IsDBNull(4)) device.DevModel = mySqlDataReader.GetString(4);
                        // Index 5 holds REG_TIME in this layout and is skipped here, so RegTime
                        // stays unset in these results; only searchPage fills it.
                        if (!mySqlDataReader.IsDBNull(6)) device.CustomerName = mySqlDataReader.GetString(6);
                        if (!mySqlDataReader.IsDBNull(7)) device.CustomerDev = mySqlDataReader.GetString(7);
                        if (!mySqlDataReader.IsDBNull(8))
                        {
                            device.StatusId = mySqlDataReader.GetString(8);
                        }
                        if (!mySqlDataReader.IsDBNull(9)) device.Channel = mySqlDataReader.GetString(9);
                        deviceList.Add(device);
                        //while循环体结尾的花括号
                    }
                    // Disposed inside the using block, after all rows are read and before the
                    // reader is closed.
                    mySqlCommandSelect.Dispose();   //释放资源
                }

                if (deviceList.Count > 0)
                {
                    foreach (DeviceDto dev in deviceList)
                    {

                        // Name lookup runs as a second pass after the reader is closed, so each
                        // lookup can issue its own query on the same connection. A row whose type
                        // or status was NULL passes its default value to getNameByCode.
                        dev.DevTypeName = dictService.getNameByCode("devType", dev.DevTypeId);
                        dev.StatusName = dictService.getNameByCode("devStatus", dev.StatusId);
                    }
                }


            }
            catch (MySqlException ex)
            {
                LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "searchDevice: " + ex.Message);
                // A MySqlException discards any rows already read and returns null.
                deviceList = null;
            }
            return deviceList;
        }

        /**
          * 获取所有的计数器
          */
        public List<DeviceDto> getAllCounter()
        {
            // Same result contract as search: an empty list when nothing matches, null after a
            // reconnect failure or MySqlException.
            List<DeviceDto> deviceList = new List<DeviceDto>();
            DictService dictService = new DictServiceImpl();
            try
            {
                //如果Mysql数据库未连接成功则进行重连
                if (DbConnectService.mySqlConnect.State == ConnectionState.Closed)
                {
                    LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "searchDevice : 数据库链接断开");
                    int iResult = DbConnectService.openDb();
                    //如果重连失败则返回
                    if (iResult != 0)
                    {
                        LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "重连失败！");
                        return null;
                    }
                }

                //用查找设备表数据的Mysql语句构建一个Mysql操作类
                string sQry = "SELECT * FROM r_device where active = 0 and DEV_TYPEID='2'";
                // The SQL has no user input: it returns only active rows whose DEV_TYPEID is the
                // text '2', with no ordering and no paging.
                MySqlCommand mySqlCommandSelect = new MySqlCommand(sQry, DbConnectService.mySqlConnect);

                //得到一个Mysql数据库的读取类实例
                using (MySqlDataReader mySqlDataReader = mySqlCommandSelect.ExecuteReader())
                {
                    //读取一条数据
                    while (mySqlDataReader.Read())
                    {
                        DeviceDto device = new DeviceDto();
                        // Same positional mapping as search, including skipping index 5, so
                        // RegTime is left unset.
                        if (!mySqlDataReader.IsDBNull(0)) device.Id = Convert.ToInt64(mySqlDataReader.GetString(0));
                        if (!mySqlDataReader.IsDBNull(1)) device.DevName = mySqlDataReader.GetString(1);
                        if (!mySqlDataReader.IsDBNull(2)) device.DevCode = mySqlDataReader.GetString(2);
                        if (!mySqlDataReader.IsDBNull(3))
                        {
                            device.DevTypeId = mySqlDataReader.GetString(3);
                        }
                        if (!mySqlDataReader.IsDBNull(4)) device.DevModel = mySqlDataReader.GetString(4);
                        if (!mySqlDataReader.IsDBNull(6)) device.CustomerName = mySqlDataReader.GetString(6);
                        if (!mySqlDataReader.IsDBNull(7)) device.CustomerDev = mySqlDataReader.GetString(7);
                        if (!mySqlDataReader.IsDBNull(8))
                        {
                            device.StatusId = mySqlDataReader.GetString(8);
                        }
                        if (!mySqlDataReader.IsDBNull(9)) device.Channel = mySqlDataReader.GetString(9);
                        deviceList.Add(device);
                        //while循环体结尾的花括号
                    }
                    mySqlCommandSelect.Dispose();   //释放资源
                }

                if (deviceList.Count > 0)
                {
                    foreach (DeviceDto dev in deviceList)
                    {

                        // Both type and status names are looked up for each row, as in search.
                        dev.DevTypeName = dictService.getNameByCode("devType", dev.DevTypeId);
                        dev.StatusName = dictService.getNameByCode("devStatus", dev.StatusId);
                    }
                }


            }
            catch (MySqlException ex)
            {
                LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "searchDevice: " + ex.Message);
                // Log messages reuse the "searchDevice" labels, so errors from this method appear
                // in the log under that name.
                deviceList = null;
            }
            return deviceList;
        }

        /**
        * 搜索，分页显示
        */
        public List<DeviceDto> searchPage(String devName, String devCode, String devModel, String customDev, String customerName, String statusId, int page, int limit)
        {
            // Same result contract as search; an empty list can also mean the page lies past the
            // last match.
            List<DeviceDto> deviceList = new List<DeviceDto>();
            DictService dictService = new DictServiceImpl();
            try
            {
                //如果Mysql数据库未连接成功则进行重连
                if (DbConnectService.mySqlConnect.State == ConnectionState.Closed)
                {
                    LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "searchDevice : 数据库链接断开");
                    int iResult = DbConnectService.openDb();
                    //如果重连失败则返回
                    if (iResult != 0)
                    {
                        LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "重连失败！");
                        return null;
                    }
                }

                //用查找设备表数据的Mysql语句构建一个Mysql操作类
                string sQry = "SELECT * FROM r_device where active = 0";
                if (devName != "" && devName != null)
                    sQry += " and DEV_NAME like @DEV_NAME";
                if (devCode != "" && devCode != null)
                    sQry += " and DEV_CODE like @DEV_CODE";
                if (devModel != "" && devModel != null)
                    sQry += " and DEV_MODEL like @DEV_MODEL";
                if (customDev != "" && customDev != null)
                    sQry += " and CUSTOMER_DEV like @CUSTOMER_DEV";
                if (customerName != "" && customerName != null)
                    sQry += " and CUSTOMER_NAME like @CUSTOMER_NAME";
                // The status handling matches search and getTotalCount so page contents and the
                // total count agree; "4" again excludes status 2 without a parameter.
                if (statusId != "" && statusId != null)
                {
                    if (statusId.Equals("4"))//非检定,非校准,非送检
                        sQry += " and STATUSID != 2";
                    else
                        sQry += " and STATUSID = @STATUSID";
                }
                // Newest registrations come first. The offset is (page - 1) * limit: page 3 with
                // limit 20 gives "limit 20 offset 40", rows 41 to 60. page must be 1 or more and
                // limit not negative, since MySQL rejects a negative limit or offset and that
                // error is returned as null.
                sQry += " order by REG_TIME desc limit " + limit + " offset " + (page - 1) * limit;
                // Ordering and paging are appended before the command is built, and the parameters
                // are bound after, so the parameter tests below must keep matching the clause
                // tests above.
                MySqlCommand mySqlCommandSelect = new MySqlCommand(sQry, DbConnectService.mySqlConnect);
                if (devName != "" && devName != null)
                    mySqlCommandSelect.Parameters.AddWithValue("@DEV_NAME", "%" + devName + "%");
                if (devCode != "" && devCode != null)
                    mySqlCommandSelect.Parameters.AddWithValue("@DEV_CODE", "%" + devCode + "%");
                if (devModel != "" && devModel != null)
                    mySqlCommandSelect.Parameters.AddWithValue("@DEV_MODEL", "%" + devModel + "%");
                if (customDev != "" && customDev != null)
                    mySqlCommandSelect.Parameters.AddWithValue("@CUSTOMER_DEV", "%" + customDev + "%");
                if (customerName != "" && customerName != null)
                    mySqlCommandSelect.Parameters.AddWithValue("@CUSTOMER_NAME", "%" + customerName + "%");
                if (statusId != "" && statusId != null && !statusId.Equals("4"))
                    mySqlCommandSelect.Parameters.AddWithValue("@STATUSID", statusId);

                //得到一个Mysql数据库的读取类实例
                using (MySqlDataReader mySqlDataReader = mySqlCommandSelect.ExecuteReader())
                {
                    //读取一条数据
                    while (mySqlDataReader.Read())
                    {
                        DeviceDto device = new DeviceDto();
                        // Positional mapping as in search, but this method also reads index 5.
                        if (!mySqlDataReader.IsDBNull(0)) device.Id = Convert.ToInt64(mySqlDataReader.GetString(0));
                        if (!mySqlDataReader.IsDBNull(1)) device.DevName = mySqlDataReader.GetString(1);
                        if (!mySqlDataReader.IsDBNull(2)) device.DevCode = mySqlDataReader.GetString(2);
                        if (!mySqlDataReader.IsDBNull(3))
                        {
                            device.DevTypeId = mySqlDataReader.GetString(3);
                        }
                        if (!mySqlDataReader.IsDBNull(4)) device.DevModel = mySqlDataReader.GetString(4);
                        // REG_TIME is shown as date only, e.g. a row stored at 14:30 on the 5th of
                        // a month becomes "yyyy-MM-dd" with no time, even though the sort above
                        // uses the full time.
                        if (!mySqlDataReader.IsDBNull(5))
                        {
                            DateTime dt = mySqlDataReader.GetDateTime(5);
                            device.RegTime = dt.ToString("yyyy-MM-dd");
                        }
                        if (!mySqlDataReader.IsDBNull(6)) device.CustomerName = mySqlDataReader.GetString(6);
                        if (!mySqlDataReader.IsDBNull(7)) device.CustomerDev = mySqlDataReader.GetString(7);
                        if (!mySqlDataReader.IsDBNull(8))
                        {
                            device.StatusId = mySqlDataReader.GetString(8);
                        }
                        if (!mySqlDataReader.IsDBNull(9)) device.Channel = mySqlDataReader.GetString(9);
                        deviceList.Add(device);
                    }
                    mySqlCommandSelect.Dispose();   //释放资源
                }
                // Names are filled only for the rows of this page, so the number of dictionary
                // lookups grows with limit, not with the table size.
                if (deviceList.Count > 0)
                {
                    foreach (DeviceDto dev in deviceList)
                    {

                        dev.DevTypeName = dictService.getNameByCode("devType", dev.DevTypeId);
                        dev.StatusName = dictService.getNameByCode("devStatus", dev.StatusId);
                    }
                }


            }
            catch (MySqlException ex)
            {
                LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "searchDevice: " + ex.Message);
                // Any partial page already read is discarded on error.
                deviceList = null;
            }
            return deviceList;
        }

        /// <summary>
        /// Counts active rows matching the same filters as searchPage, for working out how many
        /// pages exist; 12 matches with limit 5 need three pages.
        /// </summary>
        public int getTotalCount(String devName, String devCode, String devModel, String customDev, String customerName, String statusId)
        {
            int totalCount = 0;
            try
            {
                //如果Mysql数据库未连接成功则进行重连
                if (DbConnectService.mySqlConnect.State == ConnectionState.Closed)
                {
                    LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "searchDevice : 数据库链接断开");
                    int iResult = DbConnectService.openDb();
                    //如果重连失败则返回
                    if (iResult != 0)
                    {
                        LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "重连失败！");
                        // A reconnect failure returns openDb's nonzero code as if it were the
                        // count, so callers must know openDb's codes to tell that apart from a
                        // real total.
                        return iResult;
                    }
                }

                //用查找设备表数据的Mysql语句构建一个Mysql操作类
                string sQry = "SELECT count(id) FROM r_device where active = 0";
                // The filter clauses and their parameters must stay in step with searchPage; if
                // they differ, the total no longer matches the pages shown.
                if (devName != "" && devName != null)
                    sQry += " and DEV_NAME like @DEV_NAME";
                if (devCode != "" && devCode != null)
                    sQry += " and DEV_CODE like @DEV_CODE";
                if (devModel != "" && devModel != null)
                    sQry += " and DEV_MODEL like @DEV_MODEL";
                if (customDev != "" && customDev != null)
                    sQry += " and CUSTOMER_DEV like @CUSTOMER_DEV";
                if (customerName != "" && customerName != null)
                    sQry += " and CUSTOMER_NAME like @CUSTOMER_NAME";
                if (statusId != "" && statusId != null)
                {
                    if (statusId.Equals("4"))  //非检定，非校准，非送检，那就是其他状态
                        sQry += " and STATUSID != 2";
                    else
                        sQry += " and STATUSID = @STATUSID";
                }
                MySqlCommand mySqlCommandSelect = new MySqlCommand(sQry, DbConnectService.mySqlConnect);
                if (devName != "" && devName != null)
                    mySqlCommandSelect.Parameters.AddWithValue("@DEV_NAME", "%" + devName + "%");
                if (devCode != "" && devCode != null)
                    mySqlCommandSelect.Parameters.AddWithValue("@DEV_CODE", "%" + devCode + "%");
                if (devModel != "" && devModel != null)
                    mySqlCommandSelect.Parameters.AddWithValue("@DEV_MODEL", "%" + devModel + "%");
                if (customDev != "" && customDev != null)
                    mySqlCommandSelect.Parameters.AddWithValue("@CUSTOMER_DEV", "%" + customDev + "%");
                if (customerName != "" && customerName != null)
                    mySqlCommandSelect.Parameters.AddWithValue("@CUSTOMER_NAME", "%" + customerName + "%");
                if (statusId != "" && statusId != null && !statusId.Equals("4"))
                    mySqlCommandSelect.Parameters.AddWithValue("@STATUSID", statusId);

                //得到一个Mysql数据库的读取类实例
                using (MySqlDataReader mySqlDataReader = mySqlCommandSelect.ExecuteReader())
                {
                    //读取一条数据
                    while (mySqlDataReader.Read())
                    {
                        // count(id) yields exactly one row, so the loop runs once; count skips
                        // rows whose id is NULL.
                        totalCount = mySqlDataReader.GetInt32(0);
                    }
                    mySqlCommandSelect.Dispose();   //释放资源
                }
            }
            catch (MySqlException ex)
            {
                LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "getTotalCount: " + ex.Message);
                // A MySqlException yields 0, the same value as a search with no matches.
                totalCount = 0;
            }
            return totalCount;
        }


        /**
         * 通过通道搜索设备
         */
        public List<DeviceView> getDeviceByChannel()
        {
            // Same result contract as the other lists: empty when nothing matches, null after a
            // reconnect failure or any exception.
            List<DeviceView> deviceList = new List<DeviceView>();
            DictService dictService = new DictServiceImpl();
            try
            {
                //如果Mysql数据库未连接成功则进行重连
                if (DbConnectService.mySqlConnect.State == ConnectionState.Closed)
                {
                    LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "searchDevice : 数据库链接断开");
                    int iResult = DbConnectService.openDb();
                    //如果重连失败则返回
                    if (iResult != 0)
                    {
                        LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "重连失败！");
                        return null;
                    }
                }

                //用查找设备视图数据的Mysql语句构建一个Mysql操作类
                string sQry = "SELECT * FROM r_deviceview where ACTIVE = 0 and STATUSID = 2 ";
                // Reads the view r_deviceview, not r_device, limited to active rows with STATUSID
                // 2, with no ordering and no user input.
                MySqlCommand mySqlCommandSelect = new MySqlCommand(sQry, DbConnectService.mySqlConnect);
                //得到一个Mysql数据库的读取类实例
                using (MySqlDataReader mySqlDataReader = mySqlCommandSelect.ExecuteReader())
                {

                    //读取一条数据
                    while (mySqlDataReader.Read())
                    {
                        DeviceView device = new DeviceView();
                        // The view has its own column layout, so these indexes do not match
                        // r_device's: here 8 is the channel and 9 is ACTIVE.
                        if (!mySqlDataReader.IsDBNull(0)) device.Id = Convert.ToInt64(mySqlDataReader.GetString(0));
                        if (!mySqlDataReader.IsDBNull(1)) device.DevName = mySqlDataReader.GetString(1);
                        if (!mySqlDataReader.IsDBNull(2)) device.DevCode = mySqlDataReader.GetString(2);
                        if (!mySqlDataReader.IsDBNull(3))
                        {
                            device.DevTypeId = mySqlDataReader.GetString(3);
                        }
                        if (!mySqlDataReader.IsDBNull(4)) device.DevModel = mySqlDataReader.GetString(4);
                        if (!mySqlDataReader.IsDBNull(5))
                        {
                            DateTime dt = mySqlDataReader.GetDateTime(5);
                            // Unlike searchPage, times from the view keep hours, minutes and
                            // seconds.
                            device.RegTime = dt.ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        if (!mySqlDataReader.IsDBNull(6)) device.CustomerName = mySqlDataReader.GetString(6);
                        if (!mySqlDataReader.IsDBNull(7)) device.CustomerDev = mySqlDataReader.GetString(7);
                        if (!mySqlDataReader.IsDBNull(8)) device.Channel = mySqlDataReader.GetString(8);
                        // ACTIVE is read as a string and parsed, so a non-numeric value throws
                        // FormatException, which the general catch below turns into a null result.
                        if (!mySqlDataReader.IsDBNull(9)) device.Active = Convert.ToInt32(mySqlDataReader.GetString(9));
                        if (!mySqlDataReader.IsDBNull(10))
                        {
                            DateTime dt = mySqlDataReader.GetDateTime(10);
                            device.StartTime = dt.ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        if (!mySqlDataReader.IsDBNull(11))
                        {
                            DateTime dt = mySqlDataReader.GetDateTime(11);
                            device.EndTime = dt.ToString("yyyy-MM-dd HH:mm:ss");
                        }

                        // Index 12 is not read; indexes 13 to 16 are copied as raw strings without
                        // any numeric parsing.
                        if (!mySqlDataReader.IsDBNull(13)) device.Stability = mySqlDataReader.GetString(13);
                        if (!mySqlDataReader.IsDBNull(14)) device.Accuracy = mySqlDataReader.GetString(14);
                        if (!mySqlDataReader.IsDBNull(15)) device.BootFeature = mySqlDataReader.GetString(15);
                        if (!mySqlDataReader.IsDBNull(16)) device.AgeRate = mySqlDataReader.GetString(16);
                        deviceList.Add(device);

                        mySqlCommandSelect.Dispose();   //释放资源
                    }
                }
                if (deviceList.Count > 0)
                {
                    foreach (DeviceView dev in deviceList)
                    {

                        // Only the type name is resolved here; StatusName is not filled for these
                        // rows.
                        dev.DevTypeName = dictService.getNameByCode("devType", dev.DevTypeId);
                    }
                }


            }
            catch (Exception ex)
            {
                // This handler catches every exception type, not only MySqlException, so parse
                // errors and other failures inside the try also end up logged with a null result.
                LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "getDeviceByChannel: " + ex.Message);
                deviceList = null;
            }
            return deviceList;

        }


        /// <summary>
        /// 根据ID修改设备状态和通道
        /// </summary>
        public int updateStatus(long id, String status, String channel)
        {
            // Same convention as update: 0 on success, -1 after a MySqlException, openDb's code on
            // reconnect failure.
            int iRetval = -1;
            try
            {
                //如果Mysql数据库未连接成功则进行重连
                if (DbConnectService.mySqlConnect.State == ConnectionState.Closed)
                {
                    LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "updateDeviced : 数据库链接断开");
                    // Log labels reuse "updateDeviced", so entries from this method are logged
                    // under update's name.
                    iRetval = DbConnectService.openDb();
                    //如果重连失败则返回
                    if (iRetval != 0)
                    {
                        LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "重连失败！");
                        return iRetval;
                    }
                }

                //修改指定ID的设备信息
                string sQry = "UPDATE r_device SET STATUSID=@STATUS, CHANNEL=@CHANNEL WHERE ID = " + id;
                //构建更新设备信息Mysql操作类
                MySqlCommand mySqlCommandUpdate = new MySqlCommand(sQry, DbConnectService.mySqlConnect);
                //添加操作类参数
                mySqlCommandUpdate.Parameters.Add("@STATUS", MySqlDbType.String, 30).Value = status;
                // Unlike update, STATUSID and CHANNEL are always written, so an empty string here
                // stores an empty value rather than keeping the old one. Both are declared with
                // size 30, not 20.
                mySqlCommandUpdate.Parameters.Add("@CHANNEL", MySqlDbType.String, 30).Value = channel;
                //执行更新操作的Mysql语句
                mySqlCommandUpdate.ExecuteNonQuery();
                //释放资源
                mySqlCommandUpdate.Dispose();

                // As in update, success means the statement ran; an unknown ID changes no row and
                // still returns 0.
                iRetval = 0;
            }
            catch (MySqlException myEx)
            {
                LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "updateDeviced : " + myEx.Message);
            }
            return iRetval;
        }

    }
}
