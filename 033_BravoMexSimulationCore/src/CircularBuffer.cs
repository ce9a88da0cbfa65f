using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

namespace BravoMex.Simulation.Core
{
	/// <summary>
	/// Circular buffer class to get a queue with a fixed number of elements.
	/// </summary>
	/// <typeparam name="T">Datatype of the circular buffer (queue)</typeparam>
	public class CircularBuffer<T>
	{
        /// <summary>
        /// The queue is thread-safe for single calls, but the count check and dequeue in Add must
        /// run under the write lock so that two writers cannot both see a full buffer and drop two
        /// elements.
        /// </summary>
        private readonly ConcurrentQueue<T> storage;
        private readonly ReaderWriterLockSlim reader_writer;
        private readonly int size;
        
		/// <summary>
		/// Constructor of the CircularBuffer class.
		/// </summary>
		/// <param name="size">Size of the circular buffer</param>
		public CircularBuffer(int size)
		{
            reader_writer = new ReaderWriterLockSlim();
            // A size below one would leave a buffer that can never hold an element, so it is
            // rejected here. The lock is already created at this point.
            if (size < 1)
			{
				throw new ArgumentException("Size for CircularBuffer is invalid!");
			}
            storage = new ConcurrentQueue<T>();
            this.size = size;
		}

		/// <summary>
		/// Returns an IEnumerable with the latest added elements of the buffer (in the correct order).
		/// </summary>
		/// <returns>An IEnumerable containing the lastest added elements.</returns>
		public IEnumerable<T> Latest()
		{
            // The snapshot is taken without the lock, so it may miss an Add that is still running.
            // The order is oldest first.
            return storage.ToArray();

        }

        /// <summary>
        /// Adds a new element to the circular buffer
        /// </summary>
        /// <param name="t">New element of type T</param>
		public void Add(T t)
		{
            reader_writer.EnterWriteLock();
            try
            {
                // Once the buffer is full, the oldest element is dropped before the new one goes
                // in. The count therefore never goes above size.
                if (storage.Count == size)
                {

                    storage.TryDequeue(out T result);
                }
                storage.Enqueue(t);
            }
            finally
            {
                reader_writer.ExitWriteLock();
            }
		}
	}
}
