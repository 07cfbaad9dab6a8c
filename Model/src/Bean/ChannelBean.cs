/*
 * Adds two display strings to the channel entity, a text form of is_system and the name of the
 * parent channel; both start null because the constructor sets neither.
 */
using System;

namespace Model.Bean
{
    /// <summary>
    /// 渠道实体添加扩展
    /// </summary>
    [Serializable]
    public class ChannelBean:Model.Entity.channel
    {

        private string _system_str;
        /// <summary>
        /// 是否系统使用的中文表示
        /// </summary>
        public string system_str
        {
            get { return _system_str; }
            set { _system_str = value; }
        }

        /// <summary>
        /// Holds a name only; the parent link itself stays in the inherited f_id.
        /// </summary>
        private string _p_channel_name;
        /// <summary>
        /// 父ID名称
        /// </summary>
        public string p_channel_name
        {
            get { return _p_channel_name; }
            set { _p_channel_name = value; }
        }

        /// <summary>
        /// 构造器
        /// </summary>
        public ChannelBean(){}
    }
}
