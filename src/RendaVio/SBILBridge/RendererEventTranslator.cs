using System;
using System.Runtime.InteropServices;
using NativeLayer;
using RendaVio.SBILBridge.Defs;
using SBIL;

 
namespace RendaVio.SBILBridge
{
	/// <summary>
	/// Summary description for RendererEventTranslator.
	/// </summary>
	internal partial class RendererEventTranslator : QueuedEventTranslator
	{
		internal delegate void EventHandler(object eventArgs);
		internal event EventHandler RendererEvent;

		#region Private Members

		unsafe private CRendererCallbackHandler* m_callbackHandlerPtr;

		#endregion

		#region Public Members
		/// <summary>
		/// Video sample args skip the queue and raise RendererEvent on the calling thread. The
		/// exact type is compared, so subclasses are queued. All other args go through the shared
		/// queue in order.
		/// </summary>
		internal unsafe override void Translate(object eventArgsPtr)
		{
			// If this call is for handling actual video sample events, it is
			// invoked synchronously.  This lowers the latency when processing
			// thousands of video samples.

			if (eventArgsPtr.GetType() == typeof(VideoSampleEventArgs))
			{
				if (RendererEvent != null)
					RendererEvent(eventArgsPtr);
			}
			else	// Otherwise, process as normal
				base.Translate(eventArgsPtr);
		}
		#endregion

		#region Private Members
		#region Destructor

		/// <summary>
		/// Explicit disposal cleans managed parts first. The base then drops queued events and
		/// lowers the shared count.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			try
			{
				if (disposing)
				{
					// This is called via Dispose()
					DisposeManaged();
				}
				else
				{
					// NONE!
				}
			}

			finally
			{
				base.Dispose(disposing);
			}
		}
		#endregion

		#region Nasty, but necessary interop utilities.
		
		/// <summary>
		/// Reinterprets the callback handler as the render notify interface.
		/// </summary>
		unsafe internal ISMRenderNotify* RenderNotifyInterface
		{
			get { return (ISMRenderNotify*)m_callbackHandlerPtr; }
		}

		#endregion

		// RendererEventTranslator:: overrides from QueuedEventTranslator

		protected override void TranslateQueued(object eventArgsPtr)
		{
			// Raise the event now, if any.
			if (RendererEvent != null)
			{
				// Runs on the queue thread, and the args are disposed once this returns.
				RendererEvent(eventArgsPtr);
			}
		}
		#endregion
	}
}
