// Stand-in for NorthernApex.Threading.ThreadManager: owns one background worker thread that runs
// ThreadMain, and a ShutDownEvent that Stop() sets so ThreadMain can leave its loop.
namespace NorthernApex.Threading
{
    using System;
    using System.Threading;

    using NorthernApex.Logger;

    public abstract class ThreadManager
    {
        /// <summary>How long Stop() waits for the worker to end.</summary>
        private const int STOP_TIMEOUT_MS = 5000;

        protected LogWriter _Log = LogWriter.Default;

        /// <summary>Set by Stop(); reset by Start(). ThreadMain waits on it.</summary>
        protected ManualResetEvent ShutDownEvent = new ManualResetEvent(false);

        private readonly object _Sync = new object();
        private Thread _Thread;

        public LogWriter Log
        {
            get { return _Log; }
        }

        public virtual string Name
        {
            get { return GetType().Name; }
        }

        protected abstract void ThreadMain();

        /// <summary>Starts the background worker; does nothing while it already runs.</summary>
        public void Start()
        {
            lock (_Sync)
            {
                if ((_Thread != null) && _Thread.IsAlive)
                {
                    return;
                }

                ShutDownEvent.Reset();
                _Thread = new Thread(Run);
                _Thread.IsBackground = true;
                _Thread.Name = Name;
                _Thread.Start();
            }
        }

        /// <summary>
        /// Sets ShutDownEvent and waits up to STOP_TIMEOUT_MS for the worker to end (no wait when
        /// called from the worker itself). The thread is never aborted.
        /// </summary>
        public void Stop()
        {
            Thread worker;

            lock (_Sync)
            {
                worker = _Thread;
            }

            ShutDownEvent.Set();

            if ((worker != null) && (worker != Thread.CurrentThread) && !worker.Join(STOP_TIMEOUT_MS))
            {
                _Log.Log(LogLevel.Warning, "{0}: worker thread did not stop within {1} ms.", Name, STOP_TIMEOUT_MS);
            }
        }

        private void Run()
        {
            try
            {
                ThreadMain();
            }
            catch (Exception ex)
            {
                // An exception escaping a background thread would end the process; log it instead.
                _Log.Log(LogLevel.Error, "{0}: worker thread ended by exception: {1}", Name, ex);
            }
        }
    }
}
