/*
 * Schedules and runs the measurements of a frequency standard over serial ports: stability at up
 * to four gate intervals, accuracy, boot feature and daily age rate. Each detec* method stores a
 * port and device id in fields and starts a System.Threading.Timer. That timer's callback takes
 * readings through getFrequencyData and saves them through the detection service. Once it has
 * enough samples, it writes the computed value into the detection item row named by
 * detectionItemId. All callbacks lock one shared object, so only one runs at a time, and after a
 * result each checks the row to mark the device finished once stability, accuracy, age rate and
 * boot feature no longer read "-1". A shared isUpdate flag puts stability and accuracy into
 * re-measure mode, where readings are not stored as new records and results go to the detail grid
 * and result labels.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Raldeza.Renvovio.RbFreqStandMeasure.Tools;
using System.Threading;
using System.IO.Ports;
using Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Model;
using Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Service.Impl;
using Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Service;
using Raldeza.Renvovio.RbFreqStandMeasure.info;
using System.Windows.Forms;
using System.Reflection;
using System.Linq;
using MySql.Data.MySqlClient;
using Raldeza.Renvovio.RbFreqStandMeasure.ui;

namespace Raldeza.Renvovio.RbFreqStandMeasure.tools
{
    /// <summary>
    /// One instance holds the state of one set of measurements: timers, ports, device ids and
    /// sample lists are fields, so starting an item again replaces that item's timer reference,
    /// port and device id.
    /// </summary>
    public class DetectionHelper
    {
        /// <summary>
        /// Taken by every timer callback; a callback blocked on a port read, a busy-wait or a UI
        /// Invoke holds up every other item's callback on this instance until it returns.
        /// </summary>
        private readonly Object obj = new Object();
        /// <summary>
        /// Set while getFrequencyData is reading from a port; another caller spins on it until the
        /// reading finishes. It is a plain bool, not a lock.
        /// </summary>
        private bool isUsing = false;
        /// <summary>
        /// Re-measure mode for the whole instance, set by detecStability or detecAccuracy when
        /// asked and cleared by updateView. While true, stability and accuracy readings are not
        /// added as new detection records, and those items send their results to the grid and
        /// labels instead.
        /// </summary>
        private bool isUpdate = false;
        /// <summary>
        /// Points to the most recently constructed instance; each constructor call overwrites it.
        /// </summary>
        public static DetectionHelper detectionHelper = null;//检测类对象

        public List<Detection> detections;

        /// <summary>
        /// Row of the detection item that receives results; -1 means not set yet. It is assigned
        /// from outside this class, and exeAccuracy waits for it to change before writing.
        /// </summary>
        public long detectionItemId = -1;

        /// <summary>
        /// Data access used by the callbacks: detectionService stores and updates single readings,
        /// detectionItemService holds per-item results for the row in detectionItemId, and
        /// deviceService sets the device status.
        /// </summary>
        DetectionService detectionService = new DetectionServiceImpl();
        DetectionItemService detectionItemService = new DetectionItemServiceImpl();
        DeviceService deviceService = new DeviceServiceImpl();

        //准确度 端口、定时器、结果
        private System.Threading.Timer timerAccuracy;
        /// <summary>
        /// Port and device of the accuracy run; devIdAccuracy stays -1 until detecAccuracy sets it.
        /// </summary>
        private SerialPort portAccuracy;
        private long devIdAccuracy = -1;

        //稳定度 端口、定时器、结果
        private System.Threading.Timer timerStability1;
        /// <summary>
        /// Good readings of the 1 s stability run; only non-empty readings are added, so the run
        /// ends after 101 successful reads, however many timer ticks that takes.
        /// </summary>
        private List<string> resultStability1 = new List<string>();

        private System.Threading.Timer timerStability10;
        private List<string> resultStability10 = new List<string>();

        private System.Threading.Timer timerStability20;
        private List<string> resultStability20 = new List<string>();

        private System.Threading.Timer timerStability100;
        private List<string> resultStability100 = new List<string>();

        /// <summary>
        /// One port and one device id serve all four stability intervals, so their readings take
        /// turns on the lock and on the isUsing flag.
        /// </summary>
        private SerialPort portStability;
        private long devIdStability = -1;

        //开机特性 端口、定时器、结果
        private System.Threading.Timer timerBootFeature;
        private SerialPort portBootFeature;
        private long devIdBootFeature = -1;
        /// <summary>
        /// Hourly averages of the boot feature run; the eighth one triggers the result.
        /// </summary>
        private List<string> resultBootFeature = new List<string>();

        //日老化率 端口、定时器、结果
        private System.Threading.Timer timerAgeRate;
        private SerialPort portAgeRate;
        private long devIdAgeRate = -1;
        /// <summary>
        /// Twelve-hourly averages of the age rate run; the fifteenth one triggers the result.
        /// </summary>
        private List<string> resultAgeRate = new List<string>();

        public DetectionHelper()
        {
            detectionHelper = this; 
        }
        //检测稳定度
        public void detecStability(long deviceId, string startTime, string interval, SerialPort port, bool isNow, bool isUpdates)
        {
            // Fresh lists are created for all four intervals, even those not listed in interval,
            // so samples of an earlier run are dropped.
            resultStability1 = new List<string>();
            resultStability10 = new List<string>();
            resultStability20 = new List<string>();
            resultStability100 = new List<string>();

            // isUpdates only ever sets the flag; passing false leaves a re-measure mode that is
            // already on still active.
            if (isUpdates)
            {
                isUpdate = true;
            }

            portStability = port;
            devIdStability = deviceId;
            // A startTime at or before now leaves dueTime at 0, so sampling starts about 100 ms
            // after this call.
            int dueTime = 0;

            // Convert.ToDateTime throws on an unparsable startTime, after the port and device id
            // are stored and before any timer starts.
            if (Convert.ToDateTime(startTime) > DateTime.Now)
            {
                TimeSpan delay = new TimeSpan(Convert.ToDateTime(startTime).Ticks - DateTime.Now.Ticks);
                // Clamped below int.MaxValue so that adding 100 cannot overflow. Example: a
                // startTime 30 s ahead gives dueTime near 30000 and a first tick near 30100 ms.
                dueTime = (int)Math.Min(delay.TotalMilliseconds, int.MaxValue - 200);
            }

            // interval is a comma list such as "1,10,100"; each listed value starts its own timer
            // with that many seconds as its period, and other values start nothing. Entries are
            // not trimmed, so "1, 10" starts only the 1 s timer.
            string[] intervals = interval.Split(',');
            LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "interval===========" + interval);
            foreach (string s in intervals)
            {
                if (s.Equals("1"))
                    timerStability1 = new System.Threading.Timer(exeStability1, null, dueTime + 100, 1000);

                if (s.Equals("10"))
                    timerStability10 = new System.Threading.Timer(exeStability10, null, dueTime + 100, 10000);

                if (s.Equals("20"))
                    timerStability20 = new System.Threading.Timer(exeStability20, null, dueTime + 100, 20000);

                if (s.Equals("100"))
                    timerStability100 = new System.Threading.Timer(exeStability100, null, dueTime + 100, 100000);
            }
        }

        /// <summary>
        /// Takes one 1 s stability reading per tick; with every read succeeding, 101 readings take
        /// about 100 s, after which FreMath.Stable turns them into the stability value.
        /// </summary>
        private void exeStability1(object State)
        {
            LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "开始检测稳定度1s");
            try
            {
                lock (obj)
                {
                    // Besides the shared lock, this callback also locks its own list.
                    lock (resultStability1)
                    {
                        string result = "";
                        string fre = getFrequencyData(portStability);
                        // An empty string means the read failed; it is not counted, so that tick
                        // adds nothing and the run needs one more tick.
                        if (!fre.Equals(""))
                        {
                            resultStability1.Add(fre);

                            // Outside re-measure mode each reading is kept as a record of item
                            // "1-1"; the other intervals use "1-10", "1-20" and "1-100".
                            if (!isUpdate)
                                detectionService.add(devIdStability, fre, "1-1");
                        }

                        LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "稳定度1s fre=" + fre);
                        if (!isUpdate)
                        {
                            // Disposal and Clear happen in the same step, so a tick already queued
                            // on the lock after disposal finds a count below 101 and only adds a
                            // reading.
                            if (resultStability1.Count == 101)
                            {
                                timerStability1.Dispose();
                                LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "开始计算稳定度结果");
                                // FreMath.Stable receives all 101 readings as strings.
                                result = FreMath.Stable(resultStability1) + "";
                                resultStability1.Clear();
                                // The 1 s value goes into the sixth position; the 10, 20 and 100 s
                                // callbacks use the seventh, eighth and ninth, and every other
                                // position is passed empty.
                                detectionItemService.updateDetecStatus(detectionItemId, "", "", "", "", "", result, "", "", "");

                                LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "detectionId      ：" + detectionItemId);
                                DetectionItem di = detectionItemService.searchById(detectionItemId);
                                if(di != null)
                                {
                                    // When none of the four interval columns reads "-1", "0" is
                                    // written through the first position before the completion
                                    // check below.
                                    if (!di.Stability1.Equals("-1")
                                    && !di.Stability10.Equals("-1")
                                    && !di.Stability20.Equals("-1")
                                    && !di.Stability100.Equals("-1"))
                                    {
                                        detectionItemService.updateDetecStatus(detectionItemId, "0", "", "", "", "", "", "", "", "");
                                    }

                                    // Read again so the check sees the value just written.
                                    di = detectionItemService.searchById(detectionItemId);
                                    // Status "3" marks the device finished, and its port is
                                    // closed, once stability, accuracy, age rate and boot feature
                                    // all hold results; whichever item finishes last does this.
                                    if (!di.Stability.Equals("-1")
                                     && !di.Accuracy.Equals("-1")
                                     && !di.AgeRate.Equals("-1")
                                     && !di.BootFeature.Equals("-1"))
                                    {
                                        deviceService.updateStatus(devIdStability, "3", "");
                                        portStability.Close();
                                    }

                                    // Runs on the timer thread while the shared lock is still
                                    // held.
                                    HomeCtrlForm.homeCtrlForm.LoadChannelStatus();
                                }
                            }
                        }
                        else
                        {
                            // In re-measure mode nothing is stored per reading; after 101 readings
                            // the value is written, then the grid and the stability label are
                            // refreshed.
                            if (resultStability1.Count == 101)
                            {
                                timerStability1.Dispose();
                                string res = FreMath.Stable(resultStability1) + "";
                                
                                detectionItemService.updateDetecStatus(detectionItemId, "", "", "", "", "", res, "", "", "");
                                // updateView copies the list, so clearing it below does not change
                                // the rows it writes.
                                updateView(resultStability1);
                                
                                showResult(stability.label_result, res);

                               
                                resultStability1.Clear();
                            }
                        }

                    }

                }

            }
            catch (Exception e)
            {
                // Any exception, including a failed database call, is logged and ends this tick;
                // the timer keeps firing unless it was already disposed.
                LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "稳定度检测错误：" + e.Message);
            }
        }

        /// <summary>
        /// Same flow as exeStability1 on a 10 s period, without the extra lock on its list; 101
        /// readings take about 1000 s when every read succeeds.
        /// </summary>
        private void exeStability10(object State)
        {

            try
            {
                lock (obj)
                {
               
                    string result = "";
                    string fre = getFrequencyData(portStability);
                    if (!fre.Equals(""))
                    {
                        resultStability10.Add(fre);
                        if (!isUpdate)
                            detectionService.add(devIdStability, fre, "1-10");
                    }
                    LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "稳定度10s  fre=" + fre);
                    if (!isUpdate)
                    {
                        if (resultStability10.Count == 101)
                        {
                            timerStability10.Dispose();
                            result = FreMath.Stable(resultStability10) + "";
                            LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "10s稳定度检测结果：" + result);
                            detectionItemService.updateDetecStatus(detectionItemId, "", "", "", "", "", "", result, "", "");


                            DetectionItem di = detectionItemService.searchById(detectionItemId);
                            if (di != null)
                            {
                                if (!di.Stability1.Equals("-1")
                                && !di.Stability10.Equals("-1")
                                && !di.Stability20.Equals("-1")
                                && !di.Stability100.Equals("-1"))
                                {
                                    detectionItemService.updateDetecStatus(detectionItemId, "0", "", "", "", "", "", "", "", "");
                                }

                                di = detectionItemService.searchById(detectionItemId);
                                if (!di.Stability.Equals("-1")
                                 && !di.Accuracy.Equals("-1")
                                 && !di.AgeRate.Equals("-1")
                                 && !di.BootFeature.Equals("-1"))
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
                            string res = FreMath.Stable(resultStability10) + "";

                            detectionItemService.updateDetecStatus(detectionItemId, "", "", "", "", "", "", res, "", "");
                            updateView(resultStability10);
                            showResult(stability.label_result, res);
                        }

                    }

                }
            }
            catch (Exception e)
            {
                LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "稳定度检测错误：" + e.Message);
            }
        }
        /// <summary>
        /// Same flow as exeStability1 on a 20 s period; the list is cleared after the result in
        /// both modes.
        /// </summary>
        private void exeStability20(object State)
        {

            try
            {
                lock (obj)
                {
                
                    string result = "";
                    string fre = getFrequencyData(portStability);
                    if (!fre.Equals(""))
                    {
                        resultStability20.Add(fre);
                        if (!isUpdate)
                            detectionService.add(devIdStability, fre, "1-20");
                    }

                    if (!isUpdate)
                    {
                        if (resultStability20.Count == 101)
                        {
                            timerStability20.Dispose();
                            result = FreMath.Stable(resultStability20) + "";
                            LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "20s稳定度检测结果：" + result);
                            detectionItemService.updateDetecStatus(detectionItemId, "", "", "", "", "", "", "", result, "");


                            DetectionItem di = detectionItemService.searchById(detectionItemId);
                            if (di != null)
                            {
                                if (!di.Stability1.Equals("-1")
                                && !di.Stability10.Equals("-1")
                                && !di.Stability20.Equals("-1")
                                && !di.Stability100.Equals("-1"))
                                {
                                    detectionItemService.updateDetecStatus(detectionItemId, "0", "", "", "", "", "", "", "", "");
                                }

                                di = detectionItemService.searchById(detectionItemId);
                                if (!di.Stability.Equals("-1")
                                 && !di.Accuracy.Equals("-1")
                                 && !di.AgeRate.Equals("-1")
                                 && !di.BootFeature.Equals("-1"))
                                {
                                    deviceService.updateStatus(devIdStability, "3", "");
                                    portStability.Close();
                                }
                                HomeCtrlForm.homeCtrlForm.LoadChannelStatus();

                            }
                            resultStability20.Clear();
                        }
                    }
                    else
                    {
                        if (resultStability20.Count == 101)
                        {
                            timerStability20.Dispose();
                            string res = FreMath.Stable(resultStability20) + "";

                            detectionItemService.updateDetecStatus(detectionItemId, "", "", "", "", "", "", "", res, "");
                            updateView(resultStability20);
                            showResult(stability.label_result, res);


                            resultStability20.Clear();
                        }

                    }

                }
            }
            catch (Exception e)
            {
                LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "稳定度检测错误：" + e.Message);
            }
        }
        /// <summary>
        /// Same flow on a 100 s period; 101 readings span about 10000 s, roughly 2.8 hours, when
        /// every read succeeds.
        /// </summary>
        private void exeStability100(object State)
        {

            try
            {
                lock (obj)
                {
                    LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "开始检测稳定度");
                    string result = "";
                    string fre = getFrequencyData(portStability);
                    if (!fre.Equals(""))
                    {
                        resultStability100.Add(fre);
                        if (!isUpdate)
                            detectionService.add(devIdStability, fre, "1-100");
                    }
                    if (!isUpdate)
                    {
                        if (resultStability100.Count == 101)
                        {
                            timerStability100.Dispose();
                            result = FreMath.Stable(resultStability100) + "";
                            LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "100s稳定度检测结果：" + result);
                            detectionItemService.updateDetecStatus(detectionItemId, "", "", "", "", "", "", "", "", result);

                            DetectionItem di = detectionItemService.searchById(detectionItemId);
                            if (di != null)
                            {
                                if (!di.Stability1.Equals("-1")
                                && !di.Stability10.Equals("-1")
                                && !di.Stability20.Equals("-1")
                                && !di.Stability100.Equals("-1"))
                                {
                                    detectionItemService.updateDetecStatus(detectionItemId, "0", "", "", "", "", "", "", "", "");
                                }

                                di = detectionItemService.searchById(detectionItemId);
                                if (!di.Stability.Equals("-1")
                                 && !di.Accuracy.Equals("-1")
                                 && !di.AgeRate.Equals("-1")
                                 && !di.BootFeature.Equals("-1"))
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
                            string res = FreMath.Stable(resultStability100) + "";

                            detectionItemService.updateDetecStatus(detectionItemId, "", "", "", "", "", "", "", "", res);
                            updateView(resultStability100);
                            showResult(stability.label_result, res);


                            resultStability100.Clear();
                        }
                    }

                }
            }
            catch (Exception e)
            {
                LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "稳定度检测错误：" + e.Message);
            }

        }

        //检测准确度
        public void detecAccuracy(long deviceId,SerialPort port, string endTime, bool isStartNow, bool isUpdates)
        {
            // Accuracy is measured once: the timer has a 5 min period, but the callback disposes
            // it on its first run. If the callback throws before reaching Dispose, the timer fires
            // again 5 min later.
            portAccuracy = port;
            devIdAccuracy = deviceId;

            if (isUpdates)
            {
                // The flag is shared, so turning it on here also puts any running stability timers
                // into re-measure mode.
                isUpdate = true;
                LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "重新检测准确度");
            }

            int dueTime = 0;

            // An endTime equal to or before now starts the measurement about 200 ms after the
            // call.
            if (Convert.ToDateTime(endTime) >= DateTime.Now) 
            {
                TimeSpan delay = new TimeSpan(Convert.ToDateTime(endTime).Ticks - DateTime.Now.Ticks);
                dueTime = (int)Math.Min(delay.TotalMilliseconds, int.MaxValue - 200);
            }
            timerAccuracy = new System.Threading.Timer(exeAccuracy, null, dueTime + 200, 300000);//5*60*1000=300000
        }

        /// <summary>
        /// Averages up to three readings into one accuracy value, writes it to the item row, and
        /// then either checks for completion or, in re-measure mode, refreshes the accuracy label
        /// and grid.
        /// </summary>
        private void exeAccuracy(object State)
        {
            try
            {

                lock (obj)
                {

                    if (isUpdate)
                        LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "重新检测准确度!!!!!!!开始");

                    string resAccuracy = "";
                    double acc = 0;
                    List<string> resultAccuracy = new List<string>();
                    // Up to 50 read attempts, stopping after 3 good readings with a 500 ms pause
                    // after each of the first two; failed attempts do not pause. With no good
                    // reading the sum is divided by zero, giving NaN, which is written as the text
                    // "NaN".
                    for (int i = 0; i < 50; i++)
                    {

                        string fre = getFrequencyData(portAccuracy);
                        if (!fre.Equals(""))
                        {
                            resultAccuracy.Add(fre);

                            if (!isUpdate)
                            {
                                detectionService.add(devIdAccuracy, fre, "2");
                            }

                            acc += Convert.ToDouble(fre);
                            if (resultAccuracy.Count == 3)
                            {
                                break;
                            }
                            Thread.Sleep(500);
                        }
                    }//end for

                    // The sum is divided by the number of good readings, which may be fewer than
                    // three. Example: readings 1e-12, 2e-12 and 3e-12 give 2e-12.
                    resAccuracy = acc / resultAccuracy.Count + "";
                    // Disposed on the first run even when no reading arrived, so a failed accuracy
                    // measurement is not retried by the timer.
                    timerAccuracy.Dispose();
                    // Spins without sleeping, while holding the shared lock, until detectionItemId
                    // is set from outside; no other callback of this instance can run meanwhile.
                    while (true)
                    {
                        if (detectionItemId != -1)
                        {
                            detectionItemService.updateDetecStatus(detectionItemId, "", resAccuracy, "", "", "", "", "", "", "");
                            break;
                        }
                    }
                    if (!isUpdate)
                    {
                        // As with the other items, the device is marked done, and the shared port
                        // closed, only once stability, accuracy, age rate and boot feature all hold
                        // results.
                        DetectionItem di = detectionItemService.searchById(detectionItemId);
                        if (di != null
                         && !di.Stability.Equals("-1")
                         && !di.Accuracy.Equals("-1")
                         && !di.AgeRate.Equals("-1")
                         && !di.BootFeature.Equals("-1"))
                        {
                            deviceService.updateStatus(devIdAccuracy, "3", "");
                            portAccuracy.Close();
                        }
                        HomeCtrlForm.homeCtrlForm.LoadChannelStatus();
                    }
                    else
                    {
                        LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "更新label_result:" +  resAccuracy);
                        showResult(accuracy.label_result, resAccuracy); 
                        updateView(resultAccuracy);
                        // A re-measurement reads through a port of its own, closed once its result
                        // is stored.
                        portAccuracy.Close();
                    }
                }

            }
            catch (Exception e)
            {
                LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "计算准确度出错：" + e.Message);
            }
        }

        //检测开机特性
        public void detecBootFeature(long deviceId, string startTime, SerialPort port, bool isStartNow)
        {
            // The period is one hour, so the eighth sample lands seven hours after the first.
            resultBootFeature = new List<string>();
            portBootFeature = port;
            devIdBootFeature = deviceId;
            int dueTime = 0;

            // With isStartNow true, startTime is never parsed; otherwise a startTime at or after
            // now delays the first sample.
            if (!isStartNow && Convert.ToDateTime(startTime) >= DateTime.Now)
            {
                TimeSpan delay = new TimeSpan(Convert.ToDateTime(startTime).Ticks - DateTime.Now.Ticks);
                dueTime = (int)Math.Min(delay.TotalMilliseconds, int.MaxValue - 200);
            }

            //1hour =60*60*1000=3600000
            timerBootFeature = new System.Threading.Timer(exeBootFeature, null, dueTime + 100, 3600000);
        }

        /// <summary>
        /// Takes one averaged sample per hour and stores each as item "3", whatever the re-measure
        /// flag says; after 8 samples the result is the spread between the largest and smallest.
        /// </summary>
        private void exeBootFeature(object State)
        {

            try
            {
                lock (obj)
                {
                    LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "开始检测开机特性");
                    string result = "";

                    double sum = 0;
                    int count = 0;
                    // Each sample averages up to 3 good readings out of at most 50 attempts, dividing
                    // the sum by their number. The average is stored under item "3".
                    for (int i = 0; i < 50; i++)
                    {
                        // No pause between attempts here, unlike exeAccuracy.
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
                    // With no good reading count is 0 and the average is NaN, which is still
                    // stored and kept as a sample.
                    detectionService.add(devIdBootFeature, sum / count + "", "3");
                    resultBootFeature.Add(sum / count + "");

                    if (resultBootFeature.Count == 8)
                    {
                        timerBootFeature.Dispose();
                        // "0.0" in max and min doubles as "unset", so the first value always replaces it.
                        string max = "0.0";
                        string min = "0.0";

                        foreach (string s in resultBootFeature)
                        {
                            if (Convert.ToDouble(s) > Convert.ToDouble(max) || max.Equals("0.0"))
                                max = s;
                            if (Convert.ToDouble(s) < Convert.ToDouble(min) || min.Equals("0.0"))
                                min = s;
                        }

                        // Example: eight samples whose largest is 5e-11 and smallest is -1e-11
                        // give a result of 6e-11.
                        result = Convert.ToDouble(max) - Convert.ToDouble(min) + "";
                        // The boot feature value goes into the third position.
                        detectionItemService.updateDetecStatus(detectionItemId, "", "", result, "", "", "", "", "", "");


                        DetectionItem di = detectionItemService.searchById(detectionItemId);
                        if (di != null)
                        {
                            if (!di.Stability.Equals("-1")
                             && !di.Accuracy.Equals("-1")
                             && !di.AgeRate.Equals("-1")
                             && !di.BootFeature.Equals("-1"))
                            {
                                deviceService.updateStatus(devIdBootFeature, "3", "");
                                portBootFeature.Close();
                            }
                        }
                   
                        // The home form's channel status is refreshed whether or not the device
                        // was marked finished.
                        HomeCtrlForm.homeCtrlForm.LoadChannelStatus();
                        resultBootFeature.Clear();

                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "开机特性检测错误：" + e.Message);
            }
        }

        //检测日老化率
        public void detecAgeRate(long deviceId, string startTime, SerialPort port, bool isStartNow)
        {
            // The period is 12 hours, so 15 samples span 168 hours, seven days, from the first
            // one.
            resultAgeRate = new List<string>();
            portAgeRate = port;
            devIdAgeRate = deviceId;
            int dueTime = 0;
            // With isStartNow true, startTime is never parsed; otherwise only a startTime strictly
            // after now delays the first sample.
            if (!isStartNow && Convert.ToDateTime(startTime) > DateTime.Now)
            {
                TimeSpan delay = new TimeSpan(Convert.ToDateTime(startTime).Ticks - DateTime.Now.Ticks);
                dueTime = (int)Math.Min(delay.TotalMilliseconds, int.MaxValue - 200);
            }
            //12 hours=12*60*60*1000 = 43200000
            timerAgeRate = new System.Threading.Timer(exeAgeRate, null, dueTime + 100, 43200000);
        }

        /// <summary>
        /// Each twelve-hourly sample is stored as item "4", whatever the re-measure flag says.
        /// </summary>
        private void exeAgeRate(object State)
        {
            try
            {
                lock (obj)
                {
                    LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "开始检测日老化率");
                    string result = "";
                    double sum = 0;
                    int count = 0;
                    // Each sample averages up to 3 good readings out of at most 50 attempts, divided
                    // by their number. The average is stored under item "4".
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
                    detectionService.add(devIdAgeRate, sum / count + "", "4");
                    resultAgeRate.Add(sum / count + "");
                    // The fifteenth sample disposes the timer and computes the result; earlier
                    // samples only accumulate.
                    if (resultAgeRate.Count == 15)
                    {
                        timerAgeRate.Dispose();

                        double correlation = 0.0;
                        // FreMath.DriftRate takes the 15 averages, returns the drift rate and
                        // passes the correlation back through the out parameter.
                        double driftRate = FreMath.DriftRate(resultAgeRate, out correlation);
                        // The result is stored as "<drift rate>,<correlation>", with the correlation written
                        // without an exponent and cut to its first 5 characters.
                        string correlationText = correlation.ToString("F10");
                        // Example: a correlation of 0.987654 becomes "0.9876540000" and is cut to
                        // "0.987"; -0.5 becomes "-0.5000000000" and is cut to "-0.50".
                        result = driftRate + "," + (correlationText.Length > 5 ? correlationText.Substring(0, 5) : correlationText);
                        LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "日老化率检测结果：" + result);
                        // The age rate value goes into the fourth position.
                        detectionItemService.updateDetecStatus(detectionItemId, "", "", "", result, "", "", "", "", "");

                        DetectionItem di = detectionItemService.searchById(detectionItemId);
                        if (di != null)
                        {
                            if (!di.Stability.Equals("-1")
                             && !di.Accuracy.Equals("-1")
                             && !di.AgeRate.Equals("-1")
                             && !di.BootFeature.Equals("-1"))
                            {
                                deviceService.updateStatus(devIdAgeRate, "3", "");
                                portAgeRate.Close();
                            }
                        }
                        HomeCtrlForm.homeCtrlForm.LoadChannelStatus();
                        resultAgeRate.Clear();

                    }

                }
            }
            catch (Exception e)
            {
                LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "日老化率检测错误：" + e.Message);
            }
        }

        /// <summary>
        /// Returns one reading as text, or an empty string when no valid reply arrives or an
        /// exception occurs. The isUsing flag makes readings by all items of this instance take
        /// turns.
        /// </summary>
        public string getFrequencyData(SerialPort port)
        {
            String fre = "";
            try
            {
                // Spins without sleeping until isUsing is clear, then claims it; the finally block
                // releases it on every exit.
                while (true)
                {

                    if (!isUsing)
                    {
                        isUsing = true;
                        // The open state is only logged; a closed port is still read, which throws
                        // inside the try and yields an empty result.
                        if (port.IsOpen)
                            LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "portname:" + port.PortName);
                        else
                            LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, port.PortName + " port closed");

                        // The config key deviceType chooses the reply format: "1" for a
                        // "$"-prefixed two-field reply, anything else for a space-separated reply
                        // with a field containing "E". The setting is read again on every call.
                        if (ConfigHelper.GetAppConfig("deviceType").Equals("1"))
                        {
                            int timeOut = 0;
                            LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "开始获取测量值1");
                            // timeOut counts polls of BytesToRead, not milliseconds; nothing waits
                            // between polls, so how long 5000 polls take depends on how fast each
                            // poll and its log write run.
                            while (timeOut < 5000)
                            {
                                int readLen = port.BytesToRead;
                                LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "readLen =" + readLen);
                                if (readLen > 0)
                                {
                                    byte[] data = new byte[readLen];
                                    // Whatever bytes are waiting are read as one chunk; a reply
                                    // split over two chunks fails the check below, and its bytes
                                    // are discarded.
                                    port.Read(data, 0, readLen);
                                    string strRecieved = Encoding.ASCII.GetString(data);
                                    string[] strs = strRecieved.Split(' ');

                                    // Accepted only if it starts with "$", has exactly one space
                                    // and contains no other "$".
                                    if (strRecieved.StartsWith("$") && strs.Length == 2 && strRecieved.LastIndexOf('$') == 0)
                                    {
                                        if (strs[1].Contains("-"))
                                        {
                                            // A '-' in field two is subtracted as a fraction: its
                                            // digits, with dots and the sign removed and trailing
                                            // zeros trimmed. Example: "$10000000 -0.000123" gives
                                            // 10000000 - 0.0000123.
                                            fre = (Convert.ToDouble(strs[0].Replace("$", "")) - Convert.ToDouble("0." + strRecieved.Split(' ')[1].Replace(".", "").Replace("-", "").TrimEnd('0')))
                                            +"";                                      

                                        }
                                        else
                                            // Otherwise the digits of field two become the
                                            // fractional part. Example: "$10000000 0.000123" gives
                                            // "10000000.0000123".
                                            fre = strs[0].Replace("$", "") + "." + strRecieved.Split(' ')[1].Replace(".", "").TrimEnd('0');
                                        LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "before received = " + fre);
                                        // Converts to the fractional offset from 10,000,000.
                                        // Example: 10000000.0000123 gives 0.0000123 / 10000000 =
                                        // 1.23e-12.
                                        fre = ((Convert.ToDouble(fre) - 10000000) / 10000000) + "";
                                        LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "received = " + fre);
                                        break;
                                    }
                                }
                                timeOut++;
                            }
                        }
                        else
                        {
                            LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "开始获取测量值2");
                            int timeOut = 0;
                            while (timeOut < 5000)
                            {
                                int readLen = port.BytesToRead;
                                LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "readLen=" + readLen);
                                if (readLen > 0)
                                {
                                    byte[] data = new byte[readLen];
                                    port.Read(data, 0, readLen);
                                    string strRecieved = Encoding.ASCII.GetString(data);

                                    string[] arrRecieved = strRecieved.Split(' ');
                                    // A chunk with at least three space-separated fields is
                                    // scanned, and its first field containing "E" is returned as
                                    // it stands, with no conversion; chunks with fewer fields are
                                    // discarded.
                                    if (arrRecieved.Length >= 3)
                                    {
                                        foreach (string s in arrRecieved)
                                        {
                                            if (s.Contains("E"))
                                            {
                                                fre = s;
                                                LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "获取测量值2：" + fre + ":" + strRecieved);
                                                break;
                                            }
                                        }
                                        if (!fre.Equals(""))
                                        {
                                            break;
                                        }
                                    }
                                }
                                timeOut++;
                            }
                        }

                        // For the failure log, the channel name comes from the config key whose
                        // value is "<port name> 115200", with "channel" renamed.
                        if (fre.Equals(""))
                        {
                            string dName = ConfigHelper.getKeyByValue(port.PortName + " 115200").Replace("channel", "通道");
                            LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, dName + "获取数据失败！" + DateTime.Now.ToLongTimeString());
                        }
                        // The outer loop ends after this single attempt whether or not a reading
                        // arrived.
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "错误：" + e.Message);
                // An exception, such as a read on a closed port, returns an empty string, which
                // callers treat as a failed reading.
                return "";
            }
            finally
            {
                isUsing = false;
            }
            return fre;
        }

        private delegate void TimerDelegate(string text);
        /// <summary>
        /// Ends re-measure mode and writes the new readings into the detail grid, one per row in
        /// order, while updating each row's stored record.
        /// </summary>
        private void updateView(List<string> result) {

            // Clearing isUpdate here means the next stability or accuracy reading is stored as a
            // new record again.
            isUpdate = false;
            // The callers clear their list right after this call, so the thread works on a copy.
            result = new List<string>(result);
            // The grid is updated from a new background thread, so the timer callback does not
            // wait for it; the rows are written on the grid's UI thread while the view is shown.
            new Thread(() => {
                // Everything in this delegate runs on the grid's UI thread when invoked, including
                // the per-row database updates.
                MethodInvoker update = () => {
                    int i = 0;
                    LogHelper.WriteErrorLog(MethodBase.GetCurrentMethod().DeclaringType, "DetailDlg.dataGridView.Rows：" + DetailDlg.dataGridView.Rows);

                    // Row i gets reading i in column 2, and the record whose id is in column 3
                    // gets the same value; rows past the end of the list keep their old value, and
                    // readings beyond the last row are dropped.
                    foreach (DataGridViewRow dr in DetailDlg.dataGridView.Rows)
                    {
                        if (i < result.Count)
                        {
                            dr.Cells[2].Value = result[i];
                            detectionService.updateFrequency(Convert.ToInt64(dr.Cells[3].Value), result[i]);
                        }
                        i++;
                    }

                    DetailDlg.label_redetecting.Visible = false;
                };
                // Invoke marshals onto the grid's UI thread once its handle exists; without a
                // handle the update runs directly on this background thread.
                if (DetailDlg.dataGridView.IsHandleCreated) DetailDlg.dataGridView.Invoke(update); else update();
            }).Start();
        }

        /// <summary>
        /// Writes a re-measured result into a view's label, on its UI thread while the view is
        /// shown.
        /// </summary>
        private static void showResult(Label label, string text)
        {
            // Invoke waits for the UI thread, so the calling timer callback keeps the shared lock
            // until the label has been set.
            if (label.IsHandleCreated) label.Invoke((MethodInvoker)(() => label.Text = text)); else label.Text = text;
        }
    }
}
