/*
 * Thread-safe FIFO queue whose Dequeue blocks until an item arrives, using a semaphore that is
 * released once per Enqueue and awaited once per Dequeue to count queued items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace LoggerdotNET
{
    public class BlockingQueue<T>
    {
        private Queue<T> _queue;
        Semaphore sem = new Semaphore(0, int.MaxValue);
        public BlockingQueue(int count)
        {
            _queue = new Queue<T>(count);
        }

        public int Count
        {
            get
            {
                return _queue.Count();
            }
        }

        public void Enqueue(T item)
        {
            lock (_queue)
            {
                _queue.Enqueue(item);
            }
            sem.Release();
        }

        public T Dequeue()
        {
            // Waiting before locking keeps a blocked consumer from holding the lock, and each
            // permit matches one queued item.
            sem.WaitOne();
            lock (_queue)
            {
                return _queue.Dequeue();
            }
        }

    }
}
