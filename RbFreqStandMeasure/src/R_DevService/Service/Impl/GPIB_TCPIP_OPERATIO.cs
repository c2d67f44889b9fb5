/*
 * Static helpers that send fixed command strings through any GPIBService. output, setFreq,
 * setPeriod and setVOLTage configure the service passed as the gPIBService argument; getFreq,
 * getPeriod and setIMP are used on the one passed as tcpService. Each query writes a command and
 * then reads the next line as its reply, so the reply always belongs to the command just written.
 * The write return codes are ignored, so a failed write goes unnoticed here.
 */
using Raldeza.Renvovio.RbFreqStandMeasure.Tools;
using Raldeza.Renvovio.RbFreqStandMeasure.VISA.Port;
using System;
using System.Threading;

namespace Raldeza.Renvovio.RbFreqStandMeasure.R_DevService.Service.Impl
{
    /// <summary>
    /// 
    /// gpib或tcpip的基本操作，包括适配用户以及setting
    /// 
    /// 方法：基本方法:写指令，读值方法不变就不封装
    /// ,不基本的方法进行封装
    /// </summary>
    public class GPIB_TCPIP_OPERATIO
    {
        private static int freqRequest = 0;
        private static int periodRequest = 0;



        //output命令
        public static void output(GPIBService gPIBService)
        {
            // Output is switched on only when the reply is exactly "0"; any other reply, including
            // the empty string read returns on failure, sends nothing more.
            gPIBService.write("OUTPUT?");
            String result = gPIBService.read();
            if (result == "0")
                gPIBService.write("OUTPUT 1");
        }
        

        //频率setting
        public static void setFreq(GPIBService gPIBService, String value)
        {
            gPIBService.write("FREQ " + value);
        }

        public static void setPeriod(GPIBService gPIBService, String value)
        {
            gPIBService.write("PULSE:PERIOD " + value);
        }

        public static void setVOLTage(GPIBService gPIBService, String value, String sleepTime)
        {
            gPIBService.write("VOLTage " + value);
            // A null sleepTime converts to 0 and gives no pause; a non-numeric value throws
            // FormatException after the voltage command has already been sent.
            Thread.Sleep(Convert.ToInt32(sleepTime));
        }


        //接受频率
        public static string getFreq(GPIBService tcpService)
        {
            try
            {
                // The service classes shown catch their own exceptions in write and read, so a
                // failed query usually comes back as an empty string rather than the null from
                // this catch.
                tcpService.write("MEAS:FREQ?");
                return tcpService.read();
            }
            catch (Exception ex)
            {
                LogHelper.WriteErrorLog(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType, "getFreq:" + ex.Message);
                return null;
            }
        }

        public static string getPeriod(GPIBService tcpService)
        {
            try
            {
                tcpService.write("MEAS:PERIOD?");
                return tcpService.read();
            }
            catch (Exception ex)
            {
                LogHelper.WriteErrorLog(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType, "getPeriod:" + ex.Message);
                return null;
            }
        }

        public static void setIMP(GPIBService tcpService)
        {
            try
            {
                // Sends the input impedance command with the fixed value 50 on every call; the
                // write result is not checked.
                tcpService.write("INP:IMP 50");
            }
            catch (Exception ex)
            {
                LogHelper.WriteErrorLog(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType, "setIMP:" + ex.Message);
            }
        }
    }
}
