/*
 * Extends organ and adds no members, so it carries only what the base type holds.
 */
using System;
using Model.Entity;

namespace Model.Bean
{
    /// <summary>
    /// 机构扩展类
    /// </summary>
    [Serializable]
    public class OrganBean : organ
    {
        public OrganBean() { }
    }
}
