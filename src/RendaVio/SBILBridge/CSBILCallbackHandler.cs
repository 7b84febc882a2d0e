using System;
using System.Runtime.InteropServices;
using RendaVio.SBILBridge.Defs;
using SBIL;

namespace RendaVio.SBILBridge
{
	/// <summary>
	/// The native sink that an SBILEventTranslator registers: the ISMNotify interface first, then
	/// a handle of the translator that its notifications go to.
	/// </summary>
	internal unsafe struct CSBILCallbackHandler
	{
		internal ISMNotify m_notify;
		internal IntPtr m_translatorHandle;

		/// <summary>
		/// Each notification becomes an SBILEventArgs on the translator's queue.
		/// </summary>
		internal static void OnNotify(ISMNotify* notifyPtr, ISMNotify.SParams* paramsPtr)
		{
			CSBILCallbackHandler* handlerPtr = (CSBILCallbackHandler*)notifyPtr;
			SBILEventTranslator translator = (SBILEventTranslator)GCHandle.FromIntPtr(handlerPtr->m_translatorHandle).Target;
			translator.Translate(new SBILEventArgs(paramsPtr));
		}
	}

	internal partial class SBILEventTranslator
	{
		unsafe private ISMPropSet* m_sourcePtr;

		/// <summary>
		/// Registers a new callback handler as a sink of the native object. Flags 0 hear its
		/// events; SbilDeviceEventStatus hears a device's status notifications.
		/// </summary>
		unsafe internal SBILEventTranslator(ISMPropSet* sourcePtr, SBILDeviceEventFlags flags)
		{
			m_sourcePtr = sourcePtr;
			m_callbackHandlerPtr = (CSBILCallbackHandler*)Module1.AllocateArray((uint)sizeof(CSBILCallbackHandler));
			m_callbackHandlerPtr->m_notify.OnNotify = &CSBILCallbackHandler.OnNotify;
			m_callbackHandlerPtr->m_translatorHandle = GCHandle.ToIntPtr(GCHandle.Alloc(this));
			m_sourcePtr->Advise(SMNotifyInterface, (int)flags);
		}

		/// <summary>
		/// Unregisters the handler and frees it, once.
		/// </summary>
		unsafe private void DisposeManaged()
		{
			if (m_callbackHandlerPtr == null)
				return;
			m_sourcePtr->Unadvise(SMNotifyInterface);
			GCHandle.FromIntPtr(m_callbackHandlerPtr->m_translatorHandle).Free();
			Module1.delete(m_callbackHandlerPtr);
			m_callbackHandlerPtr = null;
		}
	}
}
