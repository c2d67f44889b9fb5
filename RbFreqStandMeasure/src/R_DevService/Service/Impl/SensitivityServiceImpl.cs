/*
 * Searches for the first source level, in a stepped sequence, at which the counter's reading
 * matches the set frequency or period. beginTest sets the counter impedance, makes sure the source
 * output is on, applies the set value and then loops. On each pass getVOLTageValue gives the next
 * level, which is written and waited on; the counter is read, the reply is converted by
 * UnitConvertHelper and satisfyCheck compares it with a threshold. The first passing level, the
 * converted reading and the time go into sensitivityContentParam. If the alarm level is reached
 * first, a fixed message and DateTime.MinValue are stored instead.
 */
using Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Model;
using Raldeza.Renvovio.RbFreqStandMeasure.R_DevService.Dto;
using System;
using Raldeza.Renvovio.RbFreqStandMeasure.Tools;
using Raldeza.Renvovio.RbFreqStandMeasure.tools;

namespace Raldeza.Renvovio.RbFreqStandMeasure.R_DevService.Service.Impl
{
    class SensitivityServiceImpl:SensitivityService
    {

        /// <summary>
        /// 开始检测的服务
        /// </summary>
        /// <param name="type"></param>
        /// <param name="gPIBService"></param>
        /// <param name="tcpService"></param>
        /// <param name="counterCheckParam"></param>
        /// <param name="sensitivityContentParam"></param>
        /// <returns></returns>
        public int beginTest(string type,GPIBService gPIBService, GPIBService tcpService, CounterCheckParam counterCheckParam, ref SensitivityContentParam sensitivityContentParam)
        {
            // beginTest returns 0 whenever the loop finishes, whether or not a level passed, and
            // -1 only when an exception escapes.
            int beginResult = -1;
            try
            {
                //供信号源（gpib系列）
                //设置asg IMP TO 50
                GPIB_TCPIP_OPERATIO.setIMP(tcpService);

                //asg output
                GPIB_TCPIP_OPERATIO.output(gPIBService);

                //设置值
                if (type == "freq")
                    GPIB_TCPIP_OPERATIO.setFreq(gPIBService, sensitivityContentParam.Freq);
                else if(type=="period")
                    GPIB_TCPIP_OPERATIO.setPeriod(gPIBService, sensitivityContentParam.Period);

                bool satisfyContent = false;
                // null is a sentinel: the first call to getVOLTageValue swaps it for the configured
                // start level, which may itself be "0".
                string currentValue = null;/*开始的电平值*/

                while (!satisfyContent)
                {
                    // Called before the null test, so the first pass loads the start level and
                    // each later pass adds one step.
                    getVOLTageValue(counterCheckParam,ref currentValue);
                    if (currentValue == null)
                    {
                        //全部测试完毕依然满足不了要求
                        sensitivityContentParam.VolTage = "灵敏度超限";
                        // DateTime.MinValue marks a result with no passing level.
                        sensitivityContentParam.CheckTime = DateTime.MinValue;
                        break;
                    }
                    //设置频率源电平
                    GPIB_TCPIP_OPERATIO.setVOLTage(gPIBService, currentValue, counterCheckParam.SoOutDelay);

                    string result = "";
                    string counterValue = "";
                    //测频
                    if (type == "freq")
                        result = GPIB_TCPIP_OPERATIO.getFreq(tcpService);
                    else if (type == "period")
                        result = GPIB_TCPIP_OPERATIO.getPeriod(tcpService);
                    // An empty reply skips the check, and the next pass moves to a higher level,
                    // so a level whose reading failed is not retried; a type other than freq or
                    // period always takes this path and ends with the over-limit result.
                    if (result == "")
                    {
                        continue;
                    }
                    counterValue = UnitConvertHelper.convertDt(result);

                    // On a pass the reading, the level and the current time are recorded and the
                    // loop ends; otherwise the next pass tries the next level.
                    if (satisfyCheck(counterCheckParam, sensitivityContentParam, counterValue, type))
                    {
                        if (type == "freq")
                            sensitivityContentParam.ReFreq = UnitConvertHelper.hzConvert(sensitivityContentParam.Freq, counterValue);
                        else if (type == "period")
                            sensitivityContentParam.RePeriod = UnitConvertHelper.sConvert(sensitivityContentParam.Period, counterValue); //由数据库决定
                        sensitivityContentParam.VolTage = currentValue;
                        sensitivityContentParam.CheckTime = DateTime.Now;
                        satisfyContent = true;
                    }
                   
                }
                // A 0 here only means the search ended; compare CheckTime with DateTime.MinValue
                // to tell a passing level from the over-limit case.
                beginResult = 0;
            }
            catch (Exception ex)
            {
                LogHelper.WriteErrorLog(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType, "beginTest:" + ex.Message);

                beginResult = -1;
            }

            return beginResult;
        }


