    /// <summary>
    /// 错误返回response
    /// </summary>
    public class ErrorInfo
    {
        /// <summary>
        /// 返回code
        /// </summary>
        public int StatusCode;

        /// <summary>
        /// 返回的错误信息
        /// </summary>
        public string Message;
    }
