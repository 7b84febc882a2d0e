/*
 * Tests how queued events are delivered. Events of one wrapper keep their order on a single queue
 * thread that is not the caller's. Disposing a wrapper drops its own pending events, and a
 * translator's Dispose can run while the queue thread waits. The tests also check the reference
 * count of a disposed wrapper and IsEqual between wrappers. Gates built from ManualResetEventSlim
 * hold the queue thread or a Dispose at known points, and each wait is capped at ten seconds.
 */
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using NativeLayer;
using SBIL;
using Xunit;

namespace RendaVio.SBILBridge.Tests
{
	public unsafe class EventDeliveryTests
	{
		[Fact]
		public void EventsOfOneObject_ArriveInOrder_OnOneQueueThread()
		{
			using (Session session = new Session())
			{
				Input input = session.Own(session.SelectInput(0));
				BlockingCollection<Notice> notices = new BlockingCollection<Notice>();
				input.AsyncEvent += session.Record(notices);

				// Each load passes i as its flags, and the loaded event's Param echoes them, so
				// Params 0 to 39 in issue order prove the ordering.
				for (int i = 0; i < 40; i++)
					session.Own(input.LoadConfig((InputConfigFlags)i));

				Notice[] received = Enumerable.Range(0, 40).Select(i => Session.Next(notices)).ToArray();
				Assert.Equal(Enumerable.Range(0, 40).Select(i => (uint)i), received.Select(n => n.Param));
				Assert.Single(received.Select(n => n.Thread).Distinct());
				Assert.NotSame(Thread.CurrentThread, received[0].Thread);
			}
		}

		[Fact]
		public void DisposingAWrapper_DropsOnlyItsOwnPendingEvents()
		{
			using (Session session = new Session())
			{
				Input input = session.SelectInput(1);
				ManualResetEventSlim started = new ManualResetEventSlim();
				ManualResetEventSlim gate = new ManualResetEventSlim();
				BlockingCollection<uint> inputCodes = new BlockingCollection<uint>();
				// After recording its first code, the handler blocks the queue thread on gate, so
				// every later event stays queued until gate.Set.
				input.AsyncEvent += eventArgs =>
				{
					inputCodes.Add(eventArgs.Code);
					started.Set();
					gate.Wait();
				};
				BlockingCollection<Notice> deviceNotices = new BlockingCollection<Notice>();
				session.Device.NotificationEvent += new NotificationEventHandler(session.Record(deviceNotices));

				session.Own(input.LoadConfig(InputConfigFlags.SbilInputAttrInput));
				Assert.True(started.Wait(10000));
				session.Own(input.SaveConfig(InputConfigFlags.SbilInputAttrInput));
				session.Own(session.Device.LoadConfig(DeviceConfigFlags.SbilSbcfgAttrLan));
				// The input is disposed while its save event is still queued behind the blocked
				// handler, and the device's load event is queued after it.
				input.Dispose();
				gate.Set();

				// The device event must still arrive, while the input handler saw only the first
				// event; the save queued for the disposed input was dropped.
				Assert.Equal(22u, Session.Next(deviceNotices).Code);
				Assert.Equal(new uint[] { 21 }, inputCodes.ToArray());
			}
		}

		/// <summary>
		/// TranslateQueued signals Running and then blocks until Release, which holds the shared
		/// queue thread inside one translation.
		/// </summary>
		private sealed class GatedTranslator : QueuedEventTranslator
		{
			public readonly ManualResetEventSlim Running = new ManualResetEventSlim(), Release = new ManualResetEventSlim();

			protected override void TranslateQueued(object eventArgs)
			{
				Running.Set();
				Release.Wait();
			}
		}

		/// <summary>
		/// Dispose signals Disposing and blocks until Release. Queued as an event argument, it
		/// holds a translator's Dispose in the middle of disposing its pending arguments.
		/// </summary>
		private sealed class GatedArgs : System.IDisposable
		{
			public readonly ManualResetEventSlim Disposing = new ManualResetEventSlim(), Release = new ManualResetEventSlim();

			public void Dispose()
			{
				Disposing.Set();
				Release.Wait();
			}
		}

		[Fact]
		public void ATranslatorDisposedWhileTheQueueThreadWaitsForTheLock_LeavesTheQueueThreadDelivering()
		{
			// busy occupies the queue thread, so the two events sent to disposed stay pending
			// while disposed is disposed on another thread.
			GatedTranslator busy = new GatedTranslator();
			GatedTranslator disposed = new GatedTranslator();
			GatedArgs args = new GatedArgs();
			busy.Translate(1);
			Assert.True(busy.Running.Wait(10000));
			disposed.Translate(args);
			disposed.Translate(2);
			Thread disposing = new Thread(disposed.Dispose);
			disposing.Start();
			Assert.True(args.Disposing.Wait(10000));

			// The queue thread counts one event left and waits for the lock that Dispose holds.
			long contentions = Monitor.LockContentionCount;
			// Running is reset so that the wait below sees the next translation, not the first.
			busy.Running.Reset();
			busy.Release.Set();
			// A rise in the process-wide contention count shows the released queue thread has
			// reached the lock.
			Assert.True(SpinWait.SpinUntil(() => Monitor.LockContentionCount > contentions, 10000));
			args.Release.Set();
			disposing.Join();

			// The queue thread must keep delivering for other translators after it resumed past
			// the disposed one.
			busy.Translate(3);
			Assert.True(busy.Running.Wait(10000));
			busy.Dispose();
		}

		[Fact]
		public void AfterEveryTranslatorIsDisposed_ANewQueueThreadDelivers()
		{
			Thread first;
			using (Session session = new Session())
				first = session.Connected.Thread;

			using (Session session = new Session())
			{
				Assert.IsType<Device>(session.Device);
				// Once every translator from the first session was disposed, the next session's
				// connect event comes on a fresh thread.
				Assert.NotSame(first, session.Connected.Thread);
			}
		}

		[Fact]
		public void DisposingAWrapper_ReleasesItsReferenceOnce()
		{
			ProfileNode node = Misc.GetDefaultSettingsNode();
			IUnknown* nodePtr = node.GetIUnknown();
			// The wrapper holds one reference, so AddRef makes it 2; one Dispose brings it to 1,
			// and the second Dispose leaves it there.
			Assert.Equal(2u, nodePtr->AddRef());

			node.Dispose();
			node.Dispose();

			Assert.True(node.GetIUnknown() == null);
			// Release returning 0 shows the two Disposes released the wrapper's reference only
			// once.
			Assert.Equal(0u, nodePtr->Release());
		}

		[Fact]
		public void IsEqual_HoldsForTwoWrappersOfOneObject_AndFailsForNull()
		{
			using (Session session = new Session())
			{
				BlockingCollection<Notice> notices = new BlockingCollection<Notice>();
				session.Core.AsyncEvent += session.Record(notices);
				DevicePanel.Connect();
				// A second connect makes a new Device wrapper for the same object.
				Interface again = Session.Next(notices).Source;

				Assert.NotSame(session.Device, again);
				Assert.True(session.Device.IsEqual(again));
				Assert.False(session.Device.IsEqual(session.Core));
				Assert.False(session.Device.IsEqual(null));
			}
		}
	}
}
