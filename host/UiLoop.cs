// The phone's part on this machine: the one UI thread. Everything the app does on the main thread
// (commands, BeginInvokeOnMainThread, timers, animation frames, awaits that resume there) runs here,
// one piece at a time. Settle() waits until the app has gone quiet: nothing queued, no async handler
// of the app (lifecycle, command, event) still running, no HTTP request in flight, and no activity for
// a short while. NewProcess() starts the app's process anew: what the last one queued or awaits is dropped.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;

namespace Norrerex.Sit.Mobile.Host
{
    public static class UiLoop
    {
        private static readonly BlockingCollection<Action> Queue = new BlockingCollection<Action>();
        private static Thread _thread;
        private static int _running;
        private static long _lastActivity = Environment.TickCount64;
        private static int _httpInFlight;
        private static LoopContext _process = new LoopContext();
        private static readonly CultureInfo PhoneCulture = CultureInfo.CurrentCulture, PhoneUICulture = CultureInfo.CurrentUICulture;

        public static bool IsOnLoop => Thread.CurrentThread == _thread;

        internal static void Start()
        {
            _thread = new Thread(Run) { IsBackground = true, Name = "phone UI" };
            _thread.Start();
            DiagnosticListener.AllListeners.Subscribe(new HttpWatch());
        }

        /// <summary>The app's process ends and a new one begins (on the loop): the old one's queued work and awaits are dropped.</summary>
        internal static void NewProcess()
        {
            (CultureInfo.CurrentCulture, CultureInfo.CurrentUICulture) = (PhoneCulture, PhoneUICulture);   // the app may have set its own
            _process = new LoopContext();
            SynchronizationContext.SetSynchronizationContext(_process);
            while (Queue.TryTake(out _)) { }
        }

        public static void Post(Action action)
        {
            Touch();
            Queue.Add(action);
        }

        /// <summary>Runs the function on the UI loop and waits for its result (a task it returns is not awaited: use Settle).</summary>
        public static T Run<T>(Func<T> function)
        {
            if (IsOnLoop) return function();
            var done = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
            Post(() =>
            {
                try { done.SetResult(function()); }
                catch (Exception e) { done.SetException(e); }
            });
            return done.Task.GetAwaiter().GetResult();
        }

        public static void Run(Action action) => Run(() => { action(); return true; });

        /// <summary>
        /// Waits until nothing is queued or running, no async void of the app is unfinished, no request is
        /// out, no work handed to the thread pool (Task.Run) waits to start, and quietMs passed without
        /// activity; at most maxMs, then says so.
        /// </summary>
        public static void Settle(int quietMs = 300, int maxMs = 8000)
        {
            var watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < maxMs)
            {
                if (Queue.Count == 0 && Volatile.Read(ref _running) == 0 && Volatile.Read(ref _process.Pending) == 0
                    && Volatile.Read(ref _httpInFlight) == 0 && ThreadPool.PendingWorkItemCount == 0
                    && Environment.TickCount64 - Interlocked.Read(ref _lastActivity) >= quietMs)
                    return;
                Thread.Sleep(20);
            }
            Console.WriteLine($"[host] the app did not settle in {maxMs} ms");
        }

        private static void Touch() => Interlocked.Exchange(ref _lastActivity, Environment.TickCount64);

        private static void Run()
        {
            SynchronizationContext.SetSynchronizationContext(_process);
            foreach (var action in Queue.GetConsumingEnumerable())
            {
                Volatile.Write(ref _running, 1);
                try { action(); }
                catch (Exception e) { Report(e); }
                finally { Volatile.Write(ref _running, 0); Touch(); }
            }
        }

        // What would crash the app on the phone is printed instead, so the session goes on.
        internal static void Report(Exception e)
        {
            Console.WriteLine($"[phone] the app threw {e.GetType().Name}: {e.Message}");
            Console.Error.WriteLine(e);
        }

        // One a process: what comes back to the context of an ended process is dropped. It counts the
        // process's async void calls (started and finished through it) that have not finished.
        private sealed class LoopContext : SynchronizationContext
        {
            public int Pending;
            public override void Post(SendOrPostCallback d, object state) => UiLoop.Post(() => { if (this == _process) d(state); });
            public override void OperationStarted() => Interlocked.Increment(ref Pending);
            public override void OperationCompleted() => Interlocked.Decrement(ref Pending);
            public override void Send(SendOrPostCallback d, object state) => UiLoop.Run(() => d(state));
            public override SynchronizationContext CreateCopy() => this;
        }

        // Counts the app's HTTP requests in flight (System.Net.Http reports their start and stop).
        private sealed class HttpWatch : IObserver<DiagnosticListener>, IObserver<KeyValuePair<string, object>>
        {
            public void OnNext(DiagnosticListener listener)
            {
                if (listener.Name == "HttpHandlerDiagnosticListener") listener.Subscribe(this);
            }

            public void OnNext(KeyValuePair<string, object> e)
            {
                if (e.Key == "System.Net.Http.HttpRequestOut.Start") Interlocked.Increment(ref _httpInFlight);
                else if (e.Key == "System.Net.Http.HttpRequestOut.Stop") { Interlocked.Decrement(ref _httpInFlight); Touch(); }
            }

            public void OnCompleted() { }
            public void OnError(Exception error) { }
        }
    }
}
