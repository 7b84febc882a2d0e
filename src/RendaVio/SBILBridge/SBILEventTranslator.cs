namespace RendaVio.SBILBridge
{
	using RendaVio.SBILBridge.Defs;
	using SBIL;
	using System.Runtime.InteropServices;
	using NativeLayer;

	#region RendaVio.SBILBridge.SBILEventTranslator
	/// <summary>
	/// Summary description for SBILEventTranslator.
	/// </summary>
	internal partial class SBILEventTranslator : QueuedEventTranslator
	{
		/// <summary>
		/// Handlers run on the shared queue thread, not on the thread that queued the event.
		/// </summary>
		internal delegate void SBILAsyncEventHandler(SBILEventArgs eventArgsPtr);
		internal event SBILAsyncEventHandler SBILAsyncEvent;

		#region Private Members

		// Points to the underlying SBIL Callback interface.
		unsafe private CSBILCallbackHandler* m_callbackHandlerPtr;

		#endregion

		#region Destructor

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
		/// Reinterprets the callback handler as the notify interface handed to native code.
		/// </summary>
		internal unsafe ISMNotify* SMNotifyInterface
		{
			get { return (ISMNotify*)m_callbackHandlerPtr; }
		}

		#endregion

		//
		// SBILEventTranslator:: overrides from QueuedEventTranslator
		//

		protected override void TranslateQueued(object eventArgsPtr)
		{
			// Raise the event now, if any.
			if (SBILAsyncEvent != null)
			{
				// After this returns, the queue disposes the holder, which also disposes the args,
				// so handlers must not keep them.
				SBILAsyncEvent((SBILEventArgs)eventArgsPtr);
			}
		}

	}
	#endregion

}
