/*
 * Enumerates scheduling modes with codes 0 to 7: no timer, one fixed time, yearly, monthly, daily
 * or weekly repeats, and two IVR time-window rules.
 */
using System.ComponentModel;

namespace model
{
    /// <summary>
    /// 定时类型
    /// </summary>
    public enum TimerTypeEnum
    {
        [Description("非定时")]
        None = 0,
        [Description("定时")]
        General = 1,
        [Description("年循环定时")]
        TYear = 2,
        [Description("月循环定时")]
        TMonth = 3,
        [Description("日循环定时")]
        TDay = 4,
        [Description("周循环定时")]
        TWeek = 5,
        [Description("IVR发送时间段周一至周五  9：00 -12:00 & 14:00-18:00")]
        IVRTimeInterval = 6,
        [Description("IVR不限制时间")]
        IVRTimeNone = 7
    }
}
