// Stand-in for NorthernApex.Threading.BlockingQueue<T>: a thread-safe FIFO queue that is itself a
// WaitHandle, signalled while it holds items, so it can be waited on with WaitHandle.WaitAny
// together with events. It shares the OS handle of a private ManualResetEvent (set on Enqueue,
// reset when the last item is taken) without owning it, so only the event closes it.
namespace NorthernApex.Threading
{
    using System.Collections.Generic;
    using System.Threading;

    using Microsoft.Win32.SafeHandles;

    public class BlockingQueue<T>
        : WaitHandle
    {
        private readonly object _Sync = new object();
        private readonly Queue<T> _Queue;
        private readonly ManualResetEvent _HasItems = new ManualResetEvent(false);

        /// <summary>Capacity is a hint for the initial size only (0: none); the queue is not bounded.</summary>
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
            lock (_Sync)
            {
                while (_Queue.Count == 0)
                {
                    Monitor.Wait(_Sync);
                }

                T item = _Queue.Dequeue();

                if (_Queue.Count == 0)
                {
                    _HasItems.Reset();
                }

                return item;
            }
        }

        protected override void Dispose(bool explicitDisposing)
        {
            base.Dispose(explicitDisposing);

            if (explicitDisposing)
            {
                _HasItems.Dispose();
            }
        }
    }
}
