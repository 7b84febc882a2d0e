/*
 * Wraps a native SBIL status as a PropSet and exposes the stored pointer to subclasses, recast as
 * ISMStatus.
 */
using RendaVio.SBILBridge.Defs;
using SBIL;
using NativeLayer;
using System.Runtime.InteropServices;

namespace RendaVio.SBILBridge
{
	/// <summary>
	/// Summary description for Status.
	/// </summary>
	public class Status : PropSet
	{
		#region Constructor(s)

		unsafe internal Status(ISMStatus* sbilStatusPtr)
			: base((ISMPropSet*)sbilStatusPtr)
		{
		}

		#endregion

		#region Destructor

		/// <summary>
		/// Nothing is released here; the finally passes both disposing and finalizer calls on to
		/// PropSet.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			try
			{
				if (disposing)
				{
					// This is called via Dispose()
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

		#region Protected Properties
		unsafe protected ISMStatus* SBILStatus
		{
			// Uses the same pointer the base holds, with no extra reference.
			get { return (ISMStatus*)GetIUnknown(); }
		}

		#endregion

	}
}
