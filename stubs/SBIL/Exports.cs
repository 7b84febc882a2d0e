// Stand-in for the native SBIL SDK: the library's exported functions.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace SBIL
{
	public static unsafe class Exports
	{
		private static readonly Dictionary<string, IntPtr> s_texts = new Dictionary<string, IntPtr>();

		/// <summary>
		/// The initialized core, or null.
		/// </summary>
		internal static CoreObject Core { get; private set; }

		/// <summary>
		/// Makes the core, with its device, on the settings node and gives the caller a reference.
		/// </summary>
		public static void SBILInitialize(ISMProfileNode* settings, ISBIL** core)
		{
			Core = new CoreObject(settings);
			Core.AddRef();
			*core = (ISBIL*)Core.Block;
		}

		/// <summary>
		/// Drops the library's own reference on the core; its device goes with the last one.
		/// </summary>
		public static void SBILUninitialize(uint flags)
		{
			if (Core == null)
				return;
			Core.Release();
			Core = null;
		}

		/// <summary>
		/// A new profile node holding the default settings. The stand-in keeps no settings under a
		/// profile name, so any name gives the defaults.
		/// </summary>
		public static ISMProfileNode* SBILGetDefaultSettings(sbyte* profileName)
		{
			return (ISMProfileNode*)new SdkObject(typeof(IUnknown), typeof(ISMProfileNode)).Block;
		}

		public static sbyte* SBILDbgStatusCodeA(uint code)
		{
			return CodeText("status", code);
		}

		public static sbyte* SBILDbgOperationCodeA(uint code)
		{
			return CodeText("operation", code);
		}

		public static sbyte* SBILDbgEventCodeA(uint code)
		{
			return CodeText("event", code);
		}

		/// <summary>
		/// An ANSI text naming the kind of code and its number, kept for the life of the process.
		/// </summary>
		private static sbyte* CodeText(string kind, uint code)
		{
			string text = kind + " code " + code;
			lock (s_texts)
			{
				IntPtr textPtr;
				if (!s_texts.TryGetValue(text, out textPtr))
				{
					textPtr = Marshal.StringToHGlobalAnsi(text);
					s_texts.Add(text, textPtr);
				}
				return (sbyte*)textPtr;
			}
		}
	}

	/// <summary>
	/// Stands for what happens on the device's side, which no caller of the library can cause. It
	/// acts on the device of the initialized core.
	/// </summary>
	public static class DevicePanel
	{
		/// <summary>The core's sinks hear SbilEventDeviceConnect, source = the device.</summary>
		public static void Connect()
		{
			Exports.Core.Connect();
		}

		/// <summary>
		/// The device's sinks hear SbilEventInputChanged for an input it has, else SbilEventError
		/// with an error object.
		/// </summary>
		public static void SelectInput(int index)
		{
			Exports.Core.Device.SelectInput(index);
		}

		/// <summary>The device's sinks hear SbilEventStreamStarted: the stream, and the render as param.</summary>
		public static void StartStream()
		{
			Exports.Core.Device.StartStream();
		}

		/// <summary>The stream's sinks hear SbilEventStreamStopped.</summary>
		public static void StopStream()
		{
			Exports.Core.Device.StopStream();
		}
	}
}
