/*
 * Reads and updates dictionary and counter configuration rows in MySQL through the single static
 * connection DbConnectService.mySqlConnect. Every method first checks whether that shared
 * connection is Closed and, if so, calls DbConnectService.openDb, treating any nonzero result as
 * failure and returning early. Dictionary lookups resolve a parent row by its code and then select
 * its children by pid. The counter methods read only the first row of their table, and their
 * updates have no WHERE clause, so they change every row. Failures are logged through LogHelper
 * and reported by a default value, not an exception, except for errors other than MySqlException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MySql.Data.MySqlClient;
using System.Data;
using Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Service;
using Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Model;
using Raldeza.Renvovio.RbFreqStandMeasure.Tools;
using System.Reflection;

namespace Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Service.Impl
{
    class DictServiceImpl : DictService
    {
        /// <summary>
        /// Returns the name of the child entry whose code is code under the parent whose code is
        /// codeType, or "" on no match, a NULL name, failed reconnection or a MySqlException.
        /// Example: if the parent row with code codeType has id 5, the query selects name from the
        /// row with pid 5 and the given code.
        /// </summary>
        public String getNameByCode(String codeType,String code)
        {
            String ret = "";
            MySqlDataReader dr = null;

            try
            {
                // Reconnect only when the shared connection reports Closed; any other state goes
                // straight to the query.
                if (DbConnectService.mySqlConnect.State == ConnectionState.Closed)
                {
                    LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "updateDeviced : 数据库链接断开");

                    //重连
                    int iRct = DbConnectService.openDb();

                    // openDb reports success as 0; anything else ends the lookup with the
                    // empty-string result.
                    if (iRct != 0)
                    {
                        LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "重连失败！");

                        return "";
                    }
                }

                // If several rows carry code = codeType, MySQL rejects the scalar subquery with an
                // error that lands in the catch and yields ""; if none does, pid is compared with
                // NULL, nothing matches and the result is "".
                string sql = "SELECT name FROM r_dict where pid = (select id from r_dict where code = @codeType) and code = @code";

                MySqlCommand comm = new MySqlCommand(sql, DbConnectService.mySqlConnect);
                // The codes go in as parameters, so they are never spliced into the SQL text.
                comm.Parameters.AddWithValue("@codeType", codeType);
                comm.Parameters.AddWithValue("@code", code);
                //执行查询
                dr = comm.ExecuteReader(CommandBehavior.Default);

                if(dr != null)
                {
                    // Only the first returned row is used; further rows with the same parent and
                    // code are ignored.
                    if (dr.Read())
                    {
                        if (!dr.IsDBNull(0))
                        {
                            // When an exception is raised here, the finally block below still
                            // closes the reader, so it is not left open on the shared connection.
                            ret = dr.GetString(0);
                        }
                    }
                }

                //关闭查询
                dr.Close();

                //销毁command对象
                comm.Dispose();


            }
            catch (MySqlException ex)
            {
                LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "getNameByCode: " + ex.Message);

                ret = "";
            }
            finally
            {
                // A reader left open would make the next command on the shared connection fail, so
                // this close runs on every path, including after the try block's own Close.
                if (dr != null) dr.Close();
            }

            return ret;

        }

        /// <summary>
        /// Returns every child entry under the parent whose code is codeType, as Dict objects. The
        /// result is an empty list when there is no such parent or reconnection fails, but null
        /// after a MySqlException, so callers must handle both.
        /// </summary>
        public List<Dict> getTypeListByCodeType(String codeType)
        {
            List<Dict> typeList = new List<Dict>();
            
            try
            {
                if (DbConnectService.mySqlConnect.State == ConnectionState.Closed)
                {
                    LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "updateDeviced : 数据库链接断开");

                    //重连
                    int iRct = DbConnectService.openDb();

                    if (iRct != 0)
                    {
                        LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "重连失败！");

                        return typeList;
                    }
                }

                // SELECT * is read by position below, so the r_dict columns must stay in the order
                // id, pid, name, code.
                string sql = "SELECT * FROM r_dict where pid = (select id from r_dict where code = @codeType)";

                MySqlCommand comm = new MySqlCommand(sql, DbConnectService.mySqlConnect);
                comm.Parameters.AddWithValue("@codeType", codeType);
                //执行查询
                using (MySqlDataReader dr = comm.ExecuteReader())
                {

                    while (dr.Read())
                    {
                        Dict dict = new Dict();
                        // A value that Convert.ToInt32 cannot parse throws FormatException or
                        // OverflowException, which the MySqlException catch does not handle, so it
                        // reaches the caller.
                        if (!dr.IsDBNull(0))
                            dict.Id = Convert.ToInt32(dr.GetString(0));

                        if (!dr.IsDBNull(1))
                            dict.Pid = Convert.ToInt32(dr.GetString(1));

                        // NULL columns are skipped, leaving the default 0 or null in the Dict.
                        if (!dr.IsDBNull(2))
                            dict.Name = dr.GetString(2);

                        if (!dr.IsDBNull(3))
                            dict.Code = dr.GetString(3);

                        // Rows are added in the order MySQL returns them; the query has no ORDER
                        // BY, so that order is not fixed.
                        typeList.Add(dict);
                    }
                    //销毁command对象
                    comm.Dispose();

                }

            }
            catch (MySqlException ex)
            {
                LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "getTypeListByCodeType: " + ex.Message);

                typeList = null;
            }
            finally
            {
            }

            return typeList;
        }

        /// <summary>
        /// 获取计数器参数
        /// </summary>
        /// <returns></returns>
        public CounterParam getCounterParam()
        {
            // Returns the first row of r_counter_param as a CounterParam. On failed reconnection,
            // an empty table or a MySqlException the caller still gets a new object with Id and
            // DeviceId 0 and null strings, so a missing row looks like unset settings rather than
            // an error.
            CounterParam counterParam = new CounterParam();

            try
            {
                if (DbConnectService.mySqlConnect.State == ConnectionState.Closed)
                {
                    LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "updateDeviced : 数据库链接断开");

                    //重连
                    int iRct = DbConnectService.openDb();

                    if (iRct != 0)
                    {
                        LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "重连失败！");

                        return counterParam;
                    }
                }

                // Columns are taken by position 0 to 4 as id, device id, baud rate, generator IP
                // and signal source IP, so that column order must hold.
                string sql = "SELECT * FROM r_counter_param";

                MySqlCommand comm = new MySqlCommand(sql, DbConnectService.mySqlConnect);
                //执行查询
                using (MySqlDataReader dr = comm.ExecuteReader())
                {

                    // Only one row is read; if the table holds several, the rest are ignored.
                    if (dr.Read())
                    {

                        if (!dr.IsDBNull(0))
                            counterParam.Id = Convert.ToInt64(dr.GetString(0));

                        if (!dr.IsDBNull(1))
                            counterParam.DeviceId = Convert.ToInt64(dr.GetString(1));

                        if (!dr.IsDBNull(2))
                            counterParam.BaudRate = dr.GetString(2);

                        if (!dr.IsDBNull(3))
                            counterParam.GeneratorIp = dr.GetString(3);

                        if (!dr.IsDBNull(4))
                            counterParam.SignalSourceIp = dr.GetString(4);

                    }
                    //销毁command对象
                    comm.Dispose();

                }

            }
            catch (MySqlException ex)
            {
                LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "searchDevice: " + ex.Message);
            }

            return counterParam;
        }

        /// <summary>
        /// Sets GENERATOR_IP to ip on all rows of r_counter_param, since the statement has no WHERE
        /// clause. Returns 0 on success and openDb's nonzero code if reconnection fails. iRct
        /// starts at -1 and is overwritten by openDb's result when a reconnect is attempted, so
        /// after a MySqlException the method returns whichever of those values it held.
        /// </summary>
        public int updateCounterIp(String ip)
        {

            int iRct = -1;
            try
            {
                if (DbConnectService.mySqlConnect.State == ConnectionState.Closed)
                {
                    LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "updateDeviced : 数据库链接断开");

                    //重连
                    iRct = DbConnectService.openDb();

                    if (iRct != 0)
                    {
                        LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "重连失败！");

                        return iRct;
                    }

                }

                string sql = "UPDATE r_counter_param SET GENERATOR_IP=@GENERATOR_IP";

                MySqlCommand comm = new MySqlCommand(sql, DbConnectService.mySqlConnect);
                comm.Parameters.AddWithValue("@GENERATOR_IP", ip);

                // The affected row count is not checked, so an empty table still yields 0.
                comm.ExecuteNonQuery();

                comm.Dispose();

                iRct = 0;
            }
            catch (MySqlException ex)
            {
                LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "updateCounterIp : " + ex.Message);
            }


            return iRct;
        }

        /// <summary>
        /// 获取检定参数
        /// </summary>
        /// <returns></returns>
        public CounterCheckParam getCounterCheckParam()
        {
            // Returns the first row of r_counter_check_params as a CounterCheckParam, or a new
            // object with Id 0 and null strings when reconnection fails, the table is empty or a
            // MySqlException occurs.
            CounterCheckParam counterCheckParam = new CounterCheckParam();

            try
            {
                if (DbConnectService.mySqlConnect.State == ConnectionState.Closed)
                {
                    LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "updateDeviced : 数据库链接断开");

                    //重连
                    int iRct = DbConnectService.openDb();

                    if (iRct != 0)
                    {
                        LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "重连失败！");

                        return counterCheckParam;
                    }
                }

                // Fields are read by position: column 0 is the id, and columns 1 to 10 map in
                // order to SoOutDelay through CycEleAddValue, matching the field order of
                // CounterCheckParam.
                string sql = "SELECT * FROM r_counter_check_params";

                MySqlCommand comm = new MySqlCommand(sql, DbConnectService.mySqlConnect);
                //执行查询
                using (MySqlDataReader dr = comm.ExecuteReader())
                {

                    if (dr.Read())
                    {

                        // A non-numeric or out-of-range id throws FormatException or
                        // OverflowException, which escapes the MySqlException catch.
                        if (!dr.IsDBNull(0))
                            counterCheckParam.Id = Convert.ToInt64(dr.GetString(0));

                        if (!dr.IsDBNull(1))
                            counterCheckParam.SoOutDelay = dr.GetString(1);

                        if (!dr.IsDBNull(2))
                            counterCheckParam.SoEleFrequency = dr.GetString(2);

                        if (!dr.IsDBNull(3))
                            counterCheckParam.SoEleAddValue = dr.GetString(3);

                        if (!dr.IsDBNull(4))
                            counterCheckParam.SoEleAlarm = dr.GetString(4);

                        if (!dr.IsDBNull(5))
                            counterCheckParam.FreThreshold1 = dr.GetString(5);

                        if (!dr.IsDBNull(6))
                            counterCheckParam.FreThreshold2 = dr.GetString(6);

                        if (!dr.IsDBNull(7))
                            counterCheckParam.FreEleAddValue = dr.GetString(7);

                        if (!dr.IsDBNull(8))
                            counterCheckParam.CycThreshold1 = dr.GetString(8);

                        if (!dr.IsDBNull(9))
                            counterCheckParam.CycThreshold2 = dr.GetString(9);

                        if (!dr.IsDBNull(10))
                            counterCheckParam.CycEleAddValue = dr.GetString(10);

                    }
                    //销毁command对象
                    comm.Dispose();

                }

            }
            catch (MySqlException ex)
            {
                LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "searchDevice: " + ex.Message);
            }

            return counterCheckParam;
        }

        /// <summary>
        /// Writes all ten settings of counterCheckParam to every row of r_counter_check_params, as
        /// the UPDATE has no WHERE clause, and ignores Id. The return code follows the same rules
        /// as updateCounterIp. A null argument throws NullReferenceException at the first
        /// parameter, outside the MySqlException catch.
        /// </summary>
        public int updateCheckParam(CounterCheckParam counterCheckParam)
        {
            int iRct = -1;

            try
            {
                if (DbConnectService.mySqlConnect.State == ConnectionState.Closed)
                {
                    LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "updateDeviced : 数据库链接断开");

                    //重连
                    iRct = DbConnectService.openDb();

                    if (iRct != 0)
                    {
                        LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "重连失败！");

                        return iRct;
                    }

                }

                string sql = "UPDATE r_counter_check_params SET SO_OUT_DELAY=@SO_OUT_DELAY,SO_ELE_FREQUENCY=@SO_ELE_FREQUENCY,SO_ELE_ADD_VALUE=@SO_ELE_ADD_VALUE,SO_ELE_ALARM=@SO_ELE_ALARM,FRE_THRESHOLD1=@FRE_THRESHOLD1,FRE_THRESHOLD2=@FRE_THRESHOLD2,FRE_ELE_ADD_VALUE=@FRE_ELE_ADD_VALUE,CYC_THRESHOLD1=@CYC_THRESHOLD1,CYC_THRESHOLD2=@CYC_THRESHOLD2,CYC_ELE_ADD_VALUE=@CYC_ELE_ADD_VALUE";

                MySqlCommand comm = new MySqlCommand(sql, DbConnectService.mySqlConnect);

                // Parameter names match the column names and each takes the like-named property;
                // declared sizes are 30 except the two add-value fields at 20.
                comm.Parameters.Add("@SO_OUT_DELAY", MySqlDbType.String, 30).Value = counterCheckParam.SoOutDelay;
                comm.Parameters.Add("@SO_ELE_FREQUENCY", MySqlDbType.String, 30).Value = counterCheckParam.SoEleFrequency;
                comm.Parameters.Add("@SO_ELE_ADD_VALUE", MySqlDbType.String, 30).Value = counterCheckParam.SoEleAddValue;
                comm.Parameters.Add("@SO_ELE_ALARM", MySqlDbType.String, 30).Value = counterCheckParam.SoEleAlarm;
                comm.Parameters.Add("@FRE_THRESHOLD1", MySqlDbType.String, 30).Value = counterCheckParam.FreThreshold1;
                comm.Parameters.Add("@FRE_THRESHOLD2", MySqlDbType.String, 30).Value = counterCheckParam.FreThreshold2;
                comm.Parameters.Add("@FRE_ELE_ADD_VALUE", MySqlDbType.String, 20).Value = counterCheckParam.FreEleAddValue;
                comm.Parameters.Add("@CYC_THRESHOLD1", MySqlDbType.String, 30).Value = counterCheckParam.CycThreshold1;
                comm.Parameters.Add("@CYC_THRESHOLD2", MySqlDbType.String, 30).Value = counterCheckParam.CycThreshold2;
                comm.Parameters.Add("@CYC_ELE_ADD_VALUE", MySqlDbType.String, 20).Value = counterCheckParam.CycEleAddValue;


                // The affected row count is ignored, so success is reported even when the table is
                // empty.
                comm.ExecuteNonQuery();

                comm.Dispose();

                iRct = 0;
            }
            catch (MySqlException ex)
            {
                LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "updateDeviced : " + ex.Message);
            }


            return iRct;
        }

    }
}
