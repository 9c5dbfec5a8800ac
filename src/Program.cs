/*
 * Hosts the RemoteDbService implementation on a gRPC server at localhost:50051 without TLS. It
 * logs Information and above to the console and to a compact-JSON file that rolls daily. The main
 * thread then stays in a sleep loop, because the server handles calls on its own threads.
 */
using System;
using System.Threading;
using Grpc.Core;
using ExternalExecutionService;

using Serilog;
using Serilog.Events;
using Serilog.Formatting.Compact;
using System.Formats.Asn1;

using System.Data.Common;
using static RemoteDbService;


class Program
{
    static void Main(string[] args)
    {
        // Made before this start's logger is set: the service's EESLogger replaces Log.Logger when it is created.
        var service = new ExternalExecutionService.ExternalExecutionService();
        var logger = new LoggerConfiguration()
            .MinimumLevel.Information()
            .WriteTo.Console()
            .WriteTo.File(
                new CompactJsonFormatter(),
                path: "/data/logs/inner_log",
                rollingInterval: RollingInterval.Day,
                restrictedToMinimumLevel: LogEventLevel.Information)
            .CreateLogger();
        Log.Logger = logger;
        try
        {
            var port = 50051;
            var server = new Grpc.Core.Server
            {
                Services = { RemoteDbService.BindService(service) },
                Ports = { new ServerPort("localhost", port, ServerCredentials.Insecure) }
            };
            server.Start();
            Log.Information($"Lansatec Execution Service started on port {port}");
            // This loop never exits, and Main returning would end the process. Every 300000 ms,
            // which is five minutes, it writes a checkpoint that shows the host is still alive.
            while (true)
            {
                Thread.Sleep(300000);
                Log.Information("Checkpoint");
            }
        }
        catch (Exception e)
        {
            Log.Fatal(e, $"Lansatec Execution Service crushed with the following error: {e.Message}");
            // Flushing writes out any buffered file events before Main returns and the process
            // exits.
            Log.CloseAndFlush();
        }
    }
}
