/*
 * Coordinates several processes through named system mutexes and builds shared variables on top of
 * them, each a named memory-mapped block guarded by its own companion mutex. ProcessSharedMutex
 * offers blocking acquire/release, delegate wrappers that release in finally, and an async acquire
 * that parks a dedicated thread holding the mutex until the returned releaser is signalled.
 * ProcessSharedVariable creates or opens the block and a mutex named after it plus ".MemLock".
 * ProcessSharedBool and ProcessSharedInt read and write one value at offset 0, while
 * ProcessSharedList<T> stores a 4-byte count followed by the elements and rewrites the whole list
 * on every change.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;

/// <summary>
/// Power class to use when several programs have to syncrhonize (e.g. to access a shared memory, see other classes like ProcessSharedVariable, ProcessSharedList, etc.)
/// </summary>
/// <remarks>
/// Not in BravoMex.Infrastructure.Threading namespace since it should only be used for 'multi-process' exchange (it is preferable to use monitor or other .NET mecanism for intra-process mecanisms like race conditions)
/// </remarks>
namespace BravoMex.Infrastructure.MultiProcess
{
	public class ProcessSharedMutex : IDisposable
	{
		/// <summary>
		/// Handed out by AcquireAsync; releasing signals the thread that owns the mutex and then
		/// waits until that thread has actually released it.
		/// </summary>
		public class AsyncLockReleaser					// to be used with a single call to AcquireAsync() and a single call to ReleaseAsync()
		{
			private readonly ManualResetEventSlim releaseCalled;
			private readonly TaskCompletionSource<bool> releaseCompleteTaskCompletionSource;
			private readonly object lockObject = new object();
			private bool releaseAlreadyCalled;

			internal AsyncLockReleaser(ManualResetEventSlim releaseCalled, TaskCompletionSource<bool> releaseCompleteTaskCompletionSource)
			{
				this.releaseCalled = releaseCalled;
				this.releaseCompleteTaskCompletionSource = releaseCompleteTaskCompletionSource;
			}

			public async Task ReleaseAsync()
			{
				lock (lockObject)
				{
					// A second ReleaseAsync returns at once without waiting, so only the first
					// caller observes the release completing.
					if (releaseAlreadyCalled) return;
					releaseAlreadyCalled = true;
				}

				releaseCalled.Set();
				await releaseCompleteTaskCompletionSource.Task;
			}
		}

		private readonly string mutexName;
		private readonly Mutex mutex;
		private readonly ILogger logger;

		/// <summary>
		/// Instances built with the same name, in one process or many, share one system mutex;
		/// createdNew tells whether this call created it.
		/// </summary>
		public ProcessSharedMutex(string name, out bool createdNew, ILoggerProvider loggerProvider = null)
		{
			loggerProvider = loggerProvider ?? NullLoggerProvider.Instance;
			logger = loggerProvider.CreateLogger(nameof(ProcessSharedMutex));

			mutexName = name;
			mutex = new Mutex(false, name, out createdNew);
		}

		public void Acquire()							// warning: IPC mechanism, our lock uses a system mutex
		{
			Acquire(-1);
		}

		/// <returns>true if the mutex to be acquired, false if timeout from our sharedMutex point of view.</returns>
		public bool Acquire(int timeoutInMs)			// warning: IPC mechanism, our lock uses a system mutex
		{
			try
			{
				logger.LogDebug("Mutex about to acquire [{0}]", mutexName);
				bool acquired = mutex.WaitOne(timeoutInMs);
				if (!acquired)
				{
					logger.LogWarning("Mutex failed to acquire in {0}ms [{1}]", timeoutInMs, mutexName);
					return false;
				}

				logger.LogDebug("Mutex acquired [{0}]", mutexName);
				return true;
			}
			catch (AbandonedMutexException)
			{ }

			// Reached only after AbandonedMutexException: a previous owner ended without
			// releasing, yet the wait still gives ownership to this thread, so it counts as
			// acquired.
			return true;
		}

		public void Release()
		{
			logger.LogDebug("Mutex about to release [{0}]", mutexName);
			// ReleaseMutex must run on the thread that acquired the mutex, once per acquire, since
			// the owning thread can acquire a system mutex again.
			mutex.ReleaseMutex();
			logger.LogDebug("Mutex released [{0}]", mutexName);
		}

		public Task<AsyncLockReleaser> AcquireAsync()
		{
			var acquireTaskCompletionSource = new TaskCompletionSource<AsyncLockReleaser>();
			// A long-running task gets its own thread because mutex ownership belongs to a thread
			// and awaiting callers may resume elsewhere; this thread acquires, waits for the
			// release signal, then releases.
			Task.Factory.StartNew(
				() =>
				{
					try
					{
						try
						{
							logger.LogDebug("Mutex (async) about to acquire [{0}]", mutexName);
							mutex.WaitOne();
							logger.LogDebug("Mutex (async) acquired [{0}]", mutexName);
						}
						catch (AbandonedMutexException)
						{ }

						var releaseCalled = new ManualResetEventSlim();
						var releaseCompleteTaskCompletionSource = new TaskCompletionSource<bool>();
						var asyncLockReleaser = new AsyncLockReleaser(releaseCalled, releaseCompleteTaskCompletionSource);
						// The caller's task completes here while this thread keeps holding the
						// mutex.
						acquireTaskCompletionSource.SetResult(asyncLockReleaser);

						releaseCalled.Wait();		// at this point the caller has an exclusive access thanks to the mutex, it seems better to keep the mutex acquired+locked until released here (otherwise some other stuffs could access the mutex, and finally a release that waits forever because it lost its acquire request...)

						logger.LogDebug("Mutex (async) about to release [{0}]", mutexName);
						mutex.ReleaseMutex();
						logger.LogDebug("Mutex (async)released [{0}]", mutexName);
						// Completes the task awaited by ReleaseAsync only once the mutex is really
						// released.
						releaseCompleteTaskCompletionSource.SetResult(true);

						releaseCalled.Dispose();
					}
					catch (Exception ex)
					{
						// A failure before SetResult, such as from WaitOne, faults the task
						// returned to the caller.
						acquireTaskCompletionSource.TrySetException(ex);
					}
				}, CancellationToken.None, TaskCreationOptions.LongRunning, TaskScheduler.Default);

			return acquireTaskCompletionSource.Task;
		}

		public void InvokeLocked(Action actionToInvoke)
		{
			// Waits without limit; Release runs in finally, so an exception from the delegate
			// still frees the mutex.
			Acquire();
			try
			{
				actionToInvoke.Invoke();
			}
			finally
			{
				Release();
			}
		}

		public T InvokeLocked<T>(Func<T> funcToInvoke)
		{
			Acquire();
			try
			{
				return funcToInvoke.Invoke();
			}
			finally
			{
				Release();
			}
		}

		public void Dispose()
		{
			mutex?.Dispose();
		}
	}

	public abstract class ProcessSharedVariable : IDisposable
	{
		/// <summary>
		/// Name of the memory-mapped block, also the prefix of the guarding mutex and the text of
		/// ObjectDisposedException.
		/// </summary>
		protected readonly string SharedMemoryName;
		private readonly System.IO.MemoryMappedFiles.MemoryMappedFile sharedMemory;
		protected readonly System.IO.MemoryMappedFiles.MemoryMappedViewAccessor SharedMemoryView;
		/// <summary>
		/// Named after the block plus ".MemLock", so every process opening the same name serializes
		/// access to the same memory.
		/// </summary>
		protected ProcessSharedMutex MemoryLock;
		private bool isDisposed;

		protected ProcessSharedVariable(string name, int size, ILoggerProvider loggerProvider)
		{
			if (string.IsNullOrWhiteSpace(name)) throw new ArgumentNullException(nameof(name));

			SharedMemoryName = name;
			// CreateOrOpen attaches to an existing block of that name or creates one of the given
			// size; the view spans bytes 0 to size, so processes sharing a name need matching
			// sizes.
			sharedMemory = System.IO.MemoryMappedFiles.MemoryMappedFile.CreateOrOpen(SharedMemoryName, size, System.IO.MemoryMappedFiles.MemoryMappedFileAccess.ReadWrite);
			SharedMemoryView = sharedMemory.CreateViewAccessor(0, size);
			MemoryLock = new ProcessSharedMutex(SharedMemoryName + ".MemLock", out _, loggerProvider);
		}

		protected void ThrowIfDisposed()
		{
			if (isDisposed) throw new ObjectDisposedException(SharedMemoryName);
		}

		public void Dispose()
		{
			if (!isDisposed)
			{
				sharedMemory?.Dispose();
				SharedMemoryView?.Dispose();
				MemoryLock?.Dispose();
				isDisposed = true;
			}
		}
	}

	public class ProcessSharedBool : ProcessSharedVariable
	{
		/// <summary>
		/// One byte at offset 0 holds the flag.
		/// </summary>
		public ProcessSharedBool(string name, ILoggerProvider loggerProvider = null) : base(name, 1, loggerProvider)
		{ }

		public bool Value
		{
			get
			{
				ThrowIfDisposed();
				MemoryLock.Acquire();
				try
				{
					return SharedMemoryView.ReadBoolean(0);
				}
				finally
				{
					MemoryLock.Release();
				}
			}
			set
			{
				ThrowIfDisposed();
				MemoryLock.Acquire();
				try
				{
					SharedMemoryView.Write(0, value);
				}
				finally
				{
					MemoryLock.Release();
				}
			}
		}
	}

	public class ProcessSharedInt : ProcessSharedVariable
	{
		/// <summary>
		/// Four bytes at offset 0 hold the value.
		/// </summary>
		public ProcessSharedInt(string name, ILoggerProvider loggerProvider = null) : base(name, 4, loggerProvider)
		{ }

		public int Value
		{
			get
			{
				ThrowIfDisposed();
				MemoryLock.Acquire();
				try
				{
					return SharedMemoryView.ReadInt32(0);
				}
				finally
				{
					MemoryLock.Release();
				}
			}
			set
			{
				ThrowIfDisposed();
				MemoryLock.Acquire();
				try
				{
					SharedMemoryView.Write(0, value);
				}
				finally
				{
					MemoryLock.Release();
				}
			}
		}
	}

	public class ProcessSharedList<T> : ProcessSharedVariable, System.Collections.Generic.IList<T> where T : struct
	{
		/// <summary>
		/// Largest element count allowed after the distinct step; a write above it throws.
		/// </summary>
		private readonly int maxCapacity;
		private readonly bool ensureDistinctValues;

		/// <summary>
		/// Layout is an Int32 count at offset 0 followed by elements from offset 4; for int with
		/// maxCapacity 10 that gives 4 + 10 * 4 = 44 bytes.
		/// </summary>
		public ProcessSharedList(string name, int maxCapacity, bool ensureDistinctValues = true, ILoggerProvider loggerProvider = null) : base(name, size: 4 + maxCapacity * System.Runtime.CompilerServices.Unsafe.SizeOf<T>(), loggerProvider: loggerProvider)
		{
			this.maxCapacity = maxCapacity;
			this.ensureDistinctValues = ensureDistinctValues;
		}

		// Simple implementation of IList

		public void AcquireLock()
		{
			ThrowIfDisposed();
			// Exposes the mutex for multi-step sequences; members called in between on the same
			// thread re-acquire it as nested ownership, and each AcquireLock needs one ReleaseLock
			// on that thread.
			MemoryLock.Acquire();
		}

		public void ReleaseLock()
		{
			ThrowIfDisposed();
			MemoryLock.Release();
		}

		public void Add(T item)
		{
			ThrowIfDisposed();
			MemoryLock.Acquire();
			try
			{
				// Each change reads the whole list, edits the copy and writes it back while
				// holding the lock, so readers through this class see either the old list or the
				// new one.
				var list = ReadListFromSharedMemory_unsafe();
				list.Add(item);
				WriteListToSharedMemory_unsafe(list);
			}
			finally
			{
				MemoryLock.Release();
			}
		}

		public void Clear()
		{
			ThrowIfDisposed();
			MemoryLock.Acquire();
			try
			{
				// Writing an empty array stores count 0; the old element bytes remain but are
				// never read.
				WriteListToSharedMemory_unsafe(Array.Empty<T>());
			}
			finally
			{
				MemoryLock.Release();
			}
		}

		public bool Contains(T item)
		{
			ThrowIfDisposed();
			MemoryLock.Acquire();
			try
			{
				return ReadListFromSharedMemory_unsafe().Contains(item);
			}
			finally
			{
				MemoryLock.Release();
			}
		}

		public void CopyTo(T[] array, int arrayIndex)
		{
			ThrowIfDisposed();
			MemoryLock.Acquire();
			try
			{
				ReadListFromSharedMemory_unsafe().CopyTo(array, arrayIndex);
			}
			finally
			{
				MemoryLock.Release();
			}
		}

		public bool Remove(T item)
		{
			ThrowIfDisposed();
			MemoryLock.Acquire();
			try
			{
				var list = ReadListFromSharedMemory_unsafe();
				var itemWasRemoved = list.Remove(item);
				// Memory is rewritten only when an element was actually removed.
				if (itemWasRemoved) WriteListToSharedMemory_unsafe(list);
				return itemWasRemoved;
			}
			finally
			{
				MemoryLock.Release();
			}
		}

		public int Count
		{
			get
			{
				ThrowIfDisposed();
				MemoryLock.Acquire();
				try
				{
					return ReadListFromSharedMemory_unsafe().Count;
				}
				finally
				{
					MemoryLock.Release();
				}
			}
		}

		bool System.Collections.Generic.ICollection<T>.IsReadOnly => false;

		public int IndexOf(T item)
		{
			ThrowIfDisposed();
			MemoryLock.Acquire();
			try
			{
				return ReadListFromSharedMemory_unsafe().IndexOf(item);
			}
			finally
			{
				MemoryLock.Release();
			}
		}

		public void Insert(int index, T item)
		{
			ThrowIfDisposed();
			MemoryLock.Acquire();
			try
			{
				var list = ReadListFromSharedMemory_unsafe();
				// With ensureDistinctValues, Distinct keeps the first occurrence: inserting 5 at
				// index 0 of [3, 5] gives [5, 3, 5], stored as [5, 3]; an Add of an existing value
				// is dropped the same way.
				list.Insert(index, item);
				WriteListToSharedMemory_unsafe(list);
			}
			finally
			{
				MemoryLock.Release();
			}
		}

		public void RemoveAt(int index)
		{
			ThrowIfDisposed();
			MemoryLock.Acquire();
			try
			{
				var list = ReadListFromSharedMemory_unsafe();
				list.RemoveAt(index);
				WriteListToSharedMemory_unsafe(list);
			}
			finally
			{
				MemoryLock.Release();
			}
		}

		public T this[int index]
		{
			get
			{
				ThrowIfDisposed();
				MemoryLock.Acquire();
				try
				{
					return ReadListFromSharedMemory_unsafe()[index];
				}
				finally
				{
					MemoryLock.Release();
				}
			}
			set
			{
				ThrowIfDisposed();
				MemoryLock.Acquire();
				try
				{
					var list = ReadListFromSharedMemory_unsafe();
					list[index] = value;
					WriteListToSharedMemory_unsafe(list);
				}
				finally
				{
					MemoryLock.Release();
				}
			}
		}

		// Explicit interface implementation

		System.Collections.Generic.IEnumerator<T> System.Collections.Generic.IEnumerable<T>.GetEnumerator()
		{
			ThrowIfDisposed();
			MemoryLock.Acquire();
			try
			{
				// The enumerator walks a copy taken under the lock, so iteration runs after the
				// lock is freed and does not see later changes.
				return ReadListFromSharedMemory_unsafe().GetEnumerator();
			}
			finally
			{
				MemoryLock.Release();
			}
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			ThrowIfDisposed();
			MemoryLock.Acquire();
			try
			{
				return ReadListFromSharedMemory_unsafe().GetEnumerator();
			}
			finally
			{
				MemoryLock.Release();
			}
		}

		/// <summary>
		/// Warning: <see cref="MemoryLock"/> mutex has to be locked before calling this method and unlocked right after it ends.
		/// </summary>
		private System.Collections.Generic.List<T> ReadListFromSharedMemory_unsafe()
		{
			// A freshly created block is zero-filled, so its count reads 0 and the list starts
			// empty.
			SharedMemoryView.Read(0, out int currentCount);

			T[] array = new T[currentCount];
			SharedMemoryView.ReadArray(4, array, 0, currentCount);

			return array.ToList();
		}

		/// <summary>
		/// Warning: <see cref="MemoryLock"/> mutex has to be locked before calling this method and unlocked right after it ends.
		/// </summary>
		private void WriteListToSharedMemory_unsafe(System.Collections.Generic.IReadOnlyCollection<T> list)
		{
			if (ensureDistinctValues) list = list.Distinct().ToArray();

			// Checked before anything is written, so an overflow leaves shared memory unchanged.
			if (list.Count > maxCapacity) throw new InvalidOperationException("Max capacity of " + SharedMemoryName + " exceeded");

			SharedMemoryView.Write(0, list.Count);
			SharedMemoryView.WriteArray(4, list.ToArray(), 0, list.Count);
		}
	}
}
