using System;

namespace JalvoVio
{
    /// <summary>
    /// HTML处理异常事件传递
    /// </summary>
    public class HtmlExceptionEventArgs : System.EventArgs
    {
        private string _operation;
        private Exception _exception;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="operation">异常操作</param>
        /// <param name="exception">异常对象</param>
        public HtmlExceptionEventArgs(string operation, Exception exception)
        {
            // Both values are stored as passed, with no null check; the read-only properties mean
            // the arguments cannot change after the event is raised.
            _operation = operation;
            _exception = exception;
        }

        /// <summary>
        /// 异常操作
        /// </summary>
        public string Operation
        {
            get { return _operation; }
        }
        /// <summary>
        /// 异常对象
        /// </summary>
        public Exception ExceptionObject
        {
            get { return _exception; }
        }
    }
}
