// A caller of RendaVio.SBILBridge, run on the SDK stand-in (stubs/SBIL), whose DevicePanel plays
// the device's side: connecting, selecting an input, starting and stopping the stream.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using NativeLayer;
using RendaVio.SBILBridge;
using SBIL;

internal static class Program
{
	private sealed class Notice
	{
		public uint Code;
		public uint Param;
		public Interface Source;
		public Interface ParamObject;
	}

	/// <summary>
	/// Holds the source and param wrappers of every recorded notice, including null entries when a
	/// notice has no param. Handlers add to it under the lock, and Main reads it only after its
	/// last Wait.
	/// </summary>
	private static readonly List<IDisposable> s_wrappers = new List<IDisposable>();

	/// <summary>
	/// Copies the code, number and both wrappers out of the event args. This keeps the notice
	/// usable after the handler returns.
	/// </summary>
	private static AsyncEventHandler Record(BlockingCollection<Notice> notices)
	{
		return eventArgs =>
		{
			Notice notice = new Notice { Code = eventArgs.Code, Param = eventArgs.Param, Source = eventArgs.SourcePtr, ParamObject = eventArgs.ParamPtr };
			lock (s_wrappers)
				s_wrappers.AddRange(new IDisposable[] { notice.Source, notice.ParamObject });
			notices.Add(notice);
		};
	}

	private static T Wait<T>(BlockingCollection<T> items, string what)
	{
		T item;
		// Waits at most five seconds. A missing notice ends the process with exit code 1 instead
		// of hanging.
		if (!items.TryTake(out item, TimeSpan.FromSeconds(5)))
		{
			Console.Error.WriteLine("no " + what + " came");
			Environment.Exit(1);
		}
		return item;
	}

	private static string NameOf(Interface wrapper)
	{
		return wrapper == null ? "none" : wrapper.GetType().Name;
	}

	private static int Main()
	{
		ProfileNode settings = Misc.GetDefaultSettingsNode();
		Console.WriteLine("default settings node: " + NameOf(settings));
		Core core = Core.Initialize(settings);
		Console.WriteLine("initialized: " + NameOf(core));

		BlockingCollection<Notice> coreEvents = new BlockingCollection<Notice>();
		core.AsyncEvent += Record(coreEvents);
		DevicePanel.Connect();
		// The connect notice carries the device as its source, so the cast assumes the bridge
		// wrapped it as a Device.
		Device device = (Device)Wait(coreEvents, "device").Source;
		Console.WriteLine("connected: " + NameOf(device));

		BlockingCollection<Notice> notifications = new BlockingCollection<Notice>();
		// Load and save results arrive here. Param is the result and ParamObject is the request,
		// which IsEqual compares with the request that was returned.
		device.NotificationEvent += new NotificationEventHandler(Record(notifications));
		using (Request request = device.LoadConfig(DeviceConfigFlags.SbilSbcfgMaskAll))
		{
			Notice loaded = Wait(notifications, "load notification");
			Console.WriteLine("device LoadConfig: " + NameOf(loaded.Source) + " code " + loaded.Code + ", result " + loaded.Param + ", same request " + request.IsEqual(loaded.ParamObject));
		}
		using (Request request = device.SaveConfig(DeviceConfigFlags.SbilSbcfgAttrAvInfo))
		{
			Notice saved = Wait(notifications, "save notification");
			Console.WriteLine("device SaveConfig of read-only settings: code " + saved.Code + ", result " + saved.Param);
		}

		BlockingCollection<Notice> deviceEvents = new BlockingCollection<Notice>();
		device.AsyncEvent += Record(deviceEvents);
		DevicePanel.SelectInput(1);
		Input input = (Input)Wait(deviceEvents, "input").Source;
		Console.WriteLine("input selected: " + NameOf(input));
		BlockingCollection<Notice> inputEvents = new BlockingCollection<Notice>();
		input.AsyncEvent += Record(inputEvents);
		using (input.LoadConfig(InputConfigFlags.SbilInputAttrMaskAll))
			Console.WriteLine("input LoadConfig: code " + Wait(inputEvents, "input config").Code);
		using (Input.KeyCollection keys = new Input.KeyCollection())
		{
			keys.Add(new Input.KeyInfo(1));
			keys.Add(new Input.KeyInfo(2, (int)Input.IRCommandDelay.Medium));
			keys.Add(new Input.KeyInfo(3, (int)Input.IRCommandDelay.Long));
			Console.WriteLine("key collection: " + keys.Count + " keys");
		}

		DevicePanel.StartStream();
		Notice started = Wait(deviceEvents, "stream");
		// The stream-start notice carries the stream as its source and the render as its param.
		Stream stream = (Stream)started.Source;
		Render render = (Render)started.ParamObject;
		Console.WriteLine("stream started: " + NameOf(stream) + " with " + NameOf(render));

		BlockingCollection<string> renderEvents = new BlockingCollection<string>();
		render.RenderEvent += (eventId, error) => renderEvents.Add(eventId + ", error " + NameOf(error));
		// Frames are printed and disposed inside the handler. Render events and audio samples are
		// queued instead.
		render.VideoSampleEvent += frame =>
		{
			Console.WriteLine("frame: " + frame.Width + " x " + frame.Height + " at " + frame.BitsPerPixel + " bits, " + frame.PixelDataSize + " bytes");
			frame.Dispose();
		};
		render.AudioSampleEvent += () => renderEvents.Add("audio sample");
		// Start raises the start event, one frame and one audio sample synchronously. The two
		// Waits therefore find them queued in that order.
		using (render.Start())
		{
			Console.WriteLine("render event: " + Wait(renderEvents, "render event"));
			Console.WriteLine("then: " + Wait(renderEvents, "audio sample"));
		}

		BlockingCollection<Notice> streamEvents = new BlockingCollection<Notice>();
		// Only the stream's own sinks hear the stop, so it needs a new subscription.
		stream.AsyncEvent += Record(streamEvents);
		DevicePanel.StopStream();
		Notice stopped = Wait(streamEvents, "stream stop");
		Console.WriteLine("stream stopped: " + Misc.DbgEventCodeA((int)stopped.Code));

		// Collected wrappers go first and the core last, since the core's disposal uninitializes
		// the library.
		foreach (IDisposable wrapper in s_wrappers)
			wrapper?.Dispose();
		settings.Dispose();
		core.Dispose();
		Console.WriteLine("done");
		return 0;
	}
}
