using System.Configuration;

namespace Raldeza.Renvovio.RbFreqStandMeasure.Tools
{
    /// <summary>
    /// 读取 App.config 中 appSettings 的配置项
    /// </summary>
    public class ConfigHelper
    {
        /// <summary>
        /// 按键取配置值，没有该键时返回 null
        /// </summary>
        public static string GetAppConfig(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }

        /// <summary>
        /// 按值反查配置键，例如 "/tmp/rbfreq/ttyCH1 115200" 得到 "channel1"；没有时返回空字符串
        /// </summary>
        public static string getKeyByValue(string value)
        {
            foreach (string key in ConfigurationManager.AppSettings.AllKeys)
            {
                if (value.Equals(ConfigurationManager.AppSettings[key]))
                    return key;
            }
            return "";
        }
    }
}
