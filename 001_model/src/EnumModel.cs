/*
 * Declares two enums whose members carry DescriptionAttribute texts, plus EnumName helpers that
 * turn an int into a member's description by reflection. Each helper converts the number with
 * Enum.ToObject, looks up the member named by the value's ToString, and returns its first
 * Description, or the name when there is none. The helpers read ProductTypeEnum and TimerTypeEnum,
 * not the two enums declared here.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace model
{
    /// <summary>
    /// Numbering starts at 3, so default(EnumVoiceType), which is 0, is not a named member.
    /// </summary>
    public enum EnumVoiceType //语音类型
    {
        
 	    /// <summary>
        /// 群发语音
        /// </summary>
        [Description("群发语音")]
        Voice = 3,
        /// <summary>
        /// 群发语音密码
        /// </summary>
        [Description("群发语音密码")]
        VoicePassword=4,
        /// <summary>
        /// 群发验证码密码
        /// </summary>
        [Description("群发验证码语音")]
        VoiceCode=5,
        /// <summary>
        /// 群发通知类语音
        /// </summary>
        [Description("群发通知类语音")]
        VoiceNotice=6,
        /// <summary>
        /// 群发营销类语音
        /// </summary>
        [Description("群发营销类语音")]
        VoiceMark=7

    }
	  /// <summary>
	  /// NeedAuditing is 0, so an uninitialised EnumPublish field equals NeedAuditing; declaration
	  /// order does not follow the values.
	  /// </summary>
	  public enum EnumPublish //定时发布是否审核其他功能
	  {
		  /// <summary>
          /// 不需要审核
          /// </summary>
          [Description("不需要审核")]
          NotNeedAuditing = 1,
          /// <summary>
          /// 需要审核
          /// </summary>
          [Description("需要审核")]
          NeedAuditing = 0,
          /// <summary>
          /// 需要审核群发短信
          /// </summary>
          [Description("需要审核群发记录")]
          NeedAuditingForMassSend = 2

      }

    public class EnumName {
        /// <summary>
        /// A number with no matching member still converts, and its ToString is the digits, so
        /// GetMember finds nothing and the digits come back: 99 gives "99".
        /// </summary>
        public static string ProductTypeEnum(int e) {
            ProductTypeEnum re = (ProductTypeEnum)Enum.ToObject(typeof(ProductTypeEnum), e);
            MemberInfo[] members = re.GetType().GetMember(re.ToString());
            if ((members != null) && (members.Length > 0)) {
                object[] attributes = members[0].GetCustomAttributes(typeof(DescriptionAttribute), false);
                if ((attributes != null) && (attributes.Length > 0))
                    return ((DescriptionAttribute)attributes[0]).Description;
            }
            return re.ToString();
        }

        public static string TimerTypeEnum(int e) {
            TimerTypeEnum re = (TimerTypeEnum)Enum.ToObject(typeof(TimerTypeEnum), e);
            MemberInfo[] members = re.GetType().GetMember(re.ToString());
            if ((members != null) && (members.Length > 0)) {
                object[] attributes = members[0].GetCustomAttributes(typeof(DescriptionAttribute), false);
                if ((attributes != null) && (attributes.Length > 0))
                    return ((DescriptionAttribute)attributes[0]).Description;
            }
            return re.ToString();
        }
    }
}
