using System;
using System.Runtime.InteropServices;
using SBIL;

namespace RendaVio.SBILBridge
{
	/// <summary>
	/// The render sink that a RendererEventTranslator registers: the ISMRenderNotify interface
	/// first, then a handle of the translator that its samples and events go to.
	/// </summary>
	internal unsafe struct CRendererCallbackHandler
	{
		internal ISMRenderNotify m_renderNotify;
		internal IntPtr m_translatorHandle;

		private static RendererEventTranslator TranslatorOf(ISMRenderNotify* notifyPtr)
		{
			CRendererCallbackHandler* handlerPtr = (CRendererCallbackHandler*)notifyPtr;
			return (RendererEventTranslator)GCHandle.FromIntPtr(handlerPtr->m_translatorHandle).Target;
		}

		/// <summary>
		/// A video sample is translated at once, on the calling thread, and its args disposed
		/// after.
		/// </summary>
		internal static void OnVideoSample(ISMRenderNotify* notifyPtr, tagBITMAPINFOHEADER* headerPtr, byte* dataPtr, uint dataSize)
		{
			VideoSampleEventArgs eventArgs = new VideoSampleEventArgs(headerPtr, dataPtr, dataSize);
			try
			{
				TranslatorOf(notifyPtr).Translate(eventArgs);
			}
			finally
			{
				eventArgs.Dispose();
			}
		}

		internal static void OnAudioSample(ISMRenderNotify* notifyPtr, void* formatPtr, uint formatSize, byte* dataPtr, uint dataSize, uint delay)
		{
			TranslatorOf(notifyPtr).Translate(new AudioSampleEventArgs(formatPtr, formatSize, dataPtr, dataSize, delay));
		}

		internal static void OnRenderEvent(ISMRenderNotify* notifyPtr, uint eventId, ISMError* errorPtr)
		{
			TranslatorOf(notifyPtr).Translate(new RendererEventArgs(eventId, errorPtr));
		}
	}

	internal partial class RendererEventTranslator
	{
		unsafe private ISMRender* m_renderPtr;

		/// <summary>
		/// Registers a new callback handler as the render's render sink.
		/// </summary>
		unsafe internal RendererEventTranslator(ISMRender* renderPtr)
		{
			m_renderPtr = renderPtr;
			m_callbackHandlerPtr = (CRendererCallbackHandler*)Module1.AllocateArray((uint)sizeof(CRendererCallbackHandler));
			m_callbackHandlerPtr->m_renderNotify.OnVideoSample = &CRendererCallbackHandler.OnVideoSample;
			m_callbackHandlerPtr->m_renderNotify.OnAudioSample = &CRendererCallbackHandler.OnAudioSample;
			m_callbackHandlerPtr->m_renderNotify.OnRenderEvent = &CRendererCallbackHandler.OnRenderEvent;
			m_callbackHandlerPtr->m_translatorHandle = GCHandle.ToIntPtr(GCHandle.Alloc(this));
			m_renderPtr->SetRenderSink(RenderNotifyInterface);
		}

		/// <summary>
		/// Removes the render sink and frees the handler, once.
		/// </summary>
		unsafe private void DisposeManaged()
		{
			if (m_callbackHandlerPtr == null)
				return;
			m_renderPtr->SetRenderSink(null);
			GCHandle.FromIntPtr(m_callbackHandlerPtr->m_translatorHandle).Free();
			Module1.delete(m_callbackHandlerPtr);
			m_callbackHandlerPtr = null;
		}
	}
}
