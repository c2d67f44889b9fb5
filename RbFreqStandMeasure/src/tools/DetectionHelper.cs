/*
 * Runs timed measurements of a frequency standard read over serial ports. The four stability
 * intervals, a one-shot accuracy run, hourly warm-up samples and twelve-hourly ageing samples are
 * each started by a public detec method, which stores the item's port and device id in fields and
 * starts System.Threading.Timer callbacks. Each callback runs on a pool thread, takes the shared
 * lock, pulls readings through getFrequencyData and saves them through detectionService. Once it
 * has enough samples it writes a result into the item named by detectionItemId, marks the device
 * once every item holds a result, and refreshes the home form. In re-measurement mode (isUpdate)
 * stability and accuracy results go to the detail view instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;
using Raldeza.Renvovio.RbFreqStandMeasure.Tools;
using Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Service.Impl;
using Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Service;
using Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Model;
using System.Data;
using Raldeza.Renvovio.RbFreqStandMeasure.info;
using Timer = System.Threading.Timer;

namespace Raldeza.Renvovio.RbFreqStandMeasure.tools
{
    /// <summary>
    /// Keeps one port, device id, timer and sample list per measured item, so a helper runs one of
    /// each item at a time. Calling a detec method again overwrites the fields that item's
    /// callbacks read.
    /// </summary>
    public class DetectionHelper
    {
        /// <summary>
        /// Points at the instance built last; each new DetectionHelper replaces it.
        /// </summary>
        public static DetectionHelper detectionHelper;
        public List<Detection> detections;
        private DetectionService detectionService = new DetectionServiceImpl();
        private DetectionItemService detectionItemService = new DetectionItemServiceImpl();
        private DeviceService deviceService = new DeviceServiceImpl();
        /// <summary>
        /// Every timer callback locks this object, so readings of different items never interleave,
        /// and a slow read holds back the other items' ticks until it returns.
        /// </summary>
        private readonly object obj = new object();
        /// <summary>
        /// Set when getFrequencyData starts a read and cleared in its finally block; a second
        /// caller loops until it is false.
        /// </summary>
        private bool isUsing = false;
        /// <summary>
        /// Re-measurement mode shared by the stability and accuracy callbacks. It is set by
        /// detecStability or detecAccuracy when asked and cleared by updateView once a result is
        /// shown. While it is true, raw stability and accuracy readings are not saved and results
        /// go to the detail view.
        /// </summary>
        private bool isUpdate = false;
        /// <summary>
        /// Row of the detection item that every result is written into; it stays -1 until set from
        /// outside. exeAccuracy waits for it to change before storing its mean.
        /// </summary>
        public long detectionItemId = -1;

        /// <summary>
        /// 准确度
        /// </summary>
        private Timer  timerAccuracy;  //计时器
        /// <summary>
        /// Stored by detecAccuracy and read by exeAccuracy.
        /// </summary>
        private SerialPort portAccuracy;
        private long devIdAccuracy = -1;


        /// <summary>
        /// 稳定度
        /// </summary>
        private Timer timerStability1;  //计时器 1秒
        private Timer timerStability10;  //计时器 10秒
        private Timer timerStability20;  //计时器 20秒
        private Timer timerStability100;  //计时器 100秒
        /// <summary>
        /// One port serves all four stability timers, and the lock on obj makes their reads take
        /// turns.
        /// </summary>
        private SerialPort portStability;
        private long devIdStability = -1;
        /// <summary>
        /// Each list collects one interval's readings and is complete at 101 entries, the count at
        /// which FreMath.Stable is called.
        /// </summary>
        private List<string> resultStability1 = new List<string>();
        private List<string> resultStability10 = new List<string>();
        private List<string> resultStability20 = new List<string>();
        private List<string> resultStability100 = new List<string>();

        /// <summary>
        /// 开机特性
        /// </summary>
        private Timer timerBootFeature;
        private SerialPort portBootFeature;
        private long devIdBootFeature = -1;
        /// <summary>
        /// Collects up to 8 hourly samples, each the mean of a few readings.
        /// </summary>
        private List<string> resultBootFeature =new List<string>();


        /// <summary>
        /// 日老化率
        /// </summary>
        private Timer timerAgeRate;
        private SerialPort portAgeRate;
        private long devIdAgeRate = -1;
        /// <summary>
        /// Collects up to 15 samples taken 12 h apart.
        /// </summary>
        private List<string> resultAgeRate = new List<string>();


        public DetectionHelper()
        {
            detectionHelper = this;
        }

        /// <summary>
        /// 改变1秒、10秒、20秒、100秒稳定度灯状态; 1-1 1s 1-10 10s 1-20 20s 1-100 100s
        /// </summary>
        /// <param name="deviceId"></param>
        /// <param name="startTime"></param>
        /// <param name="port"></param>
        public void detecStability(long deviceId, string startTime,string interval, SerialPort port,bool isNow ,bool isUpdates)
        {
            // Fresh lists drop any samples left from an earlier run before the new timers start.
            resultStability1 = new List<string>();
            resultStability10 = new List<string>();
            resultStability20 = new List<string>();
            resultStability100 = new List<string>();
            // Only switches re-measurement on; a false argument leaves an earlier setting in
            // place.
            if (isUpdates) { isUpdate = true; }
            portStability = port;
            devIdStability = deviceId;
            
            int dueTime = 0;
            // Convert.ToDateTime parses with the current culture and throws on a bad string, which
            // leaves this method before any timer starts. A start time that is now or already past
            // keeps dueTime at 0, so the first tick comes after about 100 ms.
            if (Convert.ToDateTime(startTime) > DateTime.Now)
            {
                TimeSpan delay = new TimeSpan(Convert.ToDateTime(startTime).Ticks - DateTime.Now.Ticks);
                // The whole span in milliseconds, capped so that adding the 100 or 200 ms offset
                // below cannot overflow the int due time.
                dueTime = (int)Math.Min(delay.TotalMilliseconds, int.MaxValue - 200);
            }
            // interval is a comma-separated list, and entries must match exactly: " 10" with a
            // space starts nothing. Example: "1,100" with the start 5 s ahead creates only the 1 s
            // and 100 s timers, both first firing about 5100 ms from now.
            string[] intervalTimes = interval.Split(',');
            foreach (string t in intervalTimes)
            {
                if (t.Equals("1")) timerStability1 = new Timer(exeStability1, null, dueTime + 100, 1000);       //1秒检测
                if (t.Equals("10")) timerStability10 = new Timer(exeStability10, null, dueTime + 100, 10000);    //10秒检测
                if (t.Equals("20")) timerStability20 = new Timer(exeStability20, null, dueTime + 100, 20000);    //20秒检测
                if (t.Equals("100")) timerStability100 = new Timer(exeStability100, null, dueTime + 100, 100000); //100秒检测
            }

        }

        /// <summary>
        /// Tick of the 1 s stability timer. It reads one value, saves it under tag "1-1" unless
        /// re-measuring, and on the 101st reading computes the result.
        /// </summary>
        private void exeStability1(object State)
        {

            LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "获取稳定度1s");
            try
            {
                // A tick waits here while any other item holds obj, so ticks can queue on pool
                // threads behind a long read.
                lock (obj)
                {
                    // Also locks the list itself, whereas the other stability callbacks rely on
                    // obj alone.
                    lock (resultStability1)
                    {
                        string result = "";
                        // An empty string means no valid message arrived within the poll limit or
                        // the read threw; such a tick adds nothing and waits for the next.
                        string fre = getFrequencyData(portStability);
                        // The Count < 101 guard keeps the list at 101 even if a queued tick runs
                        // after the set is complete.
                        if (!fre.Equals("") && resultStability1.Count < 101)
                        {
                            resultStability1.Add(fre);
                            if (!isUpdate) detectionService.add(devIdStability, fre, "1-1");
                        }
                        if (!isUpdate)
                        {
                            // The 101st reading completes the set: the timer is disposed,
                            // FreMath.Stable gets all 101 readings, and the result goes into the 1
                            // s slot, the sixth value after the id.
                            if (resultStability1.Count == 101)
                            {
                                timerStability1.Dispose();
                                result = "" + FreMath.Stable(resultStability1);
                                resultStability1.Clear();
                                LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "1s稳定度结果：" + result + ", devId =" + devIdStability);
                                detectionItemService.updateDetecStatus(detectionItemId, "", "", "", "", "", result, "", "", "");

                                LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "detectionId      ：" + detectionItemId);

                                // The item is read back after the write so the checks below see
                                // results stored by the other callbacks.
                                DetectionItem det = detectionItemService.searchById(detectionItemId);
                                if (det != null)
                                {
                                // Whichever stability callback finishes last finds no "-1" among
                                // the four interval fields and writes "0" into the overall
                                // stability slot, the first value after the id.
                                if (!det.Stability1.Equals("-1") && !det.Stability10.Equals("-1") && !det.Stability20.Equals("-1") && !det.Stability100.Equals("-1"))
                                {
                                    detectionItemService.updateDetecStatus(detectionItemId, "0", "", "", "", "", "", "", "", "");
                                }

                                // Read again because the step above may have just changed
                                // Stability. Only when the four items all differ from "-1" is the
                                // device set to status "3" and the shared port closed.
                                det = detectionItemService.searchById(detectionItemId);
                                if (!det.Stability.Equals("-1") && !det.Accuracy.Equals("-1") && !det.AgeRate.Equals("-1") && !det.BootFeature.Equals("-1"))
                                {
                                    deviceService.updateStatus(devIdStability, "3", "");
                                    portStability.Close();
                                }
                                // The channel display is refreshed whether or not the device
                                // finished.
                                HomeCtrlForm.homeCtrlForm.LoadChannelStatus();
                                }
                            }
                        }
                        else
                        {
                            // On a re-measurement the result is stored in the same slot, the
                            // readings go into the detail grid, and the text goes to the stability
                            // view's label.
                            if (resultStability1.Count == 101)
                            {
                                timerStability1.Dispose();

                                string r = "" + FreMath.Stable(resultStability1);
                                detectionItemService.updateDetecStatus(detectionItemId, "", "", "", "", "", r, "", "", "");
                                // updateView works on a copy and clears isUpdate, so the Clear
                                // below does not empty what the grid shows, and later ticks save
                                // readings again.
                                updateView(resultStability1);
                                showResult(stability.label_result, r);
                                resultStability1.Clear();
                            }
                        }
                       
                    }
                }
            }
            catch (Exception er)
            {
                LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "稳定度检测错误：" + er.Message);
            }

        }

        /// <summary>
        /// Tick of the 10 s timer, with the same flow as the 1 s tick under tag "1-10", taking obj
        /// only.
        /// </summary>
        private void exeStability10(object State)
        {
            try
            {
                lock (obj)
                {
                    string result = "";
                    string fre = getFrequencyData(portStability);
                    if (!fre.Equals("") && resultStability10.Count < 101)
                    {
                        resultStability10.Add(fre);
                        if (!isUpdate) detectionService.add(devIdStability, fre, "1-10");
                    }
                    // Logs every tick, an empty reading included, with the device id.
                    LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "稳定度10s  fre=" + fre + ", devId =" + devIdStability);

                    if (!isUpdate)
                    {
                        if (resultStability10.Count == 101)
                        {
                            timerStability10.Dispose();
                            result = "" + FreMath.Stable(resultStability10);
                            LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "10s稳定度检测结果：" + result + ", devId =" + devIdStability);
                            // Stored in the 10 s slot, the seventh value after the id. At 10 s per
                            // tick the 101st reading comes about 1000 s after the first when no
                            // read fails.
                            detectionItemService.updateDetecStatus(detectionItemId, "", "", "", "", "", "", result, "", "");

                            DetectionItem det = detectionItemService.searchById(detectionItemId);
                            if (det != null)
                            {
                            if (!det.Stability1.Equals("-1") && !det.Stability10.Equals("-1") && !det.Stability20.Equals("-1") && !det.Stability100.Equals("-1"))
                            {
                                detectionItemService.updateDetecStatus(detectionItemId, "0", "", "", "", "", "", "", "", "");
                            }

                            det = detectionItemService.searchById(detectionItemId);
                            if (!det.Stability.Equals("-1") && !det.Accuracy.Equals("-1") && !det.AgeRate.Equals("-1") && !det.BootFeature.Equals("-1"))
                            {
                                deviceService.updateStatus(devIdStability, "3", "");
                                portStability.Close();
                            }
                            HomeCtrlForm.homeCtrlForm.LoadChannelStatus();
                           }
                        }
                    }
                    else
                    {
                        if (resultStability10.Count == 101)
                        {
                            timerStability10.Dispose();

                            string r = "" + FreMath.Stable(resultStability10);
                            detectionItemService.updateDetecStatus(detectionItemId, "", "", "", "", "", "", r, "", "");
                            updateView(resultStability10);
                            showResult(stability.label_result, r);
                        }
                    }
                }
            }
            catch (Exception er)
            {
                LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "稳定度检测错误：" + er.Message);
            }
        }

        /// <summary>
        /// Tick of the 20 s timer, with the same flow under tag "1-20".
        /// </summary>
        private void exeStability20(object State)
        {
            try
            {
                lock (obj)
                {
                    string result = "";
                    string fre = getFrequencyData(portStability);
                    if (!fre.Equals("") && resultStability20.Count < 101)
                    {
                        resultStability20.Add(fre);
                        if (!isUpdate) detectionService.add(devIdStability, fre, "1-20");
                    }
                    LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "稳定度20s fre=" + fre + ", devId =" + devIdStability);
                    if (!isUpdate)
                    {
                        if (resultStability20.Count == 101)
                        {
                            timerStability20.Dispose();
                            result = "" + FreMath.Stable(resultStability20);
                            LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "20s稳定度检测结果：" + result + ", devId =" + devIdStability);
                            // Stored in the 20 s slot, the eighth value after the id; the 101st
                            // reading comes about 2000 s after the first.
                            detectionItemService.updateDetecStatus(detectionItemId, "", "", "", "", "", "", "", result, "");

                            DetectionItem det = detectionItemService.searchById(detectionItemId);
                            if (det != null)
                            {
                            if (!det.Stability1.Equals("-1") && !det.Stability10.Equals("-1") && !det.Stability20.Equals("-1") && !det.Stability100.Equals("-1"))
                            {
                                detectionItemService.updateDetecStatus(detectionItemId, "0", "", "", "", "", "", "", "", "");
                            }

                            det = detectionItemService.searchById(detectionItemId);
                            if (!det.Stability.Equals("-1") && !det.Accuracy.Equals("-1") && !det.AgeRate.Equals("-1") && !det.BootFeature.Equals("-1"))
                            {
                                deviceService.updateStatus(devIdStability, "3", "");
                                portStability.Close();
                            }
                            HomeCtrlForm.homeCtrlForm.LoadChannelStatus();

                            }
                            // Emptied once the result is stored, as the 1 s and 100 s ticks also
                            // do.
                            resultStability20.Clear();
                        }
                    }
                    else
                    {
                        if (resultStability20.Count == 101)
                        {
                            timerStability20.Dispose();
                            string r = "" + FreMath.Stable(resultStability20);
                            detectionItemService.updateDetecStatus(detectionItemId, "", "", "", "", "", "", "", r, "");
                            updateView(resultStability20);
                            showResult(stability.label_result, r);
                            resultStability20.Clear();
                        }
                    }
                }
            }
            catch (Exception er)
            {
                LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "稳定度检测错误：" + er.Message);
            }
        }

        /// <summary>
        /// Tick of the 100 s timer, with the same flow under tag "1-100".
        /// </summary>
        private void exeStability100(object State)
        {
            try
            {
                lock (obj)
                {
                    string result = "";
                    string fre = getFrequencyData(portStability);
                    if (!fre.Equals("") && resultStability100.Count < 101)
                    {
                        resultStability100.Add(fre);
                        if (!isUpdate) detectionService.add(devIdStability, fre, "1-100");
                    }
                    LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "稳定度100s fre=" + fre + ", devId =" + devIdStability);
                    if (!isUpdate)
                    {
                        if (resultStability100.Count == 101)
                        {
                            timerStability100.Dispose();
                            result = "" + FreMath.Stable(resultStability100);
                            LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "100s稳定度检测结果：" + result + ", devId =" + devIdStability);
                            // Stored in the 100 s slot, the ninth value after the id. The 101st
                            // reading comes about 10000 s, near 2 h 47 min, after the first.
                            detectionItemService.updateDetecStatus(detectionItemId, "", "", "", "", "", "", "", "", result);

                            DetectionItem det = detectionItemService.searchById(detectionItemId);
                            if (det != null)
                            {
                            if (!det.Stability1.Equals("-1") && !det.Stability10.Equals("-1") && !det.Stability20.Equals("-1") && !det.Stability100.Equals("-1"))
                            {
                                detectionItemService.updateDetecStatus(detectionItemId, "0", "", "", "", "", "", "", "", "");
                            }

                            det = detectionItemService.searchById(detectionItemId);
                            if (!det.Stability.Equals("-1") && !det.Accuracy.Equals("-1") && !det.AgeRate.Equals("-1") && !det.BootFeature.Equals("-1"))
                            {
                                deviceService.updateStatus(devIdStability, "3", "");
                                portStability.Close();
                            }
                            HomeCtrlForm.homeCtrlForm.LoadChannelStatus();
                            }

                            resultStability100.Clear();
                        }
                    }
                    else
                    {
                        if (resultStability100.Count == 101)
                        {
                            timerStability100.Dispose();
                            string r = "" + FreMath.Stable(resultStability100);
                            detectionItemService.updateDetecStatus(detectionItemId, "", "", "", "", "", "", "", "", r);
                            updateView(resultStability100);
                            showResult(stability.label_result, r);
                            resultStability100.Clear();
                        }
                    }
                }
            }
            catch (Exception er)
            {
                LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "稳定度检测错误：" + er.Message);
            }
        }

        /// <summary>
        /// 检测准确度
        /// </summary>
        /// <param name="deviceId"></param>
        public void detecAccuracy(long deviceId, SerialPort port,string endTime, bool isStartNow ,bool isUpdates)
        {
            
            portAccuracy = port;
            devIdAccuracy = deviceId;           
            // As in detecStability, only switches re-measurement on, and it also logs the restart.
            if (isUpdates) { isUpdate = true;LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "重新检测准确度"); }
                int dueTime = 0;
                // Here the wait runs to endTime rather than to a start time. With endTime 10 min
                // ahead, dueTime is 600000 and the run begins about 600200 ms from now.
                if (Convert.ToDateTime(endTime) >= DateTime.Now)
                {
                    TimeSpan delay = new TimeSpan(Convert.ToDateTime(endTime).Ticks - DateTime.Now.Ticks);
                    dueTime = (int)Math.Min(delay.TotalMilliseconds, int.MaxValue - 200);

                }
                // The 300000 ms period would repeat the run every 5 min, but exeAccuracy disposes
                // the timer during its first run.
                timerAccuracy = new Timer(exeAccuracy, null, dueTime + 200, 300000); 

        }
        /// <summary>
        /// Takes up to 50 read attempts and stops at the third non-empty reading. The result is
        /// the mean of the good readings.
        /// </summary>
        private void exeAccuracy(object State)
        {
            try
            {
                lock (obj)
                {
                    if(isUpdate)LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "重新检测准确度!!!!!!!开始");
                    string result = "";
                    double acc = 0.0;
                    int count = 0;
                    List<string> allFre = new List<string>();
                    // Each attempt can poll the port for about 500 s, so a silent port can keep
                    // obj for a long time across the 50 attempts.
                    for (int i = 0; i < 50; i++)
                    {
                        string fre = getFrequencyData(portAccuracy);
                        if (!fre.Equals(""))
                        {
                            // Only good readings are kept for the view, so a failed read never
                            // blanks a shown reading.
                            allFre.Add(fre);
                            if (!isUpdate)
                            {
                                detectionService.add(devIdAccuracy, fre, "2");
                            }
                            acc += Convert.ToDouble(fre);
                            count++;
                            if (count == 3)
                            {
                                break;
                            }
                            // The half-second pause follows only a good reading, so failed
                            // attempts run back to back.
                            Thread.Sleep(500);
                        }
                    }
                    // Example: readings 1E-11, 2E-11 and 3E-11 give 2E-11. With fewer than three
                    // good readings, the sum is divided by their number.
                    result = "" + (acc / count); 
                    // If every attempt fails, count stays 0 and 0.0 / 0 gives NaN, which is stored
                    // as the text "NaN". The timer is disposed either way.
                    timerAccuracy.Dispose();
                    // Loops without sleeping, still holding obj, until detectionItemId is no
                    // longer -1. It then writes the mean into the accuracy slot, the second value
                    // after the id.
                    while (true)
                    {
                        if (detectionItemId != -1)
                        {
                            detectionItemService.updateDetecStatus(detectionItemId, "", result, "", "", "", "", "", "", "");
                            break;
                        }
                    }
                    if (!isUpdate)
                    {
                        // As with the other items, the device is marked tested, and the channel's
                        // shared port closed, only once every item holds a result.
                        DetectionItem det = detectionItemService.searchById(detectionItemId);
                        if (det != null && !det.Stability.Equals("-1") && !det.Accuracy.Equals("-1") && !det.AgeRate.Equals("-1") && !det.BootFeature.Equals("-1"))
                        {
                            deviceService.updateStatus(devIdAccuracy, "3", "");
                            portAccuracy.Close();
                        }
                        HomeCtrlForm.homeCtrlForm.LoadChannelStatus();
                    }
                    else
                    {
                        LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "更新label_result:" + result);
                        // The accuracy view's label gets the mean, and the grid gets the good
                        // readings in order, at most three.
                        showResult(accuracy.label_result, result);

                        updateView(allFre);
                        // A re-measurement reads through a port of its own, closed once its result
                        // is stored.
                        portAccuracy.Close();
                    }

                }
            }
            catch (Exception er)
            {
                LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "计算准确度出错：" + er.Message);
            }
        }


        /// <summary>
        /// 检测开机特性
        /// </summary>
        /// <param name="deviceId"></param>
        /// <param name="port"></param>
        public void detecBootFeature(long deviceId, string startTime, SerialPort port,bool isStartNow)
        {
            // Discards warm-up samples left from an earlier run.
            resultBootFeature = new List<string>();
            portBootFeature = port;
            devIdBootFeature = deviceId;
            int dueTime = 0;
                // When isStartNow is true, or the start time has already passed, the first sample
                // follows after about 100 ms.
                if (!isStartNow && Convert.ToDateTime(startTime) >= DateTime.Now)
                {
                    TimeSpan delay = new TimeSpan(Convert.ToDateTime(startTime).Ticks - DateTime.Now.Ticks);
                    dueTime = (int)Math.Min(delay.TotalMilliseconds, int.MaxValue - 200);
                }

                // With an hourly period, the eighth sample, which completes the item, comes 7 h
                // after the first.
                timerBootFeature = new Timer(exeBootFeature, null, dueTime + 100, 3600000);
        }

        /// <summary>
        /// Each hourly sample is the mean of up to three good readings, from at most 50 attempts.
        /// The stored warm-up value is the largest sample minus the smallest.
        /// </summary>
        private void exeBootFeature(object State)
        {
            try
            {
                lock (obj)
                {
                    LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "开始检测开机特性");
                    string result = "";
                    double sum = 0.0;
                    int count = 0;
                    // Unlike accuracy, there is no pause here, so the three good readings are
                    // taken as fast as the port delivers them.
                    for (int i = 0; i < 50; i++)
                    {
                        string fre = getFrequencyData(portBootFeature);
                        if (!fre.Equals(""))
                        {
                            count++;
                            sum += Convert.ToDouble(fre);
                            if (count == 3)
                            {
                                break;
                            }
                        }
                    }

                    // Tag "3" marks a warm-up sample, the mean of its good readings. It is stored in
                    // both normal runs and re-measurements.
                    detectionService.add(devIdBootFeature, "" + (sum / count), "3");
                    // With count 0, the sample is 0.0 / 0, held as the text "NaN".
                    resultBootFeature.Add("" + (sum / count));

                    // The eighth sample stops the timer, and the spread of all eight is computed.
                    if (resultBootFeature.Count == 8)
                    {
                        timerBootFeature.Dispose();
                        // max and min both treat "0.0" as "unset" and take the first sample they see.
                        string max = "0.0";
                        string min = "0.0";
                        foreach (string s in resultBootFeature)
                        {
                            // A real zero sample is written as "0", not "0.0", so it still takes
                            // part. Example: samples 3E-11, 1E-11 and 4E-11 give max 4E-11, min
                            // 1E-11 and a result of 3E-11.
                            if ((Convert.ToDouble(s)) > Convert.ToDouble(max) || max.Equals("0.0")) max = s;
                            if ((Convert.ToDouble(s)) < Convert.ToDouble(min) || min.Equals("0.0")) min = s;
                        }
                        result = "" + (Convert.ToDouble(max) - Convert.ToDouble(min));
                        // The boot-feature slot is the third value after the id.
                        detectionItemService.updateDetecStatus(detectionItemId, "", "", result, "", "", "", "", "", "");


                        DetectionItem det = detectionItemService.searchById(detectionItemId);
                        if (det != null)
                        {
                        // Same completion rule as the other items, but here the boot-feature port
                        // is closed.
                        if (!det.Stability.Equals("-1") && !det.Accuracy.Equals("-1") && !det.AgeRate.Equals("-1") && !det.BootFeature.Equals("-1"))
                        {
                            deviceService.updateStatus(devIdBootFeature, "3", "");
                            portBootFeature.Close();   
                        }
                        }
                        HomeCtrlForm.homeCtrlForm.LoadChannelStatus();
                        resultBootFeature.Clear();
                    }
                }
            }
            catch (Exception er)
            {
                LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "开机特性检测错误：" + er.Message);
            }
        }

        /// <summary>
        /// 检测日老化率
        /// </summary>
        /// <param name="deviceId"></param>
        public void detecAgeRate(long deviceId, string startTime, SerialPort port,bool isStartNow)
        {
            // Discards ageing samples left from an earlier run.
            resultAgeRate = new List<string>();
            portAgeRate = port;
            devIdAgeRate = deviceId;
            int dueTime = 0;
                // When isStartNow is true, or the start time is not in the future, the first
                // sample follows after about 100 ms.
                if (!isStartNow && Convert.ToDateTime(startTime) > DateTime.Now)
                {
                    TimeSpan delay = new TimeSpan(Convert.ToDateTime(startTime).Ticks - DateTime.Now.Ticks);
                    dueTime = (int)Math.Min(delay.TotalMilliseconds, int.MaxValue - 200);
                }

                // At a 12 h period, the fifteenth sample arrives 168 h, seven days, after the
                // first.
                timerAgeRate = new Timer(exeAgeRate, null, dueTime + 100, 43200000); // 12 小时
        }
        
        private void exeAgeRate(object State)
        {
            try
            {
                lock (obj)
                {
                    LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "开始检测日老化率");
                    string result = "";
                    double sum = 0.0;
                    int count = 0;
                    // Same sampling as the warm-up tick: up to three good readings from at most 50
                    // attempts, with no pause between them.
                    for (int i = 0; i < 50; i++)
                    {
                        string fre = getFrequencyData(portAgeRate);                    
                        if (!fre.Equals(""))
                        {
                            count++;
                            sum += Convert.ToDouble(fre);
                            if (count == 3)
                            {
                                break;
                            }
                        }
                    }
                    // Tag "4" marks an ageing sample, which is the mean of up to three good readings.
                    detectionService.add(devIdAgeRate, "" + (sum / count), "4");
                    resultAgeRate.Add("" + (sum / count));

                    // The fifteenth sample stops the timer and starts the drift calculation over
                    // all fifteen.
                    if (resultAgeRate.Count == 15)
                    {

                        timerAgeRate.Dispose();
                        double correlation = 0;
                        // DriftRate returns the rate and the correlation coefficient. Both are stored as
                        // "rate,correlation".
                        double driftRate = FreMath.DriftRate(resultAgeRate, out correlation);
                        string correlationText = correlation.ToString("F10");
                        // The correlation is written without an exponent and cut to its first five characters.
                        // Example: 0.98765 becomes "0.987", and 1.2E-05 becomes "0.000".
                        result = "" + driftRate + "," + (correlationText.Length > 5 ? correlationText.Substring(0, 5) : correlationText);
                        LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "日老化率检测结果：" + result);
                        // The age-rate slot is the fourth value after the id.
                        detectionItemService.updateDetecStatus(detectionItemId, "", "", "", result, "", "", "", "", "");


                        DetectionItem det = detectionItemService.searchById(detectionItemId);
                        if (det != null)
                        {
                        if (!det.Stability.Equals("-1") && !det.Accuracy.Equals("-1") && !det.AgeRate.Equals("-1") && !det.BootFeature.Equals("-1"))
                        {
                            deviceService.updateStatus(devIdAgeRate, "3", "");
                            // Same completion rule, closing the ageing port.
                            portAgeRate.Close();
                        }
                        }
                        HomeCtrlForm.homeCtrlForm.LoadChannelStatus();
                        resultAgeRate.Clear();
                    }
                }
            }
            catch (Exception er)
            {
                LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "日老化率检测错误：" + er.Message);
            }
        }




        /// <summary>
        /// 获取频标比对仪数据
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        public string getFrequencyData(SerialPort port)
        {            
            // Returns "" on every failure: no valid message within the poll limit, or an
            // exception.
            string result = "";
           
            try{
                // Loops until isUsing is false, then claims it before reading.
                while (true)
                {
                    if (!isUsing)
                    {
                        isUsing = true;
                        // Only logs the port state. A closed port still goes on to the read, where
                        // BytesToRead throws and the catch returns "".
                        if (port.IsOpen)
                            LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "portname:" + port.PortName);
                        else
                            LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, port.PortName + " port closed");

                        // deviceType is read from the app config on every call and picks one of
                        // two message formats; any value other than "1" takes the second.
                        if (ConfigHelper.GetAppConfig("deviceType").Equals("1"))
                        {
                            int count = 0;
                            // Polls every 100 ms, up to 5000 times, about 500 s, before giving up.
                            while (count < 5000)
                            {
                                System.Threading.Thread.Sleep(100);
                                int len = port.BytesToRead; //接收到的数据字节数

                                if (len > 0)    //缓冲区有数据
                                {
                                    // Each read takes every byte buffered at that moment, and the
                                    // format check must pass on those bytes alone. If it fails,
                                    // they are dropped and polling goes on.
                                    byte[] buffer = new byte[len]; //缓冲区调到和数据字节数同样长度
                                    port.Read(buffer, 0, len); //读取数据
                                    string data = System.Text.Encoding.ASCII.GetString(buffer);
                                    string[] datas = data.Split(' ');
                                    // The text must start with "$", hold exactly one space and
                                    // contain no other "$". Example: "$10000000 000012300" splits
                                    // into "$10000000" and "000012300".
                                    if (data.StartsWith("$") && datas.Length == 2 && data.LastIndexOf('$') == 0)
                                    {

                                        // A minus in the second field subtracts a fraction built
                                        // from its digits. Example: "-0.50" loses "." and "-" to
                                        // become "050", trailing zeros leave "05", and 10000000 −
                                        // 0.05 gives 9999999.95.
                                        if (datas[1].Contains("-"))
                                        {
                                            result = "" + ((Convert.ToDouble(datas[0].Replace("$", ""))) - (Convert.ToDouble("0." + data.Split(' ')[1].Replace(".", "").Replace("-", "").TrimEnd('0'))));
                                        }
                                        else
                                            result = datas[0].Replace("$", "") + "." + data.Split(' ')[1].Replace(".", "").TrimEnd('0');

                                        // Without a minus the digits become decimals: "000012300"
                                        // trims to "0000123", giving "10000000.0000123". The value
                                        // is then turned into an offset relative to 10000000, here
                                        // about 1.23E-12, while 9999999.95 gives −5E-9.
                                        result = "" + ((Convert.ToDouble(result) - 10000000) / 10000000);
                                        break;
                                    }
                                }
                                count++;
                            }

                        }

                        else
                        {
                            
                            int count = 0;
                            while (count < 5000)
                            {
                                System.Threading.Thread.Sleep(100);
                                int len = port.BytesToRead; //接收到的数据字节数

                                if (len > 0)    //缓冲区有数据
                                {
                                    LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, port.PortName + "2 readLen=" + len);
                                    byte[] buffer = new byte[len]; //缓冲区调到和数据字节数同样长度
                                    port.Read(buffer, 0, len); //读取数据
                                    string data = System.Text.Encoding.ASCII.GetString(buffer);
                                    string[] datas = data.Split(' ');
                                    // Needs at least three space-separated fields, and the first
                                    // field containing "E" is returned as it stands, with no
                                    // offset step. Example: "x 1.5E-11 y" returns "1.5E-11".
                                    if (datas.Length >= 3)   
                                    {
                                        LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, port.PortName + "2 data =" + data);
                                        foreach (string str in datas)
                                        {
                                            if (str.Contains("E"))
                                            {
                                                result = str;
                                                break;
                                            }
                                        }
                                        // Without an "E" field the data is dropped and polling
                                        // goes on.
                                        if (!result.Equals(""))
                                        {
                                            break;
                                        }
                                    }
                                }
                                count++;
                            }
                        }
                        // A failure is only logged, and the caller receives "".
                        if (result.Equals(""))
                        {
                            // The channel name comes from the config key whose value is the port
                            // name followed by " 115200", with "channel" shown as its Chinese
                            // word.
                            string chn = ConfigHelper.getKeyByValue(port.PortName + " 115200").Replace("channel", "通道");
                            LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, chn + "获取数据失败！" +DateTime.Now.ToLongTimeString() );

                        }

                        break;
                    }
                }
            }
            catch (Exception er)
            {
                LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "错误：" + er.Message);
                // Any exception ends the call with "", including a read on a closed port.
                return "";
            }
            finally
            {
                // Runs on every exit, so the next caller can claim the reader.
                isUsing = false;
            }
            return result;

        }

        /// <summary>
        /// 更新界面
        /// </summary>
        /// <param name="result"></param>
        private void updateView(List<string> result)
        {
            // Turning re-measurement off here lets later ticks save their readings again.
            isUpdate = false;
            // The caller clears its list right after this call, so the thread works on a copy.
            result = new List<string>(result);

            // The grid and label are updated from this new thread, through the UI thread while the
            // detail view is open: Mono's controls fail when another thread writes to them.
            new Thread(() =>
            {
                MethodInvoker update = () =>
                {
                    // Rows are matched to readings by position: row i gets reading i in its third
                    // cell. The value in its fourth cell is converted to a long and passed with
                    // the reading to updateFrequency. Rows past the end of the list are left as
                    // they are.
                    int i = 0;
                    LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "DetailDlg.dataGridView.Rows：" + DetailDlg.dataGridView.Rows);
                    foreach (DataGridViewRow dr in DetailDlg.dataGridView.Rows)
                    {
                        if (i < result.Count)
                        {
                            dr.Cells[2].Value = result[i];
                            detectionService.updateFrequency(Convert.ToInt64(dr.Cells[3].Value), result[i]);
                        }
                        i++;
                    }
                    // Hides the re-measuring notice once the grid is filled.
                    DetailDlg.label_redetecting.Visible = false;
                };
                // With no window handle, the grid is written directly from this worker thread.
                if (DetailDlg.dataGridView.IsHandleCreated) DetailDlg.dataGridView.Invoke(update); else update();
            }).Start();
            
        }

        /// <summary>
        /// Writes a re-measured result into a detail view's label, on its UI thread while the view
        /// is shown.
        /// </summary>
        private static void showResult(Label label, string text)
        {
            if (label.IsHandleCreated) label.Invoke((MethodInvoker)(() => label.Text = text)); else label.Text = text;
        }

        private delegate void TimerDelegate(string text);
    }
}
