/*
 * Stores one appSettings value in the executable's own config file and reloads that section,
 * showing any failure in a message box instead of throwing.
 */
using System;
using System.Configuration;
using System.Windows.Forms;

namespace TortaVo.Common.Function
{
    public class AppStatesSet
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public AppStatesSet() { }
        public void SavePropertyGrid(string _SettingKey, string _Value)
        {
            try
            {
                Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                // The key must already exist in appSettings; an absent key makes the indexer
                // return null, and this line throws.
                config.AppSettings.Settings[_SettingKey].Value = _Value;
                config.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("appSettings");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

    }

}
