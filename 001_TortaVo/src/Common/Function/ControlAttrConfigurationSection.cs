/*
 * A configuration section with one required string attribute, jdControl, kept in and read from the
 * base section's property store by that name.
 */
using System.Configuration;

namespace TortaVo.Common.Function
{
    /// <summary>
    /// 控件缓存
    /// </summary>
    public sealed class ControlAttrConfigurationSection : ConfigurationSection
    {
        /// <summary>
        /// 缓存
        /// </summary>
        [ConfigurationProperty("jdControl",IsRequired =true)]
        public string JDControl
        {
            get
            {
                return (string)this["jdControl"];
            }
            set
            {
                this["jdControl"] = value;
            }
        }
    }
}
