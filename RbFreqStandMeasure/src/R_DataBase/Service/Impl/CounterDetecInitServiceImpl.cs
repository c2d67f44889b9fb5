/*
 * Manages rows of r_counter_detec_init, each an ID with FREQUENCY and CYCLE strings, over the
 * connection shared through DbConnectService. getAll lists the rows ordered by ID, and addOrUpdate
 * looks up a row by its frequency and cycle pair and either updates it or inserts a new one.
 * update changes one row by ID and delete removes one. Each method reopens the shared connection
 * when its state is Closed, reports a failed reopen by returning null or openDb's nonzero code,
 * and catches only MySqlException.
 */
using System;
using System.Linq;
using System.Text;
using MySql.Data.MySqlClient;
using System.Collections.Generic;
using System.Reflection;
using Raldeza.Renvovio.RbFreqStandMeasure.Tools;
using Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Model;

namespace Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Service.Impl
{
    class CounterDetecInitServiceImpl : CounterDetecInitService
    {
        public List<CounterDetecInit> getAll()
        {
            // A failed reconnect returns null, but after a MySqlException the method returns the
            // list as filled so far, which may be empty or partial.
            List<CounterDetecInit> list = new List<CounterDetecInit>();
            try
            {

                //判断数据库链接是否断开
                if (DbConnectService.mySqlConnect.State == System.Data.ConnectionState.Closed)
                {
                    //链接断开进行重连
                    LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "searchDevice : 数据库链接断开");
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
                    "r_counter_detec_init order by ID";
                MySqlCommand cmd = new MySqlCommand(sql, DbConnectService.mySqlConnect);

                using (MySqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        CounterDetecInit counterDetecInit = new CounterDetecInit();
                        // Columns are read by position as ID, FREQUENCY and CYCLE, and a NULL
                        // column leaves that property unset on the new item.
                        if (!reader.IsDBNull(0)) counterDetecInit.Id = Convert.ToInt32(reader.GetString(0));
                        if (!reader.IsDBNull(1)) counterDetecInit.Frequency = reader.GetString(1);
                        if (!reader.IsDBNull(2)) counterDetecInit.Cycle = reader.GetString(2);
                        
                        list.Add(counterDetecInit);
                    }

                    cmd.Dispose();
                }
            }
            catch (MySqlException ex)
            {
                LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "searchDevice: " + ex.Message);
            }
            return list;
        }

        /// <summary>
        /// 增加或更新
        /// </summary>
        public long addOrUpdate(String frequency, String cycle)
        {
            // Returns the row ID: the existing one when a row already has this frequency and
            // cycle, otherwise the ID generated by the insert. Errors return -1, because openDb
            // yields only 0 or -1. For example, the first call with "10" and "1" inserts a row and
            // returns its new ID, say 4, and a second call with the same pair finds row 4 and
            // returns 4.
            int result = -1;
            long id = -1;
            MySqlDataReader reader = null;
            try
            {
                //判断数据库链接是否断开
                if (DbConnectService.mySqlConnect.State == System.Data.ConnectionState.Closed)
                {
                    //链接断开进行重连
                    LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "addCounterData : 数据库链接断开");
                    result = DbConnectService.openDb();
                    //重连失败
                    if (result != 0)
                    {
                        LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "重连失败！");
                        return result;
                    }
                }
                //查询是否存在
                String sql = "select ID from r_counter_detec_init where FREQUENCY=@FREQUENCY AND CYCLE=@CYCLE";
                MySqlCommand cmd = new MySqlCommand(sql, DbConnectService.mySqlConnect);
                cmd.Parameters.Add("@FREQUENCY", MySqlDbType.String, 30).Value = frequency;
                cmd.Parameters.Add("@CYCLE", MySqlDbType.String, 30).Value = cycle;
                // The reader has to be closed before the next command runs, because the connection
                // allows only one open reader at a time; both branches close it first, and the
                // finally block closes it when reading it fails.
                reader = cmd.ExecuteReader();
                // Only the first matching row is used; if several rows share the pair, the others
                // are left as they are.
                if (reader.Read())
                {
                    //如果存在更新，记录id
                    id = Convert.ToInt64(reader.GetString(0));
                    reader.Close();
                    //更新语句
                    sql =
                        "UPDATE r_counter_detec_init " +
                        "SET FREQUENCY=@FREQUENCY, CYCLE=@CYCLE" +
                        " WHERE ID = " + id;
                    cmd = new MySqlCommand(sql, DbConnectService.mySqlConnect);
                    cmd.Parameters.Add("@FREQUENCY", MySqlDbType.String, 30).Value = frequency;
                    cmd.Parameters.Add("@CYCLE", MySqlDbType.String, 30).Value = cycle;
                    cmd.ExecuteNonQuery();
                }
                else
                {
                    reader.Close();
                    //插入语句
                    sql = "INSERT INTO r_counter_detec_init (FREQUENCY, CYCLE) values (@FREQUENCY, @CYCLE)";
                    cmd = new MySqlCommand(sql, DbConnectService.mySqlConnect);
                    cmd.Parameters.Add("@FREQUENCY", MySqlDbType.String, 30).Value = frequency;
                    cmd.Parameters.Add("@CYCLE", MySqlDbType.String, 30).Value = cycle;
                    cmd.ExecuteNonQuery();
                    // LastInsertedId is the ID the server generated for the row this command
                    // inserted, and it becomes the return value.
                    id = cmd.LastInsertedId;
                }
                
                //手动释放资源
                cmd.Dispose();
                result = 0;
            }
            catch (MySqlException ex)
            {
                LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "addCounterData : " + ex.Message);
                // The finally block still runs after this return, so the reader is closed on this
                // path as well.
                return -1;
            }
            finally
            {
                if (reader != null) reader.Close();
            }
            return id;
        }

        /// <summary>
        /// 修改
        /// </summary>
        public int update(int id, String frequency, String cycle)
        {
            // Returns 0 once the UPDATE runs, even when no row has this ID; it stays -1 after a
            // MySqlException, or becomes openDb's nonzero code on a failed reconnect.
            int retCode = -1;
            try
            {

                //判断数据库链接是否断开
                if (DbConnectService.mySqlConnect.State == System.Data.ConnectionState.Closed)
                {
                    //链接断开进行重连
                    LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "updateDeviced : 数据库链接断开");
                    retCode = DbConnectService.openDb();
                    //重连失败
                    if (retCode != 0)
                    {
                        LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "重连失败！");
                        return retCode;
                    }
                }
                //更新语句
                String sql =
                    "UPDATE r_counter_detec_init " +
                    "SET FREQUENCY=@FREQUENCY, CYCLE=@CYCLE" +
                    " WHERE ID = " + id;
                // The int id is concatenated into the statement, so for id 12 it ends with " WHERE
                // ID = 12", while frequency and cycle are bound as parameters.
                MySqlCommand cmd = new MySqlCommand(sql, DbConnectService.mySqlConnect);
                cmd.Parameters.Add("@FREQUENCY", MySqlDbType.String, 30).Value = frequency;
                cmd.Parameters.Add("@CYCLE", MySqlDbType.String, 30).Value = cycle;
                cmd.ExecuteNonQuery();
                //手动释放资源
                cmd.Dispose();
                retCode = 0;
            }
            catch (MySqlException ex)
            {
                LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "updateDeviced : " + ex.Message);
            }
            return retCode;
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        public int delete(int id)
        {
            // Returns 0 whenever the DELETE runs, including when no row had this ID, because the
            // affected-row count from ExecuteNonQuery is not read; it returns -1 on a failed
            // reconnect or a MySqlException.
            int retCode = -1;
            try
            {

                //判断数据库链接是否断开
                if (DbConnectService.mySqlConnect.State == System.Data.ConnectionState.Closed)
                {
                    //链接断开进行重连
                    LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "deleteDeviced : 数据库链接断开");
                    retCode = DbConnectService.openDb();
                    //重连失败
                    if (retCode != 0)
                    {
                        LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "重连失败！");
                        return retCode;
                    }
                }
                //删除语句
                String sql =
                    "delete from r_counter_detec_init"
                    + " WHERE ID = " + id;
                MySqlCommand cmd = new MySqlCommand(sql, DbConnectService.mySqlConnect);
                cmd.ExecuteNonQuery();
                //手动释放资源
                cmd.Dispose();
                retCode = 0;
            }
            catch (MySqlException ex)
            {
                LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "deleteDeviced : " + ex.Message);
            }
            return retCode;
        }
    }
}
