/*
 * Tests Render as a caller gets it, from the param of the device's stream-started event. A
 * successful Start fires the video sample handler on the calling thread before it returns. The
 * render event and the audio sample arrive asynchronously and are taken from collections. A
 * failing Start reports one error both through RenderEvent and through the render's AsyncEvent.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using RendaVio.SBILBridge.Defs;
using SBIL;
using Xunit;

namespace RendaVio.SBILBridge.Tests
{
	public class RenderTests
	{
		/// <summary>
		/// The Render as a caller gets it: the param of the device's stream-started event.
		/// </summary>
		private static Render StartStream(Session session)
		{
			BlockingCollection<Notice> notices = new BlockingCollection<Notice>();
			session.Device.AsyncEvent += session.Record(notices);
			DevicePanel.StartStream();
			// The device handler stays subscribed for the session's life, and the owned param is
			// cast to Render.
			return (Render)Session.Next(notices).ParamObject;
		}

		[Fact]
		public void Start_GivesARequest_TheStartEvent_AFrameOnTheCallingThread_AndAnAudioSample()
		{
			using (Session session = new Session())
			{
				Render render = StartStream(session);
				BlockingCollection<Tuple<Render.EventID, Error>> renderEvents = new BlockingCollection<Tuple<Render.EventID, Error>>();
				render.RenderEvent += (eventId, error) => renderEvents.Add(Tuple.Create(eventId, error));
				BlockingCollection<bool> audioSamples = new BlockingCollection<bool>();
				render.AudioSampleEvent += () => audioSamples.Add(true);
				VideoSampleData frame = null;
				Thread frameThread = null;
				render.VideoSampleEvent += sample =>
				{
					// The sample is owned, so it is disposed with the session after the asserts
					// read it.
					frame = session.Own(sample);
					frameThread = Thread.CurrentThread;
				};

				Request request = session.Own(render.Start());

				Assert.NotNull(request);
				// The frame and its thread are set during Start on this thread, so they can be
				// read without waiting.
				Assert.Same(Thread.CurrentThread, frameThread);
				// PixelDataSize is 640 × 480 × 32 bits / 8 = 1228800 bytes.
				Assert.Equal(new[] { 640, 480, 32, 1228800 }, new[] { frame.Width, frame.Height, frame.BitsPerPixel, frame.PixelDataSize });
				Assert.NotEqual(IntPtr.Zero, frame.Pixels);
				// A successful start reports a null Error.
				Assert.Equal(Tuple.Create(Render.EventID.Start, (Error)null), Session.Next(renderEvents));
				Assert.True(Session.Next(audioSamples));
			}
		}

		[Fact]
		public void Start_WithAnUnknownOption_GivesTheErrorEventAndAnAsyncError()
		{
			using (Session session = new Session())
			{
				Render render = StartStream(session);
				BlockingCollection<Tuple<Render.EventID, Error>> renderEvents = new BlockingCollection<Tuple<Render.EventID, Error>>();
				render.RenderEvent += (eventId, error) => renderEvents.Add(Tuple.Create(eventId, session.Own(error)));
				BlockingCollection<Notice> notices = new BlockingCollection<Notice>();
				render.AsyncEvent += session.Record(notices);

				// 0x100 is an option the render does not accept, so the start reports an error.
				session.Own(render.Start((Render.StartOptions)0x100));

				Tuple<Render.EventID, Error> failed = Session.Next(renderEvents);
				Notice error = Session.Next(notices);
				Assert.Equal(Render.EventID.Error, failed.Item1);
				Assert.NotNull(failed.Item2);
				Assert.Equal((uint)SBILEventCode.SbilEventError, error.Code);
				// Both paths carry the same error object, so IsEqual holds across the two
				// wrappers.
				Assert.True(failed.Item2.IsEqual(error.ParamObject));
			}
		}
	}
}
