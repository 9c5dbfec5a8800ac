using Grpc.Core;
using Google.Protobuf.WellKnownTypes;
using ExternalExecutionService;
using System;
using System.IO;
using System.Threading.Tasks;

namespace ExternalExecutionService
{
    /// <summary>
    /// Service responsible for task executions, redirecting requests etc
    /// </summary>
    internal class ExternalExecutionService : RemoteDbService.RemoteDbServiceBase
    {
        private static ConnectionManager connectionManager = new ConnectionManager();
        private DatabaseMetadataRetrieval metadataRetrieval = new DatabaseMetadataRetrieval();

        private const string EesCertDir = "/var/opt/mssql/polybase-ees";

        /// <summary>
        /// Loads TLS credentials from the EES certificate directory.
        /// Falls back to insecure credentials if the cert files are not present.
        /// </summary>
        private static ServerCredentials LoadServerCredentials(EESLogger eesLogger)
        {
            string certPath = Path.Combine(EesCertDir, "server.crt");
            string keyPath = Path.Combine(EesCertDir, "server.key");

            if (!File.Exists(certPath) || !File.Exists(keyPath))
            {
                eesLogger.LogMessage("Warning",
                    $"EES TLS certificate files not found in {EesCertDir}. " +
                    "Falling back to insecure channel. " +
                    "Run installexecutionservice.sh to generate certificates.");
                return ServerCredentials.Insecure;
            }

            var certChain = File.ReadAllText(certPath);
            var privateKey = File.ReadAllText(keyPath);
            return new SslServerCredentials(new[] { new KeyCertificatePair(certChain, privateKey) });
        }
        async static Task Main(string[] args)
        {
            EESLogger eesLogger = EESLogger.GetLoggerInstance;
            try
            {
                ServiceContext serviceContext;
                ReadMsConfFile(out serviceContext, eesLogger);

                connectionManager = new ConnectionManager();

                // Load TLS credentials, falls back to Insecure if cert files are absent.
                ServerCredentials credentials = LoadServerCredentials(eesLogger);

                Server server = new Server
                {
                    Services = { RemoteDbService.BindService(new ExternalExecutionService()) },
                    Ports = { new ServerPort(serviceContext.ServerIp, serviceContext.ServerPort, credentials) }
                };
                server.Start();

                string message = String.Format("ExternalExecutionService started at port {0}",
                    serviceContext.ServerPort);
                eesLogger.LogMessage("Info", message);

                await Task.Delay(-1);
            }
            catch (ArgumentException exception)
            {
                eesLogger.LogMessage("Err", exception.ToString());
            }
            catch (IOException exception)
            {
                eesLogger.LogMessage("Err", exception.ToString());
                eesLogger.LogMessage("Err",
                    "ExternalExecutionService will need another port to bind. Provide one in msconf file under [polybaseEES] section in format 'eesPort = PortNumber'");
                eesLogger.LogMessage("Err",
                    "Mark same port in DMS.exe.config and DWEngineService.exe.config under key EESPort");
            }
            catch (Exception e)
            {
                eesLogger.LogMessage("Err", e.ToString());
            }

        }
        /// <summary>
        /// Read ms conf file for configuration updates
        /// </summary>
        private static void ReadMsConfFile(out ServiceContext serviceContext, EESLogger eesLogger)
        {
            serviceContext = new ServiceContext();
            if (!File.Exists("/var/opt/mssql/mssql.conf"))
            {
                eesLogger.LogMessage("Warning", "Configuration file not found: /var/opt/mssql/mssql.conf. MSCONF file is important and should be restored soon");
                return;
            }

            string[] mssqlConfiglines = File.ReadAllLines("/var/opt/mssql/mssql.conf");
            bool polybaseEESSectionFound = false;

            foreach (var line in mssqlConfiglines)
            {
                if (line.Trim().StartsWith("[polybaseEES]", StringComparison.OrdinalIgnoreCase))
                {
                    polybaseEESSectionFound = true;
                    continue;
                }

                if (polybaseEESSectionFound)
                {
                    if (!line.Trim().StartsWith("eesport", StringComparison.OrdinalIgnoreCase)) break;
                    string[] parameters = line.Split(" = ");
                    if (parameters.Length != 2) throw new ArgumentException("Failed to parse line for eesPort: Specify port in format 'eesPort = PortNumber'");
                    if (int.TryParse(parameters[1].Trim(), out int portNumber))
                    {
                        serviceContext.ServerPort = portNumber;
                        break;
                    }
                    else throw new ArgumentException("Failed to parse port parameter specified for eesPort variable. Please specify a valid number");
                }
            }
        }
        /// <summary>
        /// Disposes the connection registered for a DMS handle
        /// </summary>
        public override Task<StatusHeader> Dispose(Handle handle, ServerCallContext context) =>
            Task.FromResult(connectionManager.DisposeConnection(handle, context));

