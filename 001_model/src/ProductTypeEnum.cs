/*
 * Lists the product kinds as consecutive codes 0 through 11, each tagged with a Description
 * attribute whose Chinese label can be read back through reflection for display.
 */
using System.ComponentModel;

namespace model
{
    /// <summary>
    /// 产品类型
    /// </summary>
    public enum ProductTypeEnum
    {
        [Description("文字短信")]
        SMS = 0,
        [Description("图文短信")]
        URLSMS = 1,
        [Description("语音短信")]
        VoiceSMS = 2,
        [Description("录音")]
        Recording = 3,
        [Description("语音按钮反馈")]
        VoiceVote = 4,
        [Description("语音TTS")]
        VoiceTTS = 5,
        [Description("语音ivr自动转接")]
        VoiceIVRAuto = 6,
        [Description("语音ivr按键转接")]
        VoiceIVRKey = 7,
        /// <summary>
        /// NormalSms (8) is a separate code from SMS (0), even though both labels name plain text
        /// messages.
        /// </summary>
        [Description("普通短信")]
        NormalSms = 8,
        [Description("语音外呼")]
        OutboundCall = 9,
        [Description("网络电话")]
        VOIP = 10,
        [Description("语音配置发送")]
        VoiceConfig = 11
    }
}
