// Stand-in for the native SBIL SDK: the object behind every SDK block. It keeps the reference
// count, the interfaces the object answers to and its sinks, and calls the sinks synchronously on
// the caller's thread.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

namespace SBIL
{
	internal unsafe class SdkObject
	{
		private const int E_NOINTERFACE = unchecked((int)0x80004002);
		private const int SbilDeviceEventStatus = 1;

		private readonly Type[] m_interfaces;
		private readonly List<KeyValuePair<IntPtr, int>> m_sinks = new List<KeyValuePair<IntPtr, int>>();
		private GCHandle m_handle;
		private int m_refCount;

		/// <summary>
		/// A new object holds one reference, its creator's.
		/// </summary>
		internal SdkObject(params Type[] interfaces)
		{
			m_interfaces = interfaces;
			m_handle = GCHandle.Alloc(this);
			Block = (IUnknown*)NativeMemory.Alloc((nuint)IntPtr.Size);
			*(IntPtr*)Block = GCHandle.ToIntPtr(m_handle);
			m_refCount = 1;
		}

		internal IUnknown* Block { get; }

		internal static SdkObject Of(IntPtr handle)
		{
			return (SdkObject)GCHandle.FromIntPtr(handle).Target;
		}

		internal uint AddRef()
		{
			return (uint)Interlocked.Increment(ref m_refCount);
		}

		/// <summary>
		/// The last release frees the block and lets the object's own references go.
		/// </summary>
		internal uint Release()
		{
			int count = Interlocked.Decrement(ref m_refCount);
			if (count == 0)
			{
				NativeMemory.Free(Block);
				m_handle.Free();
				OnFinalRelease();
			}
			return (uint)count;
		}

		protected virtual void OnFinalRelease()
		{
		}

		internal int QueryInterface(Guid iid, void** ppv)
		{
			foreach (Type interfaceType in m_interfaces)
			{
				if (interfaceType.GUID == iid)
				{
					AddRef();
					*ppv = Block;
					return 0;
				}
			}
			*ppv = null;
			return E_NOINTERFACE;
		}

		internal void Advise(ISMNotify* sink, int flags)
		{
			lock (m_sinks)
				m_sinks.Add(new KeyValuePair<IntPtr, int>((IntPtr)sink, flags));
		}

		internal void Unadvise(ISMNotify* sink)
		{
			lock (m_sinks)
				m_sinks.RemoveAll(entry => entry.Key == (IntPtr)sink);
		}

		/// <summary>
		/// Calls each sink that hears this kind of notification: the status sinks for a status
		/// notification, the others for an event.
		/// </summary>
		internal void Notify(bool isStatus, int code, SdkObject source, SdkObject param, uint uiParam)
		{
			KeyValuePair<IntPtr, int>[] sinks;
			lock (m_sinks)
				sinks = m_sinks.ToArray();

			ISMNotify.SParams args;
			args.source = source.Block;
			args.code = code;
			args.param = (param == null) ? null : param.Block;
			args.ui_param = uiParam;
			foreach (KeyValuePair<IntPtr, int> entry in sinks)
			{
				if (((entry.Value & SbilDeviceEventStatus) != 0) == isStatus)
				{
					ISMNotify* sink = (ISMNotify*)entry.Key;
					sink->OnNotify(sink, &args);
				}
			}
		}

		/// <summary>
		/// A request, status or error object: a plain property set of its kind.
		/// </summary>
		internal static SdkObject Create<TInterface>()
		{
			return new SdkObject(typeof(IUnknown), typeof(ISMPropSet), typeof(TInterface));
		}
	}
}
