/*
 * Decides when the service has been idle long enough to stop. Callers record activity with
 * RefreshLastAccessedTime. After StartConnectionCheckerTask, a background loop wakes every period.
 * Once the inactivity limit is found expired twice in a row, one period apart, it signals the
 * event that releases WaitForNoConnectionTimeout.
 */
namespace ExternalExecutionService
{
    /// <summary>
    /// Manages EES service lifecycle such as working with timeouts
    /// </summary>
    internal class LifecycleManager
    {
        /// <summary>
        /// The field is volatile so the loop sees a change made on another thread; the loop also
        /// clears it itself before signalling.
        /// </summary>
        private volatile bool _connectionStatusCheckerActive = true;
        private int _connectionStatusCheckerTaskPeriodSeconds;
        private int _connectionInactivityPeriodSeconds;
        private EventWaitHandle _eventIsProcessDone;
        private Task _connectionStatusCheckerTask;
        private object _lastAccessedLock = new object();
        private DateTime _lastAccessed;
        /// <summary>
        /// Reads and writes go through a lock so a check never sees a half-written DateTime. Until
        /// the first refresh the value is DateTime.MinValue, so a check finds the timeout already
        /// expired.
        /// </summary>
        private DateTime LastAccessed
        {
            get
            {
                lock (_lastAccessedLock)
                {
                    return _lastAccessed;
                }
            }
            set
            {
                lock (_lastAccessedLock)
                {
                    _lastAccessed = value;
                }
            }
        }

        public LifecycleManager(int connectionStatusCheckerTaskPeriodSeconds, int connectionInactivityPeriodSeconds)
        {
            // Because the handle is AutoReset, one Set releases a single waiter and the handle
            // then resets itself.
            _eventIsProcessDone = new EventWaitHandle(false, EventResetMode.AutoReset);
            _connectionInactivityPeriodSeconds = connectionInactivityPeriodSeconds;
            _connectionStatusCheckerTaskPeriodSeconds = connectionStatusCheckerTaskPeriodSeconds;
        }

        private async Task ConnectionStatusCheckerAsync()
        {
            while (_connectionStatusCheckerActive)
            {
                // Example: with a 30 s period and a 300 s limit, a last access at time T is first
                // seen as expired on the first wake after T+300. The stop is signalled about 30 s
                // later, provided nothing refreshed the time meanwhile.
                await Task.Delay(_connectionStatusCheckerTaskPeriodSeconds * 1000);
                if (TimeoutExpired(_connectionInactivityPeriodSeconds))
                {
                    // Do a second check with a delay to make sure we do not accept connections after timeout expired. 
                    Console.WriteLine($"{DateTime.Now}: TimeoutExpired in ConnectionStatusCheckerAsync task\n");
                    await Task.Delay(_connectionStatusCheckerTaskPeriodSeconds * 1000);
                    if (TimeoutExpired(_connectionInactivityPeriodSeconds))
                    {
                        _connectionStatusCheckerActive = false;
                        Console.WriteLine($"{DateTime.Now}: No more connections so connection checker set to false\n");
                        _eventIsProcessDone.Set();
                    }
                }
            }
        }
        public void RefreshLastAccessedTime()
        {
            LastAccessed = DateTime.Now;
        }

        private bool TimeoutExpired(int timeoutSeconds)
        {
            DateTime limit = LastAccessed.Add(new TimeSpan(0, 0, timeoutSeconds));
            // Returns true only when the limit is strictly earlier than now; a limit equal to now
            // is not yet expired.
            return limit.CompareTo(DateTime.Now) == -1;
        }
        public void WaitForNoConnectionTimeout()
        {
            _eventIsProcessDone.WaitOne();
        }
        public void StartConnectionCheckerTask()
        {
            _connectionStatusCheckerActive = true;
            _connectionStatusCheckerTask = ConnectionStatusCheckerAsync();
        }
    }
}
