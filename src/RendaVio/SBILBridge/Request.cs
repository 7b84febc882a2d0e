/*
 * Wraps a native SBIL request, the kind of object Device.LoadConfig and SaveConfig return through
 * Helpers.TakeRequest, as a PropSet.
 */
using RendaVio.SBILBridge.Defs;
using SBIL;
using NativeLayer;
using System.Runtime.InteropServices;


namespace RendaVio.SBILBridge
{
	/// <summary>
	/// Summary description for Request.
	/// </summary>
	public class Request : PropSet
	{
		#region Constructor(s)

		/// <summary>
		/// The request pointer is recast to a property-set pointer for the base chain, which calls
		/// AddRef on it.
		/// </summary>
		unsafe internal Request(ISMRequest* sbilRequestPtr)
			: base((ISMPropSet*)sbilRequestPtr)
		{
		}

		#endregion

		#region Destructor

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

		unsafe protected ISMRequest* SBILRequest
		{
			// Recasts the pointer Interface stored; no reference is added.
			get{ return (ISMRequest *)GetIUnknown(); }
		}
		#endregion

	}
}
