/*
 * Tests the device's jobs and panel actions through Session. Each one subscribes a Session.Record
 * handler before it triggers anything, because events arrive later on the queue thread. It then
 * takes notices one at a time with Session.Next, which fails after ten seconds. Record hands every
 * source and param wrapper to the session, so they are disposed when the session ends.
 */
using System.Collections.Concurrent;
using RendaVio.SBILBridge.Defs;
using SBIL;
using Xunit;

namespace RendaVio.SBILBridge.Tests
{
	public class DeviceJobTests
	{
		[Fact]
		public void Connect_GivesTheDeviceThroughTheCoresAsyncEvent()
		{
			using (Session session = new Session())
			{
				// Connected is the notice the Session constructor took from the core's AsyncEvent
				// after DevicePanel.Connect, and its source is the Device the session keeps.
				Assert.Equal((uint)SBILEventCode.SbilEventDeviceConnect, session.Connected.Code);
				Assert.IsType<Device>(session.Connected.Source);
				// A connect carries no param object, so Record owns a null here, which
				// Session.Dispose skips through its null-conditional call.
				Assert.Null(session.Connected.ParamObject);
			}
		}

		[Fact]
		public void DeviceConfig_ReportsAStatusWithTheRequestAndItsResult()
		{
			using (Session session = new Session())
			{
				BlockingCollection<Notice> notices = new BlockingCollection<Notice>();
				// Record builds an AsyncEventHandler, but NotificationEvent takes a
				// NotificationEventHandler, so a delegate of that type is made from the same
				// lambda.
				session.Device.NotificationEvent += new NotificationEventHandler(session.Record(notices));

				// The test waits for the load notice before it starts the save, so the two notices
				// come in a known order.
				Request loading = session.Own(session.Device.LoadConfig(DeviceConfigFlags.SbilSbcfgMaskAll));
				Notice loaded = Session.Next(notices);
				Request saving = session.Own(session.Device.SaveConfig(DeviceConfigFlags.SbilSbcfgAttrLan | DeviceConfigFlags.SbilSbcfgAttrStatus));
				Notice saved = Session.Next(notices);

				Assert.IsType<Status>(loaded.Source);
				Assert.Equal((uint)SBILStatusCode.SbilCtxSbGetConfig, loaded.Code);
				// The event's param is a new wrapper, so the test compares the underlying objects
				// with IsEqual rather than by reference.
				Assert.True(loading.IsEqual(loaded.ParamObject));
				Assert.Equal((uint)SBILDeviceConfigResult.SbilDeviceConfigResultSuccess, loaded.Param);
				Assert.Equal((uint)SBILStatusCode.SbilCtxSbSetConfig, saved.Code);
				Assert.True(saving.IsEqual(saved.ParamObject));
				// A load of every attribute reports success, while this save of LAN and status
				// attributes reports failure.
				Assert.Equal((uint)SBILDeviceConfigResult.SbilDeviceConfigResultFailure, saved.Param);
			}
		}

		[Fact]
		public void SelectInput_GivesTheInput_OrAnErrorForAnIndexWithNone()
		{
			using (Session session = new Session())
			{
				BlockingCollection<Notice> notices = new BlockingCollection<Notice>();
				session.Device.AsyncEvent += session.Record(notices);

				// Index 1 gives an input-changed event whose Param is the index, while index 7 has
				// no input and gives an error event from the device.
				DevicePanel.SelectInput(1);
				Notice selected = Session.Next(notices);
				DevicePanel.SelectInput(7);
				Notice failed = Session.Next(notices);

				Assert.Equal((uint)SBILEventCode.SbilEventInputChanged, selected.Code);
				Assert.IsType<Input>(selected.Source);
				Assert.Equal(1u, selected.Param);
				Assert.Equal((uint)SBILEventCode.SbilEventError, failed.Code);
				Assert.IsType<Device>(failed.Source);
				Assert.IsType<Error>(failed.ParamObject);
			}
		}

		[Fact]
		public void InputConfig_ReportsLoadedAndSavedWithTheRequest()
		{
			using (Session session = new Session())
			{
				// SelectInput removes its own temporary handler, and owning the input disposes it
				// with the session.
				Input input = session.Own(session.SelectInput(0));
				BlockingCollection<Notice> notices = new BlockingCollection<Notice>();
				input.AsyncEvent += session.Record(notices);

				Request loading = session.Own(input.LoadConfig(InputConfigFlags.SbilInputAttrChannels));
				Notice loaded = Session.Next(notices);
				Request saving = session.Own(input.SaveConfig(InputConfigFlags.SbilInputAttrAudioCtrl));
				Notice saved = Session.Next(notices);

				Assert.Equal((uint)SBILEventCode.SbilEventInputCfgLoaded, loaded.Code);
				Assert.True(loading.IsEqual(loaded.ParamObject));
				Assert.True(input.IsEqual(loaded.Source));
				Assert.Equal((uint)SBILEventCode.SbilEventInputCfgSaved, saved.Code);
				Assert.True(saving.IsEqual(saved.ParamObject));
				// The saved event's Param echoes the flags passed to SaveConfig.
				Assert.Equal((uint)InputConfigFlags.SbilInputAttrAudioCtrl, saved.Param);
			}
		}

		[Fact]
		public void StartStream_GivesStreamAndRender_AndStopStreamReachesTheStream()
		{
			using (Session session = new Session())
			{
				BlockingCollection<Notice> notices = new BlockingCollection<Notice>();
				session.Device.AsyncEvent += session.Record(notices);

				DevicePanel.StartStream();
				Notice started = Session.Next(notices);
				// Assert.IsType returns the cast source, which gives the stream to subscribe to
				// next.
				Stream stream = Assert.IsType<Stream>(started.Source);
				Assert.IsType<Render>(started.ParamObject);
				Assert.Equal((uint)SBILEventCode.SbilEventStreamStarted, started.Code);

				BlockingCollection<Notice> streamNotices = new BlockingCollection<Notice>();
				// The stopped event comes on the stream's own AsyncEvent rather than the device's,
				// so the test subscribes before StopStream.
				stream.AsyncEvent += session.Record(streamNotices);
				DevicePanel.StopStream();

				Notice stopped = Session.Next(streamNotices);
				Assert.Equal((uint)SBILEventCode.SbilEventStreamStopped, stopped.Code);
				Assert.True(stream.IsEqual(stopped.Source));
			}
		}

		[Fact]
		public void DisposingTheCoreTwice_UninitializesOnce()
		{
			ProfileNode settings = Misc.GetDefaultSettingsNode();
			Core first = Core.Initialize(settings);
			first.Dispose();
			Core second = Core.Initialize(settings);

			// This is a second Dispose of the first core, made after another core was initialized.
			first.Dispose();

			BlockingCollection<uint> connected = new BlockingCollection<uint>();
			second.AsyncEvent += eventArgs => connected.Add(eventArgs.Code);
			DevicePanel.Connect();
			// If the repeated Dispose had uninitialized the core that second depends on, no
			// connect event would come and Next would fail after ten seconds.
			Session.Next(connected);
			second.Dispose();
			settings.Dispose();
		}
	}
}
