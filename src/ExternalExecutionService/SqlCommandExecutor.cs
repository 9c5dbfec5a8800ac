/*
 * Runs a service operation and turns any exception into a gRPC error whose status detail is a
 * base64-encoded StatusHeader. Each failure is logged, written to context.Status and rethrown as
 * RpcException, so the caller's code after Execute runs only on success.
 */
using Google.Protobuf;
using Grpc.Core;
using ExternalExecutionService.Exceptions;

namespace ExternalExecutionService
{
    /// <summary>
    /// Executes ODBC APIs in a try catch block and logs incase of failures
    /// </summary>
    internal class SqlCommandExecutor
    {
        private readonly EESLogger _logger;
        public SqlCommandExecutor()
        {
            _logger = EESLogger.GetLoggerInstance;
        }

        public void Execute(Action action, ServerCallContext context)
        {
            try
            {
                action.Invoke();
            }
            catch (DmsNativeException ex)
            {
                // The full native message is logged before TruncateDMSNativeError shortens it for
                // the client.
                _logger.LogMessage("Err", ex.functionName+ex.errMsg );
                ex.errMsg = TruncateDMSNativeError(ex);
                StatusHeader statusHeader = ex.CreateStatusHeader();
                context.Status = new Status(StatusCode.Internal, ConvertToProtobufString(statusHeader));
                throw new RpcException(context.Status);
            }
            catch (ArgumentNullException argEx)
            {
                // ArgumentNullException must be caught before ArgumentException, from which it
                // derives. Both map to InvalidArgument, including the invalid-handle errors raised
                // by ConnectionManager.
                StatusHeader response = new StatusHeader()
                {
                    ErrorCode = ErrorCode.Internal,
                    ErrorText = argEx.Message
                };
                _logger.LogMessage("Err", argEx.ToString());
                context.Status = new Status(StatusCode.InvalidArgument, ConvertToProtobufString(response));
                throw new RpcException(context.Status);
            }
            catch (ArgumentException argEx)
            {
                StatusHeader response = new StatusHeader()
                {
                    ErrorCode = ErrorCode.Internal,
                    ErrorText = argEx.Message
                };
                _logger.LogMessage("Err", argEx.ToString());
                context.Status = new Status(StatusCode.InvalidArgument, ConvertToProtobufString(response));
                throw new RpcException(context.Status);
            }
            catch (Exception e)
            {
                // Any other exception becomes StatusCode.Internal, with the exception message as
                // ErrorText and the full exception in the log.
                StatusHeader response = new StatusHeader()
                {
                    ErrorCode = ErrorCode.Internal,
                    ErrorText = e.Message
                };
                _logger.LogMessage("Err", e.ToString());
                context.Status = new Status(StatusCode.Internal, ConvertToProtobufString(response));
                throw new RpcException(context.Status);
            }
        }

        internal string ConvertToProtobufString(StatusHeader statusHeader)
        {
            using (var stream = new MemoryStream())
            {
                statusHeader.WriteTo(stream);
                // GetBuffer returns the whole backing array, which can be longer than the written
                // data, so only the first Length bytes are encoded.
                return Convert.ToBase64String(stream.GetBuffer(), 0, (int)stream.Length);
            }
        }

        internal string TruncateDMSNativeError(DmsNativeException exception)
        {
            // Split always yields at least one piece, so the first piece is always kept. Example:
            // "a|b|c|d|e" gives "ad", joining the first and fourth pieces without a separator,
            // while "a|b|c" gives just "a".
            var  decomposedErrMessage = exception.errMsg.Split("|");
            string formattedErrorMessage = "";
            if (decomposedErrMessage.Length > 0)
            {
                // Do not pass "|" as it requires additional processing in yaml 
                formattedErrorMessage = decomposedErrMessage[0];
                // If there is ODBC status code, pass it along as well
                if (decomposedErrMessage.Length > 3)
                {
                    formattedErrorMessage += decomposedErrMessage[3];
                }
            }
            return formattedErrorMessage;
        }

    }
}
