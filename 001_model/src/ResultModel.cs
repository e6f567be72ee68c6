/*
 * Holds a result and a message as strings; Result here is text, unlike the int in HttpResult.
 */
namespace model
{
    /// <summary>
    /// 返回结构信息实体
    /// </summary>
    public class ResultModel
    {
        private string result;
        private string msg;
        public string Result { get => result; set => result = value; }
        public string Msg { get => msg; set => msg = value; }

    }
}
