/*
 * Wraps a native SBIL error as a PropSet. The pointer is stored once by Interface and is recast to
 * ISMError when read back.
 */
using System.Runtime.InteropServices;

using RendaVio.SBILBridge.Defs;
using SBIL;


namespace RendaVio.SBILBridge
{
	/// <summary>
	/// Summary description for Error.
	/// </summary>
	public class Error : PropSet
	{
		#region Constructor(s)
		/// <summary>
		/// Interface keeps this pointer and calls AddRef on it during construction.
		/// </summary>
		unsafe internal Error(ISMError* sbilErrorPtr)
			: base((ISMPropSet*)sbilErrorPtr)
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

		#region Private Properties

		unsafe private ISMError* SBILError
		{
			get
			{
				// Recasts the stored IUnknown pointer, with no new AddRef.
				return (ISMError*)GetIUnknown();
			}
		}
		#endregion
	}
}
