using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using NativeLayer;
using RendaVio.SBILBridge;
using SBIL;
using Xunit;

// The SDK stand-in has one core and one device, and the event queue is shared: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RendaVio.SBILBridge.Tests
{
	/// <summary>
	/// What a handler saw of one event, with the wrappers the library made for its source and param.
	/// </summary>
	internal sealed class Notice
	{
		public uint Code;
		public uint Param;
		public Interface Source;
		public Interface ParamObject;
		public Thread Thread;
	}

	/// <summary>
	/// A caller's session: the default settings, an initialized core and the device it connects to.
	/// Disposing it disposes every wrapper it recorded, the device among them, then the core and
	/// the settings.
	/// </summary>
	internal sealed class Session : IDisposable
	{
		private readonly List<IDisposable> m_owned = new List<IDisposable>();

		public Session()
		{
			Settings = Misc.GetDefaultSettingsNode();
			Core = Core.Initialize(Settings);
			BlockingCollection<Notice> connected = new BlockingCollection<Notice>();
			Core.AsyncEvent += Record(connected);
			DevicePanel.Connect();
			Connected = Next(connected);
			Device = (Device)Connected.Source;
		}

		public ProfileNode Settings { get; }
		public Core Core { get; }
		public Notice Connected { get; }
		public Device Device { get; }

		public AsyncEventHandler Record(BlockingCollection<Notice> notices)
		{
			return eventArgs => notices.Add(new Notice
			{
				Code = eventArgs.Code,
				Param = eventArgs.Param,
				Source = Own(eventArgs.SourcePtr),
				ParamObject = Own(eventArgs.ParamPtr),
				Thread = Thread.CurrentThread,
			});
		}

		public T Own<T>(T disposable) where T : IDisposable
		{
			lock (m_owned)
				m_owned.Add(disposable);
			return disposable;
		}

		public static T Next<T>(BlockingCollection<T> items)
		{
			T item;
			Assert.True(items.TryTake(out item, TimeSpan.FromSeconds(10)), "no event came");
			return item;
		}

		/// <summary>
		/// Selects the input on the device panel and gives the Input of the device's event, which
		/// the caller disposes.
		/// </summary>
		public Input SelectInput(int index)
		{
			BlockingCollection<Input> inputs = new BlockingCollection<Input>();
			AsyncEventHandler handler = eventArgs => inputs.Add((Input)eventArgs.SourcePtr);
			Device.AsyncEvent += handler;
			DevicePanel.SelectInput(index);
			Input input = Next(inputs);
			Device.AsyncEvent -= handler;
			return input;
		}

		public void Dispose()
		{
			lock (m_owned)
			{
				m_owned.Reverse();
				foreach (IDisposable disposable in m_owned)
					disposable?.Dispose();
			}
			Core.Dispose();
			Settings.Dispose();
		}
	}
}
