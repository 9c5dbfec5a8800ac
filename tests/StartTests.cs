/*
 * Checks how the program starts and serves its rpcs. The cases cover a ping on the shared fixture,
 * the driver-name map, Main run in-process, and the built Backend executable run as a child
 * process under different mssql.conf contents and certificate files. The child-process cases write
 * under /var/opt/mssql only when the files they would create are absent, and return early
 * otherwise, so existing configuration is left alone. Each child logs into its own temporary
 * directory, which the test reads back while the process may still hold the file open.
 */
using System.Diagnostics;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Grpc.Core;
using Xunit;

namespace Backend.Tests;

/// <summary>
/// Shares the service fixture, and with it the collection's rule that its tests do not run in
/// parallel.
/// </summary>
[Collection("service")]
public class StartTests(ServiceFixture fixture)
{
    private const string ConfDir = "/var/opt/mssql", Conf = ConfDir + "/mssql.conf", CertDir = ConfDir + "/polybase-ees";

    [Fact]
    public void PingIsAnswered()
    {
        Assert.Equal(new Empty(), fixture.Client.Ping(new Empty()));
    }

    [Fact]
    public void DriverNameMapGivesKindAndX64Flag()
    {
        // Keys are lowercase driver names; the value pairs the OdbcType with whether the name is
        // the x64 variant, true here only for the "(x64)" name.
        Assert.Equal(new KeyValuePair<OdbcType, bool>(OdbcType.ODBC_POSTGRESQL, true), DriverNameToDriverAndType.map["postgresql unicode(x64)"]);
        Assert.Equal(new KeyValuePair<OdbcType, bool>(OdbcType.ODBC_SQLITE, false), DriverNameToDriverAndType.map["sqlite3"]);
    }

    /// <summary>Program's start, run as its Main runs it: localhost:50051, its own logging.</summary>
    [Fact]
    public void ProgramStartServesTheRpcs()
    {
        // Main is private and static, so it is found by reflection and invoked with no arguments
        // on a background thread, which lets the test process exit while that server keeps
        // running.
        var main = typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static)!;
        new Thread(() => main.Invoke(null, [Array.Empty<string>()])) { IsBackground = true }.Start();
        // Connect waits up to 30 seconds for the in-process server on localhost:50051 to be ready
        // before any call.
        var client = new RemoteDbService.RemoteDbServiceClient(Connect(new Channel("localhost", 50051, ChannelCredentials.Insecure)));

