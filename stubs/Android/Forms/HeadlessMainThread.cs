// Stand-in for Android's main looper: one thread runs the app's UI work in the order it is posted.
using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace Xamarin.Forms.Platform.Android
{
    /// <summary>
    /// The app's main thread. Work posted to it runs one item at a time; code running on it keeps it
    /// as its synchronization context, so awaits come back to it, as on the device. Awaiting it
    /// moves the caller onto it.
    /// </summary>
    public sealed class HeadlessMainThread : SynchronizationContext
    {
        public static new HeadlessMainThread Current { get; } = new HeadlessMainThread();

        readonly BlockingCollection<(SendOrPostCallback callback, object state)> queue = new BlockingCollection<(SendOrPostCallback, object)>();
        readonly Thread thread;

        HeadlessMainThread()
        {
            thread = new Thread(Loop) { IsBackground = true, Name = "main" };
            thread.Start();
        }

        public bool IsCurrent => Thread.CurrentThread == thread;

        void Loop()
        {
            SetSynchronizationContext(this);
            foreach (var (callback, state) in queue.GetConsumingEnumerable())
            {
                try
                {
                    callback(state);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine(e);
                }
            }
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            queue.Add((d, state));
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            if (IsCurrent)
            {
                d(state);
                return;
            }
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                Post(_ =>
                {
                    try
                    {
                        d(state);
                    }
                    catch (Exception e)
                    {
                        error = e;
                    }
                    finally
                    {
                        done.Set();
                    }
                }, null);
                done.Wait();
            }
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        public Awaiter GetAwaiter()
        {
            return new Awaiter(this);
        }

        public readonly struct Awaiter : INotifyCompletion
        {
            readonly HeadlessMainThread main;

            public Awaiter(HeadlessMainThread main)
            {
                this.main = main;
            }

            public bool IsCompleted => main.IsCurrent;

            public void OnCompleted(Action continuation)
            {
                main.Post(_ => continuation(), null);
            }

            public void GetResult()
            {
            }
        }
    }
}
