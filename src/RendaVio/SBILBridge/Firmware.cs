/*
 * Wraps a native SBIL property set as firmware and adds nothing over PropSet beyond its own type.
 */
using System.Runtime.InteropServices;

using RendaVio.SBILBridge.Defs;
using SBIL;
using NativeLayer;



namespace RendaVio.SBILBridge
{
	/// <summary>
	/// Summary description for Firmware.
	/// </summary>
	public class Firmware : PropSet
	{
		#region Constructor(s)

		unsafe internal Firmware(ISMPropSet* sbilPropSetPtr)
			: base(sbilPropSetPtr)
		{

		}

		#endregion

		#region Destructor

		/// <summary>
		/// Adds no cleanup of its own; the finally hands every call on to PropSet.Dispose.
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
	}
}
