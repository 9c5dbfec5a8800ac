/*
 * Keeps every open database connection under a numeric handle so later gRPC calls can reach it.
 * OpenConnection builds a connection for the requested connector, prepares it for extraction and
 * hands back a new handle. The query, binding, buffer and ODBC calls look that handle up in a
 * shared concurrent map and forward the request to the connection through SqlCommandExecutor,
 * which turns failures into an RpcException. DisposeConnection removes the handle and closes the
 * connection. OpenConnection and DisposeConnection do not use the executor: they report errors in
 * the returned header and in context.Status, and they do not throw.
 */
using System.Collections.Concurrent;
using ExternalExecutionService.Connectors;
using ExternalExecutionService.Exceptions;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;

namespace ExternalExecutionService
{
    /// <summary>
    /// Maintains mapping between connection identifier and connection object(SqlConnection in case of generic ODBC)
    /// </summary>
    internal class ConnectionManager
    {
        /// <summary>
        /// Last handle handed out. Interlocked.Increment makes the first handle 1, so 0 is never a
        /// valid handle and each concurrent open gets a distinct value.
        /// </summary>
        private long _handleId;

        /// <summary>
        /// Shared by all calls, which may run concurrently. Handles enter here only after a
        /// connection is fully prepared, and they leave only through removal.
        /// </summary>
        private ConcurrentDictionary<long, IDatabaseConnection> _connectionMap =
            new ConcurrentDictionary<long, IDatabaseConnection>();

        /// <summary>
        /// Runs the per-handle operations and encodes StatusHeader values for context.Status.
        /// </summary>
        private readonly SqlCommandExecutor executor = new SqlCommandExecutor();

        public HandleResponse OpenConnection(OpenConnectionRequest request, ServerCallContext context)
        {
            HandleResponse response = new HandleResponse();
            response.Header = new StatusHeader { ErrorCode = ErrorCode.Ok, Connector = request.Connector };
            IDatabaseConnection connection = null;

            try
            {
                connection = DatabaseConnectionFactory.GetDatabaseConnection(request.Connector, request.OdbcConnectionOptions);
                // If creation or preparation throws, no handle is drawn or stored, so the response
                // keeps DbHandle at its default of 0 and the error header explains why.
                connection.PrepareForExtraction();

                response.DbHandle = Interlocked.Increment(ref _handleId);
                _connectionMap[response.DbHandle] = connection;
            }
            catch (DmsNativeException ex)
            {
                // The header keeps the requested connector rather than CreateStatusHeader's
                // GenericOdbc default.
                response.Header = ex.CreateStatusHeader(request.Connector);
                // The same header also goes base64-encoded into the status detail, and the method
                // still returns normally with the response.
                context.Status = new Status(StatusCode.Internal, executor.ConvertToProtobufString(response.Header));
            }
            catch (Exception e)
            {
                response.Header.ErrorCode = ErrorCode.Internal;
                response.Header.ErrorText = e.Message;
                context.Status = new Status(StatusCode.Internal, executor.ConvertToProtobufString(response.Header));
            }

            return response;
        }

        public Empty ExecuteQuery(ExecuteQueryRequest request, ServerCallContext context)
        {
            // The handle lookup runs inside the delegate, so an unknown handle raises
            // ArgumentException under the executor, which reports it as InvalidArgument. The
            // executor rethrows as RpcException, so the Empty below is returned only on success.
            Action executeQueryAction = delegate
            {
                if (!_connectionMap.TryGetValue(request.DbHandle, out IDatabaseConnection connection))
                    throw new ArgumentException($"ExecuteQuery: Invalid handle");

                connection.ExecuteQuery(request);

            };
            executor.Execute(executeQueryAction, context);
            return new Empty();
        }

        public Empty SetColumnBindings(SetColumnBindingsRequest request, ServerCallContext context)
        {
            Action setColumnBindingsAction = delegate
            {
                if (!_connectionMap.TryGetValue(request.DbHandle, out IDatabaseConnection connection))
                    throw new ArgumentException($"SetColumnBindings: Invalid handle");

                connection.SetColumnBindings(request);

            };
            executor.Execute(setColumnBindingsAction, context);
            return new Empty();
        }

        public ReadBufferResponse ReadBuffer(ReadBufferRequest request, ServerCallContext context)
        {
            var response = new ReadBufferResponse();
            // The delegate captures this local and passes it by ref, so whatever the connection
            // fills in or replaces is what this method returns.
            Action readBufferAction = delegate
            {
                if (!_connectionMap.TryGetValue(request.DbHandle, out IDatabaseConnection connection))
                    throw new ArgumentException($"ReadBuffer: Invalid handle");

                connection.ReadBuffer(request, ref response);

            };
            executor.Execute(readBufferAction, context);
            return response;
        }

