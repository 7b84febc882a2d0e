/*
 * Wraps a native SBIL profile node directly as an Interface rather than a PropSet. The stored
 * pointer is read back as a profile node through an internal property.
 */
using System.Runtime.InteropServices;

using RendaVio.SBILBridge.Defs;
using SBIL;
using NativeLayer;

namespace RendaVio.SBILBridge
{
	/// <summary>
	/// Summary description for SBILProfileNode.
	/// </summary>
	public class ProfileNode : Interface
	{
		#region Constructor(s)

		/// <summary>
		/// The node pointer is upcast to IUnknown for Interface, which calls AddRef on it.
		/// </summary>
		unsafe internal ProfileNode(ISMProfileNode* sbilProfileNodePtr)
			: base((IUnknown*)sbilProfileNodePtr)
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

		internal unsafe ISMProfileNode* SBILProfileNode
		{
			get
			{
				// Returns the same pointer the base holds, recast, with no new reference.
				return (ISMProfileNode*)GetIUnknown();
			}
		}
		#endregion

	}
}
