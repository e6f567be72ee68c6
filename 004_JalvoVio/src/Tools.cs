/*
 * Static helpers: one builds a portal page address for the signed-in user, and two test whether a
 * string has the shape of a mobile or a landline number.
 */
using System.Configuration;
using System.Text.RegularExpressions;
using model;

namespace JalvoVio
{
    public static class Tools
    {
        /// <summary>
        /// 门户网站的页面地址，网站地址在设置 PortalUrl 中
        /// </summary>
        public static string GetVoiceDayStatsUrl(string controller, string action)
        {
            // Plain concatenation, so PortalUrl must end with a slash; controller Stats and action
            // Day give the portal address plus Stats/Day?userId= and the id.
            return ConfigurationManager.AppSettings["PortalUrl"] + controller + "/" + action + "?userId=" + GlobalModel.UserId;
        }

        /// <summary>
        /// 手机号码：1开头的11位数字
        /// </summary>
        public static bool IsMobile(string s)
        {
            // The null check runs first because Regex.IsMatch throws on null input.
            return s != null && Regex.IsMatch(s, @"^1\d{10}$");
        }

        /// <summary>
        /// 固定电话：区号加号码，如 010-12345678、0571 8888888
        /// </summary>
        public static bool IsTel(string s)
        {
            // The separator is optional, so 0571 8888888, 0571-8888888 and 05718888888 all pass.
            return s != null && Regex.IsMatch(s, @"^0\d{2,3}[- ]?\d{7,8}$");
        }
    }
}