        public Empty OdbcDone(Handle handle, ServerCallContext context)
        {
            Action odbcDoneAction = delegate
            {
                if (!_connectionMap.TryGetValue(handle.DbHandle, out IDatabaseConnection connection))
                    throw new ArgumentException($"OdbcDone: Invalid handle");

                connection.OdbcDone();

            };
            executor.Execute(odbcDoneAction, context);
            return new Empty();
        }

        public Empty OdbcCancel(Handle handle, ServerCallContext context)
        {
            Action odbcCancelAction = delegate
            {
                if (!_connectionMap.TryGetValue(handle.DbHandle, out IDatabaseConnection connection))
                    throw new ArgumentException($"OdbcCancel: Invalid handle");

                connection.OdbcCancel();

            };
            executor.Execute(odbcCancelAction, context);
            return new Empty();
        }

        public OdbcBooleanResponse OdbcMoreResults(Handle handle, ServerCallContext context)
        {
            var response = new OdbcBooleanResponse();
            Action odbcMoreResultsAction = delegate
            {
                if (!_connectionMap.TryGetValue(handle.DbHandle, out IDatabaseConnection connection))
                    throw new ArgumentException($"OdbcMoreResults: Invalid handle");

                connection.OdbcMoreResults(ref response);
            };
            executor.Execute(odbcMoreResultsAction, context);
            return response;
        }

        public OdbcNumResultColsResponse OdbcNumResultCols(Handle handle, ServerCallContext context)
        {
            var response = new OdbcNumResultColsResponse();
            Action odbcNumResultColsAction = delegate
            {
                if (!_connectionMap.TryGetValue(handle.DbHandle, out IDatabaseConnection connection))
                    throw new ArgumentException($"OdbcNumResultCols: Invalid handle");
                connection.OdbcNumResultCols(ref response);
            };
            executor.Execute(odbcNumResultColsAction, context);
            return response;
        }
        
        public OdbcGetColumnInfoResponse OdbcGetColumnInfo(OdbcGetColumnInfoRequest request, ServerCallContext context)
        {
            var response = new OdbcGetColumnInfoResponse();
            Action odbcGetColumnInfoAction = delegate
            {
                if (!_connectionMap.TryGetValue(request.DbHandle, out IDatabaseConnection connection))
                    throw new ArgumentException($"OdbcGetColumnInfo: Invalid handle");

                connection.OdbcGetColumnInfo(request, ref response);
            };
            executor.Execute(odbcGetColumnInfoAction, context);
            return response;
        }

        public StatusHeader DisposeConnection(Handle handle, ServerCallContext context)
        {
            StatusHeader response = new StatusHeader();
            response.ErrorCode = ErrorCode.Ok;
            response.Connector = Connector.UnknownConnector;
            try
            {
                // The handle is removed before the connection is closed, so it is gone even if
                // CloseConnection throws, and a retry with the same handle reports an invalid
                // handle.
                if (_connectionMap.TryRemove(handle.DbHandle, out IDatabaseConnection connection))
                {
                    // The connector is read before closing so that any error header below names
                    // it; for an unknown handle it stays UnknownConnector.
                    response.Connector = connection.GetConnector();
                    connection.CloseConnection();
                }
                else
                    throw new ArgumentException($"Dispose: Invalid handle");
            }
            catch (DmsNativeException ex)
            {
                response = ex.CreateStatusHeader(response.Connector);
                context.Status = new Status(StatusCode.Internal, executor.ConvertToProtobufString(response));
            }
            catch (Exception e)
            {
                // Unlike the executor path, an invalid handle here is reported as
                // ErrorCode.Internal with StatusCode.Internal rather than InvalidArgument.
                response.ErrorCode = ErrorCode.Internal;
                response.ErrorText = e.Message;
                context.Status = new Status(StatusCode.Internal, executor.ConvertToProtobufString(response));
            }

            return response;
        }

        /// <summary>
        /// Removes and closes a connection if its handle is still present; an unknown handle is
        /// ignored without error.
        /// </summary>
        private void CloseAndRemoveDatabaseConnection(long handleId)
        {
            IDatabaseConnection connection;
            if (_connectionMap.TryRemove(handleId, out connection))
            {
                connection.CloseConnection();
            }
        }
    }
}
