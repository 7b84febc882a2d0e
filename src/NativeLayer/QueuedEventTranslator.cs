using System;
using System.Collections.Generic;
using System.Threading;
using System.Runtime.InteropServices;

namespace NativeLayer
{
	/// <summary>
	/// This is the base class for the SBILEventTranslator and the RendererEventTranslator.
	/// </summary>
	internal abstract class EventTranslator
	{
		internal abstract void Translate(object eventArgsPtr);
	}


	/// <summary>
	/// Summary description for QueuedEventTranslator.
	/// </summary>
	internal abstract class QueuedEventTranslator : EventTranslator, IDisposable
	{
		#region QueuedEvent private class

		/// <summary>
		/// Pairs a translator with its args. Disposing it also disposes the args when they are
		/// IDisposable. A null translator is the stop marker for the queue thread.
		/// </summary>
		private class QueuedEvent : IDisposable
		{
			internal QueuedEvent(QueuedEventTranslator eventTranslatorPtr, object eventArgsPtr)
			{
				m_eventTranslatorPtr = eventTranslatorPtr;
				m_eventArgsPtr = eventArgsPtr;
			}

			private QueuedEventTranslator m_eventTranslatorPtr;
			private object m_eventArgsPtr;

			internal QueuedEventTranslator Translator
			{
				get { return m_eventTranslatorPtr; }
			}

			internal object Arguments
			{
				get { return m_eventArgsPtr; }
			}

			protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
			{
				// called via myClass.Dispose().
				// OK to use any private object references.
				if (disposing)
				{
					IDisposable p = m_eventArgsPtr as IDisposable;
					if (p != null)
						p.Dispose();
				}
			}


			#region IDisposable Members

			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}

			#endregion
		} // QueuedEvent
		#endregion

		#region CTOR, DTOR

		/// <summary>
		/// The first instance creates the shared queue, its signal and the thread that serves it.
		/// Once the count fell to zero and that thread ended, the next instance starts them anew.
		/// </summary>
		protected QueuedEventTranslator()
		{
			if (m_instanceCount == 0)
			{
				m_eventQueuePtr = new List<QueuedEvent>();
				m_eventToResumeQueueMonitorPtr = new AutoResetEvent(false);
				m_eventQueueMonitorPtr = new Thread(new ThreadStart(DoMonitoring));
				m_eventQueueMonitorPtr.IsBackground = true;
				m_eventQueueMonitorPtr.Start();
			}
			m_instanceCount++;
		}
		
		protected abstract void TranslateQueued(object eventArgsPtr);
		
		#endregion

		#region Static Constructors and Destructors

		/// <summary>
		/// When i is zero, kill it the thread. When it's construction
		/// happens, inrement it. When it's destruction happends, 
		/// decrement it.
		/// </summary>
		private static int m_instanceCount = 0;

		private bool m_isDisposed = false;

		#endregion

		#region Public members

		#region IDisposable Members

		/// <summary>
		/// Explicit disposal drops this translator's pending events, then lowers the shared count,
		/// once: a translator disposed again no longer counts.
		/// When the count reaches zero, it queues the stop marker and spins until the queue thread
		/// exits.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing && !m_isDisposed) // called via myClass.Dispose(). OK to use any private object references.
			{
				m_isDisposed = true;
				ClearEventQueue();

				m_instanceCount--;
				if (m_instanceCount == 0)
				{
					TerminateMonitor();
					while (m_eventQueueMonitorPtr.IsAlive == true)
					{
						Thread.Sleep(0);
					}
				}
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion

		internal override void Translate(object eventArgsPtr)
		{
			PutEventIntoQueue(new QueuedEvent(this, eventArgsPtr));
		}

		/// <summary>
		/// Removes and disposes only this translator's events, under the queue lock, and keeps
		/// other events in order. The index advances only when nothing was removed, because
		/// RemoveAt shifts the list.
		/// </summary>
		internal void ClearEventQueue()
		{
			QueuedEvent eventPtr = null;
			if (m_eventQueuePtr != null)
			{
				Monitor.Enter(SyncRoot);

				int iEvent = 0;
				while (iEvent != m_eventQueuePtr.Count)
				{
					eventPtr = m_eventQueuePtr[iEvent];
					if (eventPtr.Translator == this)
					{
						m_eventQueuePtr.RemoveAt(iEvent);
						IDisposable p = eventPtr as IDisposable;
						if (p != null) p.Dispose();
					}
					else iEvent = iEvent + 1;
				}

				Monitor.Exit(SyncRoot);
			}
		}

		#endregion

		#region Protected Members

		/// <summary>
		/// Count is read without the lock, so the value can be stale at once.
		/// </summary>
		internal int EventCount
		{
			get
			{
				return m_eventQueuePtr.Count;
			}
		}

		/// <summary>
		/// The null translator makes DoMonitoring return. Events queued after it never run.
		/// </summary>
		protected void TerminateMonitor()
		{
			PutEventIntoQueue(new QueuedEvent(null, null));
		}

		#endregion

		#region Private Members

		#region Private Properties

		/// <summary>
		/// Every translator shares one lock, the queue list's SyncRoot.
		/// </summary>
		private static object SyncRoot
		{
			get { return ((System.Collections.ICollection)m_eventQueuePtr).SyncRoot; }
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// A single consumer loop serves every translator. It waits for the signal and then drains
		/// the queue in order. Each event is taken under the lock but run outside it, so handlers
		/// can enqueue without blocking.
		/// </summary>
		private static void DoMonitoring()
		{
			QueuedEvent eventPtr = null;

			while (true)
			{
				m_eventToResumeQueueMonitorPtr.WaitOne();
				Object objectReference = null;
				QueuedEventTranslator eventTranslatorPtr = null;
				while (m_eventQueuePtr.Count != 0)
				{
					Monitor.Enter(SyncRoot);
					if (m_eventQueuePtr.Count == 0) // another translator's Dispose cleared it since the count was read
					{
						Monitor.Exit(SyncRoot);
						break;
					}
					eventPtr = m_eventQueuePtr[0];
					m_eventQueuePtr.RemoveAt(0);
					Monitor.Exit(SyncRoot);

					if (eventPtr.Translator == null) // special case, terminate thread
					{
						IDisposable p = eventPtr as IDisposable;
						if (p != null) p.Dispose();
						return;
					}

					eventTranslatorPtr = eventPtr.Translator;
					objectReference = eventPtr.Arguments;
					eventTranslatorPtr.TranslateQueued(objectReference);

					System.IDisposable p1 = eventPtr as System.IDisposable;
					if (p1 != null) p1.Dispose();
				} // Go to sleep...
			} // while (true)
		}

		/// <summary>
		/// Adds the event under the lock, then wakes the consumer. Sleep(0) yields so the consumer
		/// can run.
		/// </summary>
		private void PutEventIntoQueue(QueuedEvent eventPtr)
		{
			Monitor.Enter(SyncRoot);
			m_eventQueuePtr.Add(eventPtr);
			Monitor.Exit(SyncRoot);

			m_eventToResumeQueueMonitorPtr.Set();
			Thread.Sleep(0);
		}

		#endregion

		#region Private Static Members

		private static Thread m_eventQueueMonitorPtr;
		private static AutoResetEvent m_eventToResumeQueueMonitorPtr;
		private static List<QueuedEvent> m_eventQueuePtr;

		#endregion

		#endregion

	}
}