        public override Task<Empty> Ping(Empty empty, ServerCallContext context) =>
            Task.FromResult(new Empty());

        /// <summary>
        /// Opens appropriate connection based on connector type
        /// </summary>
        public override Task<HandleResponse> OpenConnection(OpenConnectionRequest request, ServerCallContext context) =>
            Task.FromResult(connectionManager.OpenConnection(request, context));

        public override Task<Empty> SetColumnBindings(SetColumnBindingsRequest request, ServerCallContext context) =>
            Task.FromResult(connectionManager.SetColumnBindings(request, context));

        /// <summary>
        /// Initiates query execution job asynchronously
        /// </summary>
        public override Task<Empty> ExecuteQuery(ExecuteQueryRequest request, ServerCallContext context) =>
            Task.FromResult(connectionManager.ExecuteQuery(request, context));
        public override Task<ReadBufferResponse> ReadBuffer(ReadBufferRequest request, ServerCallContext context) =>
            Task.FromResult(connectionManager.ReadBuffer(request, context));
        public override Task<Empty> OdbcDone(Handle handle, ServerCallContext context) =>
            Task.FromResult(connectionManager.OdbcDone(handle, context));
        public override Task<Empty> OdbcCancel(Handle handle, ServerCallContext context) =>
            Task.FromResult(connectionManager.OdbcCancel(handle, context));
        public override Task<OdbcBooleanResponse> OdbcMoreResults(Handle handle, ServerCallContext context) =>
            Task.FromResult(connectionManager.OdbcMoreResults(handle, context));

        public override Task<OdbcNumResultColsResponse> OdbcNumResultCols(Handle handle, ServerCallContext context) =>
            Task.FromResult(connectionManager.OdbcNumResultCols(handle, context));

        public override Task<OdbcGetColumnInfoResponse> OdbcGetColumnInfo(OdbcGetColumnInfoRequest request, ServerCallContext context) =>
            Task.FromResult(connectionManager.OdbcGetColumnInfo(request, context));

        /// <summary>
        /// External tables metadata calls
        /// </summary>
        public override Task<OdbcStringResponse> GetInfoString(InfoRequest request, ServerCallContext context) =>
            Task.FromResult(metadataRetrieval.GetInfoString(request, context));
        public override Task<GetTablesResponse> GetTables(MetadataRequest request, ServerCallContext context) =>
            Task.FromResult(metadataRetrieval.GetTables(request, context));

        public override Task<GetTablesTypeResponse> GetTableType(MetadataRequest request, ServerCallContext context) =>
            Task.FromResult(metadataRetrieval.GetTableType(request, context));

        public override Task<GetForeignKeysResponse> GetForeignKeys(MetadataRequest request, ServerCallContext context) =>
            Task.FromResult(metadataRetrieval.GetForeignKeys(request, context));

        public override Task<GetPrimaryKeyColumnsResponse> GetPrimaryKeyColumns(MetadataRequest request, ServerCallContext context) =>
            Task.FromResult(metadataRetrieval.GetPrimaryKeyColumns(request, context));

        public override Task<GetTableStatisticsResponse> GetTableStatistics(MetadataRequest request, ServerCallContext context) =>
            Task.FromResult(metadataRetrieval.GetTableStatistics(request, context));

        public override Task<SupportedTableTypesResponse> GetSupportedTableTypes(MetadataRequest request, ServerCallContext context) =>
            Task.FromResult(metadataRetrieval.GetSupportedTableTypes(request, context));

        public override Task<OdbcStringResponse> GetDriverNameFromDsn(DriverNameFromDsnRequest request, ServerCallContext context) =>
            Task.FromResult(metadataRetrieval.GetDriverNameFromDsn(request, context));

        public override Task<RunQueryResponse> RunQuerySimple(QueryRequest request, ServerCallContext context) =>
            Task.FromResult(metadataRetrieval.RunQuerySimple(request, context));

        public override Task<GetResultColumnNamesResponse> GetResultColumnNames(QueryRequest request, ServerCallContext context) =>
            Task.FromResult(metadataRetrieval.GetResultColumnNames(request, context));

        public override Task<OdbcIntResponse> GetInfoU16(InfoRequest request, ServerCallContext context) =>
            Task.FromResult(metadataRetrieval.GetInfoU16(request, context));

        public override Task<OdbcIntResponse> GetInfoU32(InfoRequest request, ServerCallContext context) =>
            Task.FromResult(metadataRetrieval.GetInfoU32(request, context));

        private class ServiceContext
        {
            public int ServerPort { get; set; } = 25100;
            public string ServerIp = "127.0.0.1";
        }
    }
}
