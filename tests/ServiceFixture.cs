/*
 * Starts an in-process gRPC server hosting ExternalExecutionService on a loopback port, connects a
 * client to it, and seeds a SQLite3 database through the service's own open and execute calls.
 * Tests in the "service" collection share one instance, and Dispose closes the channel before the
 * server.
 */
using Grpc.Core;
using Xunit;

namespace Backend.Tests;

/// <summary>
/// A server that binds the real ExternalExecutionService on a free loopback port, as the starts do,
/// a client for it, and a SQLite3 database with a parent and a child table made through the service.
/// </summary>
public sealed class ServiceFixture : IDisposable
{
    public string Dir { get; } = Directory.CreateTempSubdirectory("backend-tests").FullName;
    public RemoteDbService.RemoteDbServiceClient Client { get; }
    private readonly Server server;
    private readonly Channel channel;

    public ServiceFixture()
    {
        // Set process-wide before the server starts, pointing the log directory at the temp
        // directory.
        Environment.SetEnvironmentVariable("MSSQL_EES_LOG_DIR", Dir);
        server = new Server
        {
            Services = { RemoteDbService.BindService(new ExternalExecutionService.ExternalExecutionService()) },
            Ports = { new ServerPort("127.0.0.1", ServerPort.PickUnused, ServerCredentials.Insecure) }
        };
        server.Start();
        // BoundPort is read only after Start, because PickUnused leaves the real port to be chosen
        // at bind time.
        channel = new Channel("127.0.0.1", server.Ports.Single().BoundPort, ChannelCredentials.Insecure);
        Client = new RemoteDbService.RemoteDbServiceClient(channel);

        // Statements run in array order: parent is created and filled before child, whose
        // fk_parent references it; child row 11 stores NULL in score and note.
        long handle = Open("data.db");
        foreach (var statement in new[]
        {
            "CREATE TABLE parent (id INTEGER PRIMARY KEY, name VARCHAR(20) NOT NULL)",
            "CREATE TABLE child (id INTEGER PRIMARY KEY, parent_id INTEGER CONSTRAINT fk_parent REFERENCES parent(id), score DOUBLE, note VARCHAR(20))",
            "INSERT INTO parent VALUES (1, 'one'), (2, 'two'), (3, 'three')",
            "INSERT INTO child VALUES (10, 1, 1.5, 'first'), (11, 1, NULL, NULL), (12, 2, -2.25, 'third')",
        })
            Execute(handle, statement);
        // Releases the seeding connection; tests open their own with Open.
        Client.Dispose(new Handle { DbHandle = handle });
    }

    /// <summary>
    /// The file name is joined onto Dir, so "data.db" becomes Dir/data.db inside the connection
    /// string.
    /// </summary>
    public OdbcConnectionOptions Options(string database = "data.db") =>
        new() { ConnectionString = $"Driver=SQLite3;Database={Path.Combine(Dir, database)}" };

    public long Open(string database = "data.db") =>
        Client.OpenConnection(new OpenConnectionRequest { Connector = Connector.GenericOdbc, OdbcConnectionOptions = Options(database) }).DbHandle;

    public void Execute(long handle, string statement) =>
        Client.ExecuteQuery(new ExecuteQueryRequest { DbHandle = handle, Connector = Connector.GenericOdbc, Statement = statement });

    /// <summary>The StatusHeader that the service puts, base64, into a failed call's status detail.</summary>
    public static StatusHeader Header(RpcException e) => StatusHeader.Parser.ParseFrom(Convert.FromBase64String(e.Status.Detail));

    public void Dispose()
    {
        channel.ShutdownAsync().Wait();
        server.ShutdownAsync().Wait();
    }
}

/// <summary>
/// Tests marked with the "service" collection share this single fixture instance.
/// </summary>
[CollectionDefinition("service")]
public class ServiceCollection : ICollectionFixture<ServiceFixture> { }
