// Stand-in for the native SBIL SDK: the core and the one device behind it, with inputs 0 and 1,
// one stream and one render. No networking and no decoding: requests are answered at once, and
// the render hands out one blank frame and one blank audio sample.
using System.Runtime.InteropServices;

namespace SBIL
{
	internal unsafe class CoreObject : SdkObject
	{
		private const int SbilEventDeviceConnect = 6;
		private readonly SdkObject m_settings;

		/// <summary>
		/// The core keeps a reference on its settings node and owns the device.
		/// </summary>
		internal CoreObject(ISMProfileNode* settings)
			: base(typeof(IUnknown), typeof(ISMPropSet), typeof(ISBIL))
		{
			m_settings = SdkObject.Of(*(System.IntPtr*)settings);
			m_settings.AddRef();
			Device = new DeviceObject();
		}

		internal DeviceObject Device { get; }

		internal void Connect()
		{
			Notify(false, SbilEventDeviceConnect, Device, null, 0);
		}

		protected override void OnFinalRelease()
		{
			Device.Release();
			m_settings.Release();
		}
	}

	internal unsafe class DeviceObject : SdkObject
	{
		private const int SbilEventError = 1;
		private const int SbilEventInputChanged = 20;
		private const int SbilEventStreamStarted = 10;
		private const int SbilEventStreamStopped = 13;
		private const int SbilCtxSbGetConfig = 22;
		private const int SbilCtxSbSetConfig = 23;
		private const int SbilSbcfgMaskReadOnly = 0x07000000;
		private const uint SbilDeviceConfigResultFailure = 0;
		private const uint SbilDeviceConfigResultSuccess = 1;

		private readonly InputObject[] m_inputs = { new InputObject(), new InputObject() };

		internal DeviceObject()
			: base(typeof(IUnknown), typeof(ISMPropSet), typeof(ISBDevice))
		{
			Stream = Create<ISBStream>();
			Render = new RenderObject();
		}

		internal SdkObject Stream { get; }

		internal RenderObject Render { get; }

		/// <summary>
		/// Reports the request to the status sinks. Saving fails when the flags ask for read-only
		/// settings.
		/// </summary>
		internal ISMRequest* Configure(bool save, int flags)
		{
			SdkObject request = Create<ISMRequest>();
			SdkObject status = Create<ISMStatus>();
			uint result = (save && (flags & SbilSbcfgMaskReadOnly) != 0)
				? SbilDeviceConfigResultFailure : SbilDeviceConfigResultSuccess;
			Notify(true, save ? SbilCtxSbSetConfig : SbilCtxSbGetConfig, status, request, result);
			status.Release();
			return (ISMRequest*)request.Block;
		}

		internal void SelectInput(int index)
		{
			if ((uint)index < (uint)m_inputs.Length)
			{
				Notify(false, SbilEventInputChanged, m_inputs[index], null, (uint)index);
				return;
			}
			SdkObject error = Create<ISMError>();
			Notify(false, SbilEventError, this, error, 0);
			error.Release();
		}

		internal void StartStream()
		{
			Notify(false, SbilEventStreamStarted, Stream, Render, 0);
		}

		/// <summary>
		/// The stream's own sinks hear that it stopped.
		/// </summary>
		internal void StopStream()
		{
			Stream.Notify(false, SbilEventStreamStopped, Stream, null, 0);
		}

		protected override void OnFinalRelease()
		{
			foreach (InputObject input in m_inputs)
				input.Release();
			Stream.Release();
			Render.Release();
		}
	}

	internal unsafe class InputObject : SdkObject
	{
		private const int SbilEventInputCfgLoaded = 21;
		private const int SbilEventInputCfgSaved = 22;

		internal InputObject()
			: base(typeof(IUnknown), typeof(ISMPropSet), typeof(ISBInput))
		{
		}

		internal ISMRequest* Configure(bool save, int flags)
		{
			SdkObject request = Create<ISMRequest>();
			Notify(false, save ? SbilEventInputCfgSaved : SbilEventInputCfgLoaded, this, request, (uint)flags);
			return (ISMRequest*)request.Block;
		}
	}

	internal unsafe class RenderObject : SdkObject
	{
		private const int StartCCLegacy = 0x1;
		private const uint RenderEventStart = 0;
		private const uint RenderEventError = 1;
		private const int SbilEventError = 1;
		private const int FrameWidth = 640;
		private const int FrameHeight = 480;
		private const int FrameBits = 32;
		private const uint AudioFormatSize = 18;
		private const uint AudioDataSize = 1920;

		// The audio buffers stay valid while the render lives, since a sink may queue them.
		private readonly byte* m_audioFormat = (byte*)NativeMemory.AllocZeroed(AudioFormatSize);
		private readonly byte* m_audioData = (byte*)NativeMemory.AllocZeroed(AudioDataSize);

		internal RenderObject()
			: base(typeof(IUnknown), typeof(ISMPropSet), typeof(ISMRender))
		{
		}

		internal ISMRenderNotify* Sink { get; set; }

		/// <summary>
		/// Starts rendering: render event Start, one blank frame and one audio sample. An option
		/// it does not know gives render event Error and an SbilEventError with the error.
		/// </summary>
		internal ISMRequest* Start(int options)
		{
			SdkObject request = Create<ISMRequest>();
			ISMRenderNotify* sink = Sink;
			if ((options & ~StartCCLegacy) != 0)
			{
				SdkObject error = Create<ISMError>();
				if (sink != null)
					sink->OnRenderEvent(sink, RenderEventError, (ISMError*)error.Block);
				Notify(false, SbilEventError, this, error, 0);
				error.Release();
			}
			else if (sink != null)
			{
				sink->OnRenderEvent(sink, RenderEventStart, null);

				tagBITMAPINFOHEADER header = new tagBITMAPINFOHEADER();
				header.biSize = (uint)sizeof(tagBITMAPINFOHEADER);
				header.biWidth = FrameWidth;
				header.biHeight = FrameHeight;
				header.biPlanes = 1;
				header.biBitCount = FrameBits;
				header.biSizeImage = FrameWidth * FrameHeight * FrameBits / 8;
				byte* frame = (byte*)NativeMemory.AllocZeroed(header.biSizeImage);
				sink->OnVideoSample(sink, &header, frame, header.biSizeImage);
				NativeMemory.Free(frame);

				sink->OnAudioSample(sink, m_audioFormat, AudioFormatSize, m_audioData, AudioDataSize, 0);
			}
			return (ISMRequest*)request.Block;
		}

		protected override void OnFinalRelease()
		{
			NativeMemory.Free(m_audioFormat);
			NativeMemory.Free(m_audioData);
		}
	}
}
