/*
 * Runs a queued batch of Thread objects with at most maxMultiThreadCount alive at once. Threads
 * can be added or removed only while none is running. StartMultiThread then polls every 15 ms,
 * starts queued threads as slots free up, raises remainThreadCountChanged when the number left
 * changes, and pumps Windows Forms messages while it waits. It returns once the queue is empty and
 * no started thread is alive.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace net.beltero.bsl.utils
{
	/// <summary>
	/// 멀티쓰레드 매니저
	/// </summary>
	public class MultiThreadManager
	{
		private Queue threadQueue = new Queue();
		/// <summary>
		/// Holds every started thread, finished ones included, and is the source for the alive
		/// count. It is not cleared between runs.
		/// </summary>
		private List<Thread> workingThreadList = new List<Thread>();

		public int maxMultiThreadCount = 5;
		public event RemainThreadCountChanged remainThreadCountChanged;

		public MultiThreadManager()
		{
		}
		
		/// <summary>
		/// A null thread is ignored.
		/// </summary>
		public void AddThread(Thread thread)
		{
			if (GetAliveThreadCount() > 0)
			{
				throw new SsException("MultiThread is running.", new InvalidOperationException());
			}

			if (thread == null)
			{
				return;
			}
			
			threadQueue.Enqueue(thread);
		}

		/// <summary>
		/// Rebuilds the queue without the given thread and keeps the other threads in their order.
		/// </summary>
		public void RemoveThread(Thread thread)
		{
			if (GetAliveThreadCount() > 0)
			{
				throw new SsException("MultiThread is running.", new InvalidOperationException());
			}

			if (thread == null || !threadQueue.Contains(thread))
			{
				return;
			}
			
			// 느림.
			object[] queueArr = threadQueue.ToArray();
			threadQueue.Clear();

			for (int i = 0; i < queueArr.Length; i++)
			{
				if (queueArr[i] != thread)
				{
					threadQueue.Enqueue(queueArr[i]);
				}
			}
		}

		/// <summary>
		/// index counts from the head of the queue, where 0 is the next thread to start. An
		/// out-of-range index returns silently.
		/// </summary>
		public void RemoveThread(int index)
		{
			if (GetAliveThreadCount() > 0)
			{
				throw new SsException("MultiThread is running.", new InvalidOperationException());
			}

			if (index < 0 || threadQueue.Count <= index)
			{
				return;
			}

			object[] queueArr = threadQueue.ToArray();
			threadQueue.Clear();

			for (int i = 0; i < queueArr.Length; i++)
			{
				if (i != index)
				{
					threadQueue.Enqueue(queueArr[i]);
				}
			}
		}
		
		public void StartMultiThread()
		{
			int remainCount = threadQueue.Count;
			int totalThreadCount = remainCount;
			int aliveCount;
			// The first thread started is joined, so its work finishes before any other queued
			// thread starts. After that, threads run side by side.
			bool isVerySmallProcedure = true;
			do
			{
				aliveCount = GetAliveThreadCount();

				// At most one thread starts per pass, so filling 5 slots takes at least 5 passes
				// of about 15 ms each.
				if (threadQueue.Count != 0 && aliveCount < maxMultiThreadCount)
				{
					Thread thread = (Thread)threadQueue.Dequeue();
					workingThreadList.Add(thread);

					if (thread != null)
					{
						thread.IsBackground = true;
						thread.Start();
						if (isVerySmallProcedure)
						{
							isVerySmallProcedure = false;
							thread.Join();
						}
					}
				}

				aliveCount = GetAliveThreadCount();
				// remainCount is the number of threads queued plus alive. The event reports it
				// with the fixed total, for example (3, 10) when 3 of 10 threads are still queued
				// or running.
				if (remainCount != (threadQueue.Count + aliveCount))
				{
					Console.WriteLine("thread queue count = {1}, alive thread count = {0}", aliveCount, threadQueue.Count);
					remainCount = threadQueue.Count + aliveCount;

					if (remainThreadCountChanged != null)
					{
						remainThreadCountChanged(remainCount, totalThreadCount);
					}
				}

				// Spins while calling Application.DoEvents, which keeps a UI thread responsive
				// during the wait.
				Delay(15);

			} while (threadQueue.Count != 0 || aliveCount > 0);
		}

		public int GetAliveThreadCount()
		{
			// Rescans the whole list on every call, so the cost grows with the number of threads
			// started.
			return workingThreadList.FindAll(x => x.IsAlive).Count;
		}
		
		/// <summary>
		/// ms 만큼의 딜레이를 줌
		/// </summary>
		/// <param name="ms"></param>
		public void Delay(int ms)
		{
			Stopwatch watch = new Stopwatch();
			watch.Start();
			while (watch.ElapsedMilliseconds < ms)
			{
				new MethodInvoker(() => { Application.DoEvents(); }).Invoke();
			}
		}

		/// <summary>
		/// Receives the number of threads still queued or running and the number queued when
		/// StartMultiThread began.
		/// </summary>
		public delegate void RemainThreadCountChanged(int remainThreadCount, int totalThreadCount);

		
	}
}
