/*
 * A configuration section holding the control-attribute section as its required controlAttrSection
 * element, and a method that writes such a section into the executable's config file under a
 * chosen name, replacing an earlier one of that name.
 */
using System.Collections.Generic;
using System.Configuration;

namespace TortaVo.Common.Function
{
    /// <summary>
    /// 控件缓存存储
    /// </summary>
    public class ControlAttrsOperWithXML:ConfigurationSection
    {
        /// <summary>
        /// 缓存
        /// </summary>
        /// <param name="section"></param>
        public ControlAttrsOperWithXML(ControlAttrConfigurationSection section)
        {

        }
        /// <summary>
        /// 系统配置类
        /// </summary>
        [ConfigurationProperty("controlAttrSection", IsRequired = true)]
        public ControlAttrConfigurationSection ControlAttrSection
        {
            get
            {
                return (ControlAttrConfigurationSection)this["controlAttrSection"];
            }
            set
            {
                this["controlAttrSection"] = value;
            }
        }
        /// <summary>
        /// 缓存
        /// </summary>
        /// <param name="controlAttssection"></param>
        /// <param name="sectionName"></param>
        public void SaveWindowsElemnetState(ControlAttrConfigurationSection controlAttssection, string sectionName)
        {
            Configuration cfa = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // Removing first lets the following Add succeed when a section of this name is already
            // declared.
            cfa.Sections.Remove(sectionName);
            cfa.Sections.Add(sectionName, controlAttssection);
            cfa.Save(ConfigurationSaveMode.Modified);
            // Refreshing makes the next read of this section come from the saved file rather than
            // the cached copy.
            ConfigurationManager.RefreshSection(sectionName);
        }
    }
}
