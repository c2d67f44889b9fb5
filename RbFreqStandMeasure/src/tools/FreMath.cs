using System;
using System.Collections.Generic;

namespace Raldeza.Renvovio.RbFreqStandMeasure.tools
{
    /// <summary>
    /// 频率数据计算。输入为 getFrequencyData 返回的相对频率偏差
    /// </summary>
    public class FreMath
    {
        /// <summary>
        /// 稳定度（阿伦偏差）：sqrt(Σ(y[i+1] − y[i])² / (2(n − 1)))
        /// </summary>
        public static double Stable(List<string> y)
        {
            double sum = 0.0;
            for (int i = 0; i < y.Count - 1; i++)
            {
                double d = Convert.ToDouble(y[i + 1]) - Convert.ToDouble(y[i]);
                sum += d * d;
            }
            // Example: ["1","3","2"] gives differences 2 and -1, a sum of 5, and sqrt(5/4) ≈
            // 1.118. A single value gives 0/0, which is NaN.
            return Math.Sqrt(sum / (2 * (y.Count - 1)));
        }

        /// <summary>
        /// 日老化率：每12小时一个样本（t[i] = i / 2 天），最小二乘拟合的每天斜率；r 为 y 对 t 的相关系数
        /// </summary>
        public static double DriftRate(List<string> y, out double r)
        {
            int n = y.Count;
            double tMean = (n - 1) / 4.0;
            double yMean = 0.0;
            foreach (string s in y) yMean += Convert.ToDouble(s);
            yMean /= n;

            double stt = 0.0, syy = 0.0, sty = 0.0;
            for (int i = 0; i < n; i++)
            {
                double dt = i / 2.0 - tMean;
                double dy = Convert.ToDouble(y[i]) - yMean;
                stt += dt * dt;
                syy += dy * dy;
                sty += dt * dy;
            }
            r = sty / Math.Sqrt(stt * syy);
            // tMean is the mean of i/2. Example: y = 1, 2, 4 gives stt 0.5, sty 1.5, a slope of 3
            // per day and r ≈ 0.98. Constant y makes r NaN.
            return sty / stt;
        }
    }
}
