using System;
using System.Configuration;
using System.Reflection;

namespace TortaVo.Common.Function
{
    /// <summary>
    /// 程序配置文件(exe.config)的 appSettings 读写
    /// </summary>
    public class ConfigurationDispose
    {
        /// <summary>
        /// 读取配置文件中 appSettings 的值（直接读文件，不用缓存）
        /// </summary>
        /// <param name="strKey">键</param>
        /// <returns>值，键不存在时返回 null</returns>
        public static string GetAppConfig(string strKey)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            KeyValueConfigurationElement element = config.AppSettings.Settings[strKey];
            if (element == null)
            {
                return null;
            }
            return element.Value;
        }

        /// <summary>
        /// 修改配置文件中 appSettings 的值，键不存在时添加，并刷新程序中的缓存
        /// </summary>
        /// <param name="newKey">键</param>
        /// <param name="newValue">值</param>
        public static void UpdateAppConfig(string newKey, string newValue)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            if (config.AppSettings.Settings[newKey] != null)
            {
                config.AppSettings.Settings[newKey].Value = newValue;
            }
            else
            {
                config.AppSettings.Settings.Add(newKey, newValue);
            }
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
            if (ConfigurationManager.AppSettings[newKey] != newValue)
            {
                // Mono 的 RefreshSection 不清除已读入的配置，这里清除，下次读取时重新读文件
                FieldInfo fieldSystem = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
                object system = fieldSystem == null ? null : fieldSystem.GetValue(null);
                FieldInfo fieldConfig = system == null ? null : system.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance);
                if (fieldConfig != null)
                {
                    fieldConfig.SetValue(system, null);
                }
            }
        }
    }
}
