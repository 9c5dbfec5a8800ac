/*
 * Answers database metadata and simple-query requests by handing each one to a single
 * OdbcMedadataWrapper instance. Every method follows the same shape: it creates an empty response
 * and captures it in a delegate that lets the wrapper fill it through a ref parameter. It then
 * runs that delegate through SqlCommandExecutor. On success the filled response is returned; on
 * any failure the executor sets context.Status and throws RpcException, so the response is never
 * returned. None of these calls consult a connection handle from ConnectionManager; everything the
 * wrapper needs travels in the request.
 */
using ExternalExecutionService.Connectors.GenericOdbc;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;

namespace ExternalExecutionService
{
    /// <summary>
    /// Requests Metadata information from the database
    /// </summary>
    internal class DatabaseMetadataRetrieval
    {
        /// <summary>
        /// One wrapper serves every request this instance handles, so any state it holds is shared
        /// across calls.
        /// </summary>
        private readonly OdbcMedadataWrapper odbcMedadataWrapper;
        /// <summary>
        /// This executor is separate from ConnectionManager's, but it logs through the same
        /// process-wide EESLogger instance.
        /// </summary>
        private readonly SqlCommandExecutor executor;

        /// <summary>
        /// Creating the executor fetches the logger singleton, which throws if the log directory
        /// does not exist, so constructing this class can fail for that reason.
        /// </summary>
        public DatabaseMetadataRetrieval()
        {
            executor = new SqlCommandExecutor();
            odbcMedadataWrapper = new OdbcMedadataWrapper();
        }
        public OdbcStringResponse GetInfoString(InfoRequest request, ServerCallContext context)
        {
            // The delegate closes over this local, so the ref argument inside refers to the same
            // variable that is returned.
            var response = new OdbcStringResponse();
            Action getInfoStringAction = delegate
            {
                odbcMedadataWrapper.GetInfoString(request, ref response);

            };
            executor.Execute(getInfoStringAction, context);
            return response;
        }

        public GetTablesResponse GetTables(MetadataRequest request, ServerCallContext context)
        {
            var response = new GetTablesResponse();
            Action getTablesAction = delegate
            {
                odbcMedadataWrapper.GetTables(request, ref response);

            };
            executor.Execute(getTablesAction, context);
            return response;
        }

        /// <summary>
        /// GetTables and GetTableType both take a MetadataRequest; they differ only in the wrapper
        /// method called and the response type filled.
        /// </summary>
        public GetTablesTypeResponse GetTableType(MetadataRequest request, ServerCallContext context)
        {
            var response = new GetTablesTypeResponse();
            Action getTablesTypeAction = delegate
            {
                odbcMedadataWrapper.GetTableType(request, ref response);

            };
            executor.Execute(getTablesTypeAction, context);
            return response;
        }

        public GetForeignKeysResponse GetForeignKeys(MetadataRequest request, ServerCallContext context)
        {
            var response = new GetForeignKeysResponse();
            Action getForeignKeysAction = delegate
            {
                odbcMedadataWrapper.GetForeignKeys(request, ref response);

            };
            executor.Execute(getForeignKeysAction, context);
            return response;
        }

        public GetPrimaryKeyColumnsResponse GetPrimaryKeyColumns(MetadataRequest request, ServerCallContext context)
        {
            var response = new GetPrimaryKeyColumnsResponse();
            Action getPrimaryKeyColumnsAction = delegate
            {
                odbcMedadataWrapper.GetPrimaryKeyColumns(request, ref response);

            };
            executor.Execute(getPrimaryKeyColumnsAction, context);
            return response;
        }

        /// <summary>
        /// Any exception from the wrapper, including a DmsNativeException, is reported with the
        /// GenericOdbc connector because the executor calls CreateStatusHeader without one.
        /// </summary>
        public GetTableStatisticsResponse GetTableStatistics(MetadataRequest request, ServerCallContext context)
        {
            var response = new GetTableStatisticsResponse();
            Action getTableStatisticsAction = delegate
            {
                odbcMedadataWrapper.GetTableStatistics(request, ref response);

            };
            executor.Execute(getTableStatisticsAction, context);
            return response;
        }

        public SupportedTableTypesResponse GetSupportedTableTypes(MetadataRequest request, ServerCallContext context)
        {
            var response = new SupportedTableTypesResponse();
            Action getSupportedTableTypesAction = delegate
            {
                odbcMedadataWrapper.GetSupportedTableTypes(request, ref response);

            };
            executor.Execute(getSupportedTableTypesAction, context);
            return response;
        }

        /// <summary>
        /// Shares OdbcStringResponse with GetInfoString, so callers tell the two apart only by the
        /// RPC they invoked.
        /// </summary>
        public OdbcStringResponse GetDriverNameFromDsn(DriverNameFromDsnRequest request, ServerCallContext context)
        {
            var response = new OdbcStringResponse();
            Action getDriverNameFromDsnAction = delegate
            {
                odbcMedadataWrapper.GetDriverNameFromDsn(request, ref response);

            };
            executor.Execute(getDriverNameFromDsnAction, context);
            return response;
        }

        /// <summary>
        /// RunQuerySimple and GetResultColumnNames both take a QueryRequest and differ only in the
        /// response they fill.
        /// </summary>
        public RunQueryResponse RunQuerySimple(QueryRequest request, ServerCallContext context)
        {
            var response = new RunQueryResponse();
            Action runQuerySimpleAction = delegate
            {
                odbcMedadataWrapper.RunQuerySimple(request, ref response);

            };
            executor.Execute(runQuerySimpleAction, context);
            return response;
        }

        public GetResultColumnNamesResponse GetResultColumnNames(QueryRequest request, ServerCallContext context)
        {
            var response = new GetResultColumnNamesResponse();
            Action getResultColumnNamesAction = delegate
            {
                odbcMedadataWrapper.GetResultColumnNames(request, ref response);

            };
            executor.Execute(getResultColumnNamesAction, context);
            return response;
        }

        /// <summary>
        /// GetInfoU16 and GetInfoU32 both return an OdbcIntResponse; the wrapper method that runs
        /// is the only difference between them.
        /// </summary>
        public OdbcIntResponse GetInfoU16(InfoRequest request, ServerCallContext context)
        {
            var response = new OdbcIntResponse();
            Action getInfoU16Action = delegate
            {
                odbcMedadataWrapper.GetInfoU16(request, ref response);
            };
            executor.Execute(getInfoU16Action, context);
            return response;
        }

        public OdbcIntResponse GetInfoU32(InfoRequest request, ServerCallContext context)
        {
            var response = new OdbcIntResponse();
            Action getInfoU32Action = delegate
            {
                odbcMedadataWrapper.GetInfoU32(request, ref response);
            };
            executor.Execute(getInfoU32Action, context);
            return response;
        }
    }
}
