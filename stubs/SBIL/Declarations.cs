// Stand-in for the native SBIL SDK: the SDK's interface and data declarations. An SDK object is
// one small unmanaged block that holds a handle of the stand-in object behind it; every interface
// pointer to an object points at that block, so casts between the interfaces stay valid.
using System;
using System.Runtime.InteropServices;

public unsafe struct IUnknown
{
	private IntPtr m_object;

	public uint AddRef()
	{
		return SBIL.SdkObject.Of(m_object).AddRef();
	}

	public uint Release()
	{
		return SBIL.SdkObject.Of(m_object).Release();
	}

	/// <summary>
	/// Gives a new reference through ppv and returns 0 when the object has the interface whose GUID
	/// is asked for, else E_NOINTERFACE with ppv null.
	/// </summary>
	public int QueryInterface(Guid iid, void** ppv)
	{
		return SBIL.SdkObject.Of(m_object).QueryInterface(iid, ppv);
	}
}

[StructLayout(LayoutKind.Sequential)]
public struct tagBITMAPINFOHEADER
{
	public uint biSize;
	public int biWidth;
	public int biHeight;
	public ushort biPlanes;
	public ushort biBitCount;
	public uint biCompression;
	public uint biSizeImage;
	public int biXPelsPerMeter;
	public int biYPelsPerMeter;
	public uint biClrUsed;
	public uint biClrImportant;
}

namespace SBIL
{
	public unsafe struct ISMPropSet
	{
		private IntPtr m_object;

		/// <summary>
		/// Adds a sink. Flags 0 hear the object's events; SbilDeviceEventStatus (1) hears its status
		/// notifications.
		/// </summary>
		public void Advise(ISMNotify* sink, int flags)
		{
			SdkObject.Of(m_object).Advise(sink, flags);
		}

		public void Unadvise(ISMNotify* sink)
		{
			SdkObject.Of(m_object).Unadvise(sink);
		}
	}

	public struct ISBIL
	{
		private IntPtr m_object;
	}

	public unsafe struct ISBDevice
	{
		private IntPtr m_object;

		/// <summary>Returns a new request; the status sinks hear its result.</summary>
		public ISMRequest* LoadConfig(int flags)
		{
			return ((DeviceObject)SdkObject.Of(m_object)).Configure(false, flags);
		}

		public ISMRequest* SaveConfig(int flags)
		{
			return ((DeviceObject)SdkObject.Of(m_object)).Configure(true, flags);
		}
	}

	public unsafe struct ISBInput
	{
		private IntPtr m_object;

		[StructLayout(LayoutKind.Sequential)]
		public struct SKeyInfo
		{
			public byte key;
			public int delay;
		}

		public ISMRequest* LoadConfig(int flags)
		{
			return ((InputObject)SdkObject.Of(m_object)).Configure(false, flags);
		}

		public ISMRequest* SaveConfig(int flags)
		{
			return ((InputObject)SdkObject.Of(m_object)).Configure(true, flags);
		}
	}

	public struct ISBStream
	{
		private IntPtr m_object;
	}

	public unsafe struct ISMRender
	{
		private IntPtr m_object;

		/// <summary>The render has one render sink; null removes it.</summary>
		public void SetRenderSink(ISMRenderNotify* sink)
		{
			((RenderObject)SdkObject.Of(m_object)).Sink = sink;
		}

		public ISMRequest* Start(int options)
		{
			return ((RenderObject)SdkObject.Of(m_object)).Start(options);
		}
	}

	public struct ISMRequest
	{
		private IntPtr m_object;
	}

	public struct ISMStatus
	{
		private IntPtr m_object;
	}

	public struct ISMError
	{
		private IntPtr m_object;
	}

	public struct ISMProfileNode
	{
		private IntPtr m_object;
	}

	/// <summary>
	/// A sink of an object's notifications. The SDK calls OnNotify synchronously, with params that
	/// are valid only during the call.
	/// </summary>
	public unsafe struct ISMNotify
	{
		public delegate*<ISMNotify*, SParams*, void> OnNotify;

		public struct SParams
		{
			public IUnknown* source;
			public int code;
			public IUnknown* param;
			public uint ui_param;
		}
	}

	/// <summary>
	/// The render sink: samples and render events, called synchronously; pointers are valid only
	/// during the call but for the audio buffers, which the render keeps.
	/// </summary>
	public unsafe struct ISMRenderNotify
	{
		public delegate*<ISMRenderNotify*, tagBITMAPINFOHEADER*, byte*, uint, void> OnVideoSample;
		public delegate*<ISMRenderNotify*, void*, uint, byte*, uint, uint, void> OnAudioSample;
		public delegate*<ISMRenderNotify*, uint, ISMError*, void> OnRenderEvent;
	}

	public struct ISBTunerChannel
	{
		[StructLayout(LayoutKind.Explicit)]
		public unsafe struct tagDigitalProgramInfo
		{
			[FieldOffset(0)] public int programNumber;
			[FieldOffset(4)] public fixed char programName[32];
			[FieldOffset(68)] public int flags;
			[FieldOffset(72)] public tagDigitalAudioTrackInfo audioTracks;

			public struct tagDigitalAudioTrackInfo
			{
			}
		}
	}
}