        long handle = client.OpenConnection(new OpenConnectionRequest { Connector = Connector.GenericOdbc, OdbcConnectionOptions = fixture.Options() }).DbHandle;
        client.ExecuteQuery(new ExecuteQueryRequest { DbHandle = handle, Statement = "SELECT id FROM parent" });
        Assert.Equal(1, client.OdbcNumResultCols(new Handle { DbHandle = handle }).NumCols);
        Assert.Equal(Connector.GenericOdbc, client.Dispose(new Handle { DbHandle = handle }).Connector);
        // Its log goes to /data/logs in a file whose name starts with inner_log, read through
        // Shared because the server still has it open.
        Assert.Contains(Directory.GetFiles("/data/logs", "inner_log*"),
            log => Shared(log).Contains("started on port 50051"));
    }

    [Fact]
    public void EesStartListensOnThePortOfMssqlConf() => WithConf("[polybaseEES]\neesPort = 25199\n", () =>
    {
        // The conf's polybaseEES section sets eesPort to 25199, and the child must listen there
        // and log that port.
        using var ees = new Ees();
        var client = new RemoteDbService.RemoteDbServiceClient(Connect(new Channel("127.0.0.1", 25199, ChannelCredentials.Insecure)));
        Assert.Equal(new Empty(), client.Ping(new Empty()));
        Assert.Contains("ExternalExecutionService started at port 25199", ees.Log);
    });

    [Fact]
    public void EesStartWithoutMssqlConfWarnsAndUsesTheDefaultPort()
    {
        // Needs mssql.conf to be absent, so where one exists the case returns without checking
        // anything.
        if (File.Exists(Conf))
            return;
        using var ees = new Ees();
        // With no conf the port falls back to 25100, and a warning names the missing file.
        var client = new RemoteDbService.RemoteDbServiceClient(Connect(new Channel("127.0.0.1", 25100, ChannelCredentials.Insecure)));
        Assert.Equal(new Empty(), client.Ping(new Empty()));
        Assert.Contains("[Warning] Configuration file not found: /var/opt/mssql/mssql.conf", ees.Log);
    }

    [Fact]
    public void EesStartLogsAMalformedPortAndDoesNotServe() => WithConf("[polybaseEES]\neesPort = twenty\n", () =>
    {
        using var ees = new Ees();
        // The child exits on its own within 30 seconds instead of serving, having logged the parse
        // failure as an error.
        Assert.True(ees.Process.WaitForExit(30000));
        Assert.Contains("[Error] System.ArgumentException: Failed to parse port parameter", ees.Log);
    });

    [Fact]
    public void EesStartServesTlsWithTheCertificatesItFinds()
    {
        // Runs only where none of the conf, certificate or key exist, so the files it writes and
        // then deletes are its own.
        if (File.Exists(Conf) || File.Exists(CertDir + "/server.crt") || File.Exists(CertDir + "/server.key"))
            return;
        bool madeDir = !Directory.Exists(CertDir);
        Directory.CreateDirectory(CertDir);
        try
        {
            using var key = RSA.Create(2048);
            var request = new CertificateRequest("CN=localhost", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            var names = new SubjectAlternativeNameBuilder();
            names.AddIpAddress(IPAddress.Loopback);
            request.CertificateExtensions.Add(names.Build());
            using var certificate = request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddDays(1));
            // The child is expected to pick up these PEM files, server.crt and server.key in the
            // polybase-ees directory, when it starts.
            File.WriteAllText(CertDir + "/server.crt", certificate.ExportCertificatePem());
            File.WriteAllText(CertDir + "/server.key", key.ExportPkcs8PrivateKeyPem());

            using var ees = new Ees();
            // The client trusts exactly this self-signed certificate as its root.
            var tls = new Channel("127.0.0.1", 25100, new SslCredentials(certificate.ExportCertificatePem()));
            Assert.Equal(new Empty(), new RemoteDbService.RemoteDbServiceClient(Connect(tls)).Ping(new Empty()));
            var insecure = new RemoteDbService.RemoteDbServiceClient(new Channel("127.0.0.1", 25100, ChannelCredentials.Insecure));
            // A plaintext client must fail against the TLS port, and the 3-second deadline keeps
            // that expected failure from waiting long.
            Assert.Throws<RpcException>(() => insecure.Ping(new Empty(), deadline: DateTime.UtcNow.AddSeconds(3)));
        }
        finally
        {
            File.Delete(CertDir + "/server.crt");
            File.Delete(CertDir + "/server.key");
            // The directory is removed only if this test created it.
            if (madeDir)
                Directory.Delete(CertDir);
        }
    }

    /// <summary>Runs a case with mssql.conf only where there is none, so that no file a test did not make is touched.</summary>
    private static void WithConf(string text, Action run)
    {
        if (File.Exists(Conf))
            return;
        Directory.CreateDirectory(ConfDir);
        File.WriteAllText(Conf, text);
        try
        {
            run();
        }
        finally
        {
            File.Delete(Conf);
        }
    }

    /// <summary>The program built beside the tests, run with its default start, logging into a new directory.</summary>
    private sealed class Ees : IDisposable
    {
        /// <summary>
        /// A fresh temporary directory per instance, so Log's Single finds exactly this process's
        /// one log file and throws if there are none or several.
        /// </summary>
        private readonly string logDir = Directory.CreateTempSubdirectory("ees-log").FullName;
        public Process Process { get; }

        public Ees()
        {
            // Runs the Backend executable from the tests' output directory with no arguments, with
            // its log directory set through MSSQL_EES_LOG_DIR.
            var start = new ProcessStartInfo(Path.Combine(AppContext.BaseDirectory, "Backend"));
            start.Environment["MSSQL_EES_LOG_DIR"] = logDir;
            Process = Process.Start(start)!;
        }

        public string Log => Shared(Directory.GetFiles(logDir).Single());

        public void Dispose()
        {
            // The process may already have exited, as in the malformed-port case, so it is killed
            // only if still running.
            if (!Process.HasExited)
                Process.Kill();
            Process.Dispose();
        }
    }

    private static Channel Connect(Channel channel)
    {
        // Blocks until the channel is ready or the 30-second deadline passes, in which case Wait
        // throws.
        channel.ConnectAsync(DateTime.UtcNow.AddSeconds(30)).Wait();
        return channel;
    }

    private static string Shared(string path)
    {
        // Opens read-only with FileShare.ReadWrite so that a log file the program still holds open
        // for writing can be read.
        using var reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
        return reader.ReadToEnd();
    }
}
