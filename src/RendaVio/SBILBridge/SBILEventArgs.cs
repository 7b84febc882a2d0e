using System.Runtime.InteropServices;
using RendaVio.SBILBridge.Defs;
using SBIL;

using NativeLayer;

namespace RendaVio.SBILBridge
{
	/// <summary>
	/// Owns the underlying args so when it's gone, the args are freed from SBIL.
	/// </summary>
    public partial class SBILEventArgs : Disposable
    {

		#region Private Members

		unsafe private ISMNotify.SParams* m_argsPtr;

        #endregion

		#region Public Members

		/// <summary>
		/// Each read builds a new wrapper through Helpers.CreateObject, so two reads do not return
		/// the same object.
		/// </summary>
		unsafe public Interface SourcePtr
		{
			get
			{
				return Helpers.CreateObject(m_argsPtr->source);
			}
		}

		/// <summary>
		/// Code and Param are read straight from the native args and cast to uint.
		/// </summary>
		unsafe public uint Code
        {
			get { return (uint)m_argsPtr->code; }
        }

		unsafe public Interface ParamPtr
        {
			get
			{
				return Helpers.CreateObject(m_argsPtr->param);
			}
        }
		unsafe public uint Param
		{
			get 
			{ 
				return (uint)m_argsPtr->ui_param; 
			}
		}
        #endregion

		#region Destructor

		/// <summary>
		/// Explicit disposal frees the native args. The finalizer path does nothing here.
		/// </summary>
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

	}
}
