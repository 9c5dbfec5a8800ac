/*
 * Sets up the process-wide Serilog file logger once and lets callers write messages at a level
 * chosen by a short type string. The first access to GetLoggerInstance builds the single instance,
 * which configures the global Log.Logger. LogMessage and DisposeLogger then act on that global
 * logger rather than on instance state.
 */
using Serilog;

namespace ExternalExecutionService
{
    internal class EESLogger
    {
        private static readonly object _lock = new object();
        private static EESLogger _instance;
        string logDirectoryPath;
        string logFileName;

        private EESLogger()
        {
            string defaultLogDir = "/var/opt/mssql/log/polybase-ees-log";
            // When the environment variable is set, it overrides the default directory. The
            // directory must already exist, because it is not created here.
            logDirectoryPath = Environment.GetEnvironmentVariable("MSSQL_EES_LOG_DIR") ?? defaultLogDir;

            if (!Directory.Exists(logDirectoryPath))
            {
                throw new DirectoryNotFoundException("Configuration file not found: " + logDirectoryPath);
            }

            // The file name carries a timestamp to the second, so each process start gets its own
            // log file.
            string timestamp = DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss");
            logFileName = $"MSSQLSERVER_localhost_Polybase_EES_Server{timestamp}.log";

            // Files roll at 10485760 bytes (10 MiB) and at most 31 are kept. Buffering is off, so
            // each write goes straight to the file.
            Log.Logger = new LoggerConfiguration()
                .WriteTo.File(
                    path: Path.Combine(logDirectoryPath, logFileName),
                    restrictedToMinimumLevel: Serilog.Events.LogEventLevel.Verbose,
                    outputTemplate: "{Timestamp:yyyy-MM-dd HH:mm:ss.fff} [{Level}] {Message}{NewLine}{Exception}",
                    formatProvider: null,
                    flushToDiskInterval: null,
                    levelSwitch: null,
                    retainedFileCountLimit: 31,
                    rollOnFileSizeLimit: true,
                    fileSizeLimitBytes: 10485760,
                    shared: false,
                    buffered: false
                )
                .CreateLogger();
        }

        public static EESLogger GetLoggerInstance
        {
            get
            {
                // Locking on every read keeps two threads from both constructing the logger. If
                // the constructor throws, _instance stays null and the next access tries again.
                lock (_lock)
                {
                    if (_instance == null)
                    {
                        _instance = new EESLogger();
                    }
                    return _instance;
                }
            }
        }

        /// <summary>
        /// Unknown type strings fall through to Debug, which is still written because the minimum
        /// level is Verbose.
        /// </summary>
        public void LogMessage(string messageType, string message)
        {
            switch (messageType)
            {
                case "Err":
                    Log.Error(message);
                    break;
                case "Info":
                    Log.Information(message);
                    break;
                case "Warning":
                    Log.Warning(message);
                    break;
                case "Dbg":
                default:
                    Log.Debug(message);
                    break;
            }
        }

        public void DisposeLogger()
        {
            Log.CloseAndFlush();
        }
    }
}
