/*
 * Base wrapper for SBIL objects that expose properties. It upcasts the native property-set pointer
 * to IUnknown for Interface, and subclasses recast it through SBILPropSet. Error, Firmware,
 * Request, Status and Device derive from it.
 */
using NativeLayer;

using RendaVio.SBILBridge.Defs;
using SBIL;

using System.Runtime.InteropServices;


namespace RendaVio.SBILBridge
{
	#region RendaVio.SBILBridge.PropSet
	/// <summary>
	/// Summary description for SBILPropSet.
	/// </summary>
	public class PropSet : Interface
	{
		#region Constructor(s)

		unsafe internal PropSet(ISMPropSet* sbilPropSetPtr)
			: base((IUnknown*)sbilPropSetPtr)
		{

		}

		#endregion

		#region Destructor

		/// <summary>
		/// Adds no cleanup; the finally always forwards to Interface.Dispose.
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


		#region Private Properties

		protected unsafe ISMPropSet* SBILPropSet
		{
			get
			{
				return (ISMPropSet*)GetIUnknown();
			}
		}
		#endregion

	}
	#endregion

}
