/*
 * Runs a subscriber's work on a thread-pool timer, first after 5 seconds and then every 30
 * seconds, and refuses to start a new run while the previous Tick handler is still busy. Start
 * creates the timer once, Stop disposes it, and Dispose marks the instance so later Start calls
 * and callbacks do nothing. A lock-guarded running flag is set in OnTimer and cleared in its
 * finally block, and IsRunning reads the same flag.
 */
using System;
using System.Threading;
using App.Resources;

namespace App.Scheduling
{
    /// <summary>定时任务调度：到点在后台线程调用回调里的同步流程。</summary>
    public sealed class RepeatingTimer : IDisposable
    {
        private readonly object _sync = new object();
        private Timer _timer;
        private bool _running;
        private bool _disposed;

        /// <summary>是否正在执行同步（供 UI 防并发）。</summary>
        public bool IsRunning
        {
            get
            {
                lock (_sync)
                {
                    return _running;
                }
            }
        }

        public event Action Tick;

        public void Start()
        {
            if (_disposed)
                return;

            // A repeated Start is ignored while a timer exists, so it never replaces the running
            // schedule.
            if (_timer != null)
                return;

            // 5 秒后首次触发，之后每 30 秒一次。
            _timer = new Timer(OnTimer, null, TimeSpan.FromSeconds(5), TimeSpan.FromSeconds(30));
            FileLogger.Info(LazyStringTable.PC());
        }

        public void Stop()
        {
            if (_timer != null)
            {
                _timer.Dispose();
                _timer = null;
                FileLogger.Info(LazyStringTable.Pc());
            }
        }

        private void OnTimer(object state)
        {
            lock (_sync)
            {
                // A tick that arrives while a run is active is dropped, not queued. For example, a
                // handler taking 40 s under the 30 s period loses the tick at 30 s and runs again
                // at the next free tick.
                if (_running || _disposed)
                    return;
                _running = true; // 占住“执行中”标志，防止重入。
            }

            try
            {
                Tick?.Invoke(); // 没有订阅时也安静返回。
            }
            catch (Exception ex)
            {
                // Handler exceptions are logged and swallowed, so one failed run does not stop
                // later ticks.
                FileLogger.LogException(LazyStringTable.PD(), ex);
            }
            finally
            {
                // 执行完毕后归位。
                lock (_sync)
                {
                    _running = false;
                }
            }
        }

        public void Dispose()
        {
            _disposed = true;
            Stop();
        }
    }
}