        /// <summary>
        /// 获取下一个电平值
        /// </summary>
        /// <param name="counterCheckParam"></param>
        /// <param name="currentValue"></param>
        private void getVOLTageValue(CounterCheckParam counterCheckParam,ref string currentValue)
        {
            // Example: start "1", step "2", alarm "7" gives 1, 3, 5 and then null, because 7 is
            // not below the alarm, so the alarm level itself is never tried. The start level is
            // used without being compared to the alarm. With a step of 0 the level never changes,
            // so the search ends only on a pass or an exception.
            if (currentValue == null)
                currentValue = counterCheckParam.SoEleFrequency;
            else
            {
                // The same sum is computed again below for the stored text; both use the same
                // strings, so the comparison and the stored value agree.
                double nextValue = Convert.ToDouble(currentValue) + Convert.ToDouble(counterCheckParam.SoEleAddValue);
                if (nextValue < Convert.ToDouble(counterCheckParam.SoEleAlarm))
                    currentValue = (Convert.ToDouble(currentValue) + Convert.ToDouble(counterCheckParam.SoEleAddValue)).ToString();
                else
                    currentValue = null;
            }
        }

        /// <summary>
        /// 检验灵敏度是否满足需求
        /// </summary>
        /// <param name="counterCheckParams"></param>
        /// <param name="sensitivityContentParam"></param>
        /// <param name="currentValue">计数器测得的值</param>
        /// <param name="checkType"></param>
        /// <returns></returns>
        private bool satisfyCheck(CounterCheckParam counterCheckParams, SensitivityContentParam sensitivityContentParam, string currentValue, string checkType)
        {
            try
            {
                if (checkType == "freq")
                {
                    double Threshold1 = Convert.ToDouble(counterCheckParams.FreThreshold1);
                    double Threshold2 = Convert.ToDouble(counterCheckParams.FreThreshold2);
                    double theoretical = UnitConvertHelper.convertHZ(sensitivityContentParam.Freq);
                    double counterValue = Convert.ToDouble(currentValue);
                    double diffValue = Math.Abs(counterValue - theoretical);
                    // Values above 80000000 use FreThreshold2, and 80000000 and below use
                    // FreThreshold1. Example: theoretical 10000000 and reading 10000000.5 give a
                    // difference of 0.5, which passes only if FreThreshold1 is greater than 0.5,
                    // since the comparison is strict.
                    if (theoretical > 80000000) 
                    {
                        return diffValue < Threshold2 ? true : false;
                    }
                    else
                    {
                        return diffValue < Threshold1 ? true : false;
                    }
                }
                else if (checkType == "period")
                {
                    double Threshold1 = Convert.ToDouble(counterCheckParams.CycThreshold1);
                    double Threshold2 = Convert.ToDouble(counterCheckParams.CycThreshold2);
                    double theoretical = UnitConvertHelper.convertS(sensitivityContentParam.Period);
                    double counterValue = Convert.ToDouble(currentValue);
                    double diffValue = Math.Abs(counterValue - theoretical);
                    // 0.00000001 * 1.25 is 1.25e-8; a theoretical period above it uses
                    // CycThreshold2, and one at or below it uses CycThreshold1. A difference equal
                    // to the threshold fails.
                    if (theoretical > 0.00000001 * 1.25)
                    {
                        return diffValue < Threshold2 ? true : false;
                    }
                    else
                    {
                        return diffValue < Threshold1 ? true : false;
                    }
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                // Parse failures in the thresholds or in the reading end up here and count as a
                // fail, so beginTest moves on to the next level instead of stopping.
                LogHelper.WriteErrorLog(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType, "statisfyCheck:" + ex.Message);
                return false;
            }
        }
    }
}
