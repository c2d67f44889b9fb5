/*
 * Converts between instrument readings and unit-suffixed frequency or period strings. The unit is
 * found by suffix in a unit array, and the parallel factor array scales the number through decimal
 * arithmetic. All parsing and formatting use the invariant culture.
 */
using System;
using System.Globalization;

namespace Raldeza.Renvovio.RbFreqStandMeasure.tools
{
    /// <summary>
    /// 仪器读数与带单位的频率、周期值之间的换算
    /// </summary>
    public class UnitConvertHelper
    {
        /// <summary>
        /// Longer units come first because unitIndex takes the first suffix match: "10MHz" also
        /// ends with "Hz", and "1ms" also ends with "s".
        /// </summary>
        private static readonly string[] hzUnits = { "GHz", "MHz", "kHz", "Hz" };
        private static readonly decimal[] hzFactors = { 1000000000m, 1000000m, 1000m, 1m };
        private static readonly string[] sUnits = { "ns", "us", "ms", "s" };
        private static readonly decimal[] sFactors = { 0.000000001m, 0.000001m, 0.001m, 1m };

        /// <summary>
        /// 仪器的科学计数读数转为普通小数文本，例如 "+1.00000000000E+07" 得到 "10000000"
        /// </summary>
        public static string convertDt(string value)
        {
            double d = double.Parse(value.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);
            // The custom format never uses an exponent and keeps up to 30 decimals, limited by
            // double precision.
            return d.ToString("0.##############################", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 带单位的频率转为 Hz，例如 "10MHz" 得到 1.0E7
        /// </summary>
        public static double convertHZ(string value)
        {
            int i = unitIndex(value, hzUnits);
            // Example: "10MHz" matches index 1, and 10 × 1000000 gives 10000000.
            return (double)(parseNumber(value, hzUnits[i]) * hzFactors[i]);
        }

        /// <summary>
        /// 带单位的周期转为 s，例如 "1ms" 得到 0.001
        /// </summary>
        public static double convertS(string value)
        {
            int i = unitIndex(value, sUnits);
            return (double)(parseNumber(value, sUnits[i]) * sFactors[i]);
        }

        /// <summary>
        /// 测得的频率（Hz）换成标称值的单位，例如 ("10MHz", "10000000.5") 得到 "10.0000005MHz"
        /// </summary>
        public static string hzConvert(string nominal, string measured)
        {
            int i = unitIndex(nominal, hzUnits);
            return toUnit(measured, hzFactors[i]) + hzUnits[i];
        }

        /// <summary>
        /// 测得的周期（s）换成标称值的单位，例如 ("1ms", "0.0010000001") 得到 "1.0000001ms"
        /// </summary>
        public static string sConvert(string nominal, string measured)
        {
            int i = unitIndex(nominal, sUnits);
            return toUnit(measured, sFactors[i]) + sUnits[i];
        }

        private static int unitIndex(string value, string[] units)
        {
            for (int i = 0; i < units.Length; i++)
            {
                // EndsWith is case-sensitive, so "10mhz" or a bare number reaches the exception.
                if (value.EndsWith(units[i])) return i;
            }
            throw new FormatException("无法识别的单位：" + value);
        }

        private static decimal parseNumber(string value, string unit)
        {
            // NumberStyles.Float allows surrounding spaces, so "10 MHz" parses as 10.
            return decimal.Parse(value.Substring(0, value.Length - unit.Length), NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        private static string toUnit(string measured, decimal factor)
        {
            // Example: 10000000.5 / 1000000 gives 10.0000005 for unit MHz.
            decimal d = decimal.Parse(measured, NumberStyles.Float, CultureInfo.InvariantCulture) / factor;
            // 除以 1.000…m 去掉多余的尾零
            return (d / 1.0000000000000000000000000000m).ToString(CultureInfo.InvariantCulture);
        }
    }
}
