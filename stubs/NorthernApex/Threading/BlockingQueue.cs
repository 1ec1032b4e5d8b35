// Stand-in for NorthernApex.Threading.BlockingQueue<T>: a thread-safe FIFO queue that is itself a
// WaitHandle, signalled while it holds items and unsignalled while empty, so it can be waited on
// with WaitHandle.WaitAny together with events. It keeps a private ManualResetEvent (set on
// Enqueue, reset when the last item is taken) and shares that event's OS handle through
// SafeWaitHandle (without owning it, so the handle is closed once, by the event).
namespace NorthernApex.Threading
{
    using System;
    using System.Collections.Generic;
    using System.Threading;

    using Microsoft.Win32.SafeHandles;

    public class BlockingQueue<T>
        : WaitHandle
    {
        private readonly object _Sync = new object();
        private readonly Queue<T> _Queue;
        private readonly ManualResetEvent _HasItems = new ManualResetEvent(false);

        /// <summary>
        /// Capacity is a hint for the initial size only; 0 (or less) means no hint. The queue is
        /// never bounded and Enqueue never blocks.
        /// </summary>
        public BlockingQueue(int Capacity)
        {
            _Queue = (Capacity > 0) ? new Queue<T>(Capacity) : new Queue<T>();
            SafeWaitHandle = new SafeWaitHandle(_HasItems.SafeWaitHandle.DangerousGetHandle(), false);
        }

        public bool IsEmpty
        {
            get
            {
                lock (_Sync)
                {
                    return _Queue.Count == 0;
                }
            }
        }

        public int Count
        {
            get
            {
                lock (_Sync)
                {
                    return _Queue.Count;
                }
            }
        }

        public void Enqueue(T Item)
        {
            lock (_Sync)
            {
                _Queue.Enqueue(Item);
                _HasItems.Set();
                Monitor.PulseAll(_Sync);
            }
        }

        /// <summary>Takes the oldest item, waiting for one while the queue is empty.</summary>
        public T Dequeue()
        {
            T Item;
            TryDequeue(Timeout.Infinite, out Item);
            return Item;
        }

        /// <summary>Takes the oldest item, waiting at most Timeout_ms; false when none came.</summary>
        public bool TryDequeue(int Timeout_ms, out T Item)
        {
            lock (_Sync)
            {
                if (_Queue.Count == 0)
                {
                    if (Timeout_ms == Timeout.Infinite)
                    {
                        while (_Queue.Count == 0)
                        {
                            Monitor.Wait(_Sync);
                        }
                    }
                    else
                    {
                        DateTime deadline = DateTime.UtcNow.AddMilliseconds(Math.Max(0, Timeout_ms));

                        while (_Queue.Count == 0)
                        {
                            int left = (int)(deadline - DateTime.UtcNow).TotalMilliseconds;

                            if ((left <= 0) || !Monitor.Wait(_Sync, left) && (_Queue.Count == 0))
                            {
                                Item = default(T);
                                return false;
                            }
                        }
                    }
                }

                Item = _Queue.Dequeue();

                if (_Queue.Count == 0)
                {
                    _HasItems.Reset();
                }

                return true;
            }
        }

        protected override void Dispose(bool explicitDisposing)
        {
            // Our SafeWaitHandle does not own the handle; the event closes it.
            base.Dispose(explicitDisposing);

            if (explicitDisposing)
            {
                _HasItems.Dispose();
            }
        }
    }
}
