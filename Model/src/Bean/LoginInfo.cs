/*
 * Keeps the current session's user, organisation, organisation settings, menu list and a
 * control-name lookup in static fields, so the whole process reads and writes one shared copy;
 * deploy's constructor reads organInfo from here.
 */
using System.Collections.Generic;
using Model.Entity;

namespace Model.Bean
{
    /// <summary>
    /// 当前登录信息
    /// </summary>
    public static class LoginInfo
    {
        public static user loginUser;//当前登录用户

        public static organ organInfo;//当前登录用户所属机构

        public static deploy deployInfo;//机构配置信息

        public static List<menu> list_menu_all = new List<menu>();//菜单集合信息

        public static Dictionary<string, menu> controlNameList = new Dictionary<string, menu>();//CONTROL集合信息

        public static string cacheFilePath = "";//主程序运行目录
    }
}
