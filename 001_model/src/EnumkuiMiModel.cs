/*
 * Declares two enums that pair numeric values with DescriptionAttribute texts.
 */
using System.ComponentModel;

namespace model
{
    public enum EnumQuCange//查询是否有文件
    {
        [Description("查询文件是否存在")]
        FileNotExist=0,
        [Description("查询文件可以下载")]
        FileExist=1
    }

    /// <summary>
    /// Three members share 0 and three share 1, so a stored number alone cannot tell which of them
    /// was meant.
    /// </summary>
    public enum SmsMemo
    {
        [Description("查询文件下载成功")]
        SmsSucess=0,
        [Description("查询文件下载失败")]
        SmsFaile=1,
        [Description("修改上传接口内容成功")]
        UploadSuceess=0,
        [Description("修改上传接口内容失败")]
        UploadFaile=1,
        [Description("查询文件失败")]
        FileNO=0,
        [Description("文件查询异常")]
        FileOK=1,
    }
}
