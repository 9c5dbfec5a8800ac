
/*
 * Carries an ODBC error's function name, message, SQL state and code, and turns them into the
 * StatusHeader returned to clients. The base Exception message is not set from errMsg, so handlers
 * read the fields directly.
 */
namespace ExternalExecutionService.Exceptions
{
    /// <summary>
    /// Database Exception
    /// </summary>
    internal class DmsNativeException : Exception
    {
        public string functionName;
        public string errMsg;
        string errState;
        int errCode;
        public DmsNativeException(string functionName, string errMsg, string errState, int errCode)
        {
            this.functionName = functionName;
            this.errMsg = errMsg;
            this.errState = errState;
            this.errCode = errCode;
        }

        /// <summary>
        /// The GenericOdbc default applies whenever a caller passes no connector, as
        /// SqlCommandExecutor does. The function name becomes ErrorText.
        /// </summary>
        public StatusHeader CreateStatusHeader(Connector connector = Connector.GenericOdbc)
        {
            return new StatusHeader()
            {
                ErrorCode = ErrorCode.EssDmsError,
                Connector = connector,
                ErrorText = functionName,
                GenericSqlError = new GenericError
                {
                    ErrorMessage = errMsg,
                    SqlErrorState = errState,
                    SqlErrorCode = errCode
                }
            };
        }
    }
}
