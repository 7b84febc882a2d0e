using System;
using RendaVio.SBILBridge.Defs;
using SBIL;
using NativeLayer;
using System.Runtime.InteropServices;

namespace RendaVio.SBILBridge
{
	/// <summary>
	/// Summary description for Device.
	/// </summary>
	public class Device : PropSet, IConfigurable<DeviceConfigFlags>, INotificationEnabled
	{
		#region Public Members

		/// <summary>
		/// Bit flags combined with OR. For example, Unconfigured with Streaming gives 0x9.
		/// </summary>
		[FlagsAttribute]
		public enum Flag
		{
			SbilDeviceFlagNone = 0x0,
			SbilDeviceFlagUnconfigured = 0x1,
			SbilDeviceFlagWanEnabled = 0x2,
			SbilDeviceFlagHasErrors = 0x4,
			SbilDeviceFlagStreaming = 0x8,
		}

		/// <summary>
		/// Everywhere is 3, which is OnLan and OnWan together.
		/// </summary>
		public enum LocateMethod
		{
			Auto = 0,
			OnLan = 1,
			OnWan = 2,
			Everywhere = 3
		}

		public virtual event AsyncEventHandler AsyncEvent;
		public virtual event NotificationEventHandler NotificationEvent;

		/// <summary>
		/// Loads and saves the settings the flags select. NotificationEvent reports the result: a
		/// Status source, the request as param and an SBILDeviceConfigResult as Param.
		/// </summary>
		public unsafe Request LoadConfig(DeviceConfigFlags flags)
		{
			return Helpers.TakeRequest(SBILDevice->LoadConfig((int)flags));
		}

		public unsafe Request SaveConfig(DeviceConfigFlags flags)
		{
			return Helpers.TakeRequest(SBILDevice->SaveConfig((int)flags));
		}

		#endregion

		#region Private Fields

		private SBILEventTranslator m_sbilEventTranslatorPtr;
		private SBILEventTranslator m_notificationTranslatorPtr;

		#endregion

		#region Constructor(s) and Destructor

		unsafe internal Device(ISBDevice* sbilDevicePtr)
			: base((ISMPropSet*)sbilDevicePtr)
		{
			bool fSuccess = false;
			try
			{
				// Events reach AsyncEvent through OnSBILEvent on the queue thread. If subscribing
				// throws, the base is marked disposed before the exception leaves.
				// Status notifications reach NotificationEvent through OnSBILDeviceEvent.
				m_sbilEventTranslatorPtr = new SBILEventTranslator(SBILPropSet, 0);
				m_notificationTranslatorPtr = new SBILEventTranslator(SBILPropSet, SBILDeviceEventFlags.SbilDeviceEventStatus | SBILDeviceEventFlags.SbilDeviceEventQueue);
				m_sbilEventTranslatorPtr.SBILAsyncEvent += new SBILEventTranslator.SBILAsyncEventHandler(OnSBILEvent);
				m_notificationTranslatorPtr.SBILAsyncEvent += new SBILEventTranslator.SBILAsyncEventHandler(OnSBILDeviceEvent);
				fSuccess = true;
			}
			finally
			{
				if (!fSuccess)
					base.Dispose(true);

			}
		}

		/// <summary>
		/// Both translators are disposed before the base releases the native device. Each disposal
		/// lowers the shared translator count.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			try
			{
				if (disposing)
				{
					// This is called via Dispose()
					if (m_sbilEventTranslatorPtr != null) m_sbilEventTranslatorPtr.Dispose();
					if (m_notificationTranslatorPtr != null) m_notificationTranslatorPtr.Dispose();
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
		#region Private Properties

		unsafe private ISBDevice* SBILDevice
		{
			get { return (ISBDevice*)GetIUnknown(); }
		}

		#endregion

		#region Private Members

		#region Event Handlers

		/// <summary>
		/// Subscribers receive the same args object, which the queue disposes after they return.
		/// </summary>
		void OnSBILEvent(SBILEventArgs eventArgsPtr)
		{
			AsyncEventHandler handler = AsyncEvent;
			if (handler != null)
				handler(eventArgsPtr);
		}

		void OnSBILDeviceEvent(SBILEventArgs eventArgsPtr)
		{
			NotificationEventHandler handler = NotificationEvent;
			if (handler != null)
				handler(eventArgsPtr);
		}
		#endregion


		#endregion
	}
}
