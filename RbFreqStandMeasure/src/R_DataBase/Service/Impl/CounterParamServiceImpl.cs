/*
 * Writes and reads per-device rows of r_counter_param, which hold BAUD_RATE, GENERATOR_IP and
 * SIGNAL_SOURCE_IP, over the shared DbConnectService connection, reopening it first when it is
 * Closed. add only inserts, and getCounterParamByDeviceId reads the first row it finds for a
 * device.
 */
using System;
using System.Reflection;
using System.Text;
using Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Model;
using Raldeza.Renvovio.RbFreqStandMeasure.Tools;
using MySql.Data.MySqlClient;

namespace Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Service.Impl
{
    class CounterParamServiceImpl : CounterParamService
    {
        /// <summary>
        /// Always inserts a new row and never looks for one already stored for deviceId. Calling it
        /// twice for the same device therefore leaves two rows, and getCounterParamByDeviceId then
        /// returns whichever row the reader yields first. Returns 0 on success, -1 on a
        /// MySqlException, or the nonzero code from openDb on a failed reconnect.
        /// </summary>
        public int add(int deviceId, string baudRate, string generatorIp, string signalSourceIp)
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
                    "INSERT INTO r_counter_param (DEVICE_ID,BAUD_RATE,GENERATOR_IP,SIGNAL_SOURCE_IP)values(@DEVICE_ID,@BAUD_RATE,@GENERATOR_IP,@SIGNAL_SOURCE_IP)";

                //创建命令                 
                MySqlCommand cmd = new MySqlCommand(sql, DbConnectService.mySqlConnect);
                //添加参数
                cmd.Parameters.Add("@DEVICE_ID", MySqlDbType.Int64, 20).Value = deviceId;
                cmd.Parameters.Add("@BAUD_RATE", MySqlDbType.String, 255).Value = baudRate;
                cmd.Parameters.Add("@GENERATOR_IP", MySqlDbType.String, 0).Value = generatorIp; //可写为NULL
                cmd.Parameters.Add("@SIGNAL_SOURCE_IP", MySqlDbType.String, 0).Value = signalSourceIp; //可写为NULL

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
        /// Returns null when the reconnect fails or a MySqlException occurs. When no row exists for
        /// deviceId it returns a CounterParam holding default values rather than null, so callers
        /// have to handle both cases.
        /// </summary>
        public CounterParam getCounterParamByDeviceId(int deviceId)
        {
            var ret = new CounterParam();
            MySqlDataReader rd = null;
            try
            {
                if (DbConnectService.mySqlConnect.State == System.Data.ConnectionState.Closed)
                {
                    LogHelper.WriteErrorLog(MethodInfo.GetCurrentMethod().DeclaringType, "addCounterParam : 数据库链接断开");
                    int nRet = DbConnectService.openDb();
                    if (nRet != 0)
                    {
                        LogHelper.WriteErrorLog(MethodInfo.GetCurrentMethod().DeclaringType, "重连失败！");
                        return null;
                    }
                }
                string sql = @"SELECT * FROM r_counter_param where DEVICE_ID = " + deviceId;
                MySqlCommand cmd = new MySqlCommand(sql, DbConnectService.mySqlConnect);
                
                rd = cmd.ExecuteReader();
                if (rd != null)
                {
                    // Only the first row is read. Columns are taken by position in the order ID,
                    // DEVICE_ID, BAUD_RATE, GENERATOR_IP, SIGNAL_SOURCE_IP, and a NULL column
                    // keeps its default value.
                    if (rd.Read())
                    {
                        if (!rd.IsDBNull(0))
                            ret.Id = Convert.ToInt32(rd.GetString(0));
                        if (!rd.IsDBNull(1))
                            ret.DeviceId = Convert.ToInt32(rd.GetString(1));
                        if (!rd.IsDBNull(2))
                            ret.BaudRate = rd.GetString(2);
                        if (!rd.IsDBNull(3))
                            ret.GeneratorIp = rd.GetString(3);
                        if (!rd.IsDBNull(4))
                            ret.SignalSourceIp = rd.GetString(4);
                    }
                }
                // If reading throws, the finally block closes the reader, so it is not left open on
                // the shared connection.
                rd.Close();
                cmd.Dispose();
            }
            catch (MySqlException e)
            {
                LogHelper.WriteErrorLog(MethodInfo.GetCurrentMethod().DeclaringType, "addCounterParam : " + e.Message);
                ret = null;
            }
            finally
            {
                if (rd != null) rd.Close();
            }
            return ret;
        }
    }
}
