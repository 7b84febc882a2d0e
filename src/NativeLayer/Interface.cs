using System.Runtime.InteropServices;

namespace NativeLayer
{
	/// <summary>
	/// Summary description for ComInterface.
	/// </summary>
	public partial class Interface : Disposable
	{
		#region Private Members

		// Unmanaged ptr to the SBIL Smart Module.
		unsafe private IUnknown* m_interfacePtr;


		#endregion

		#region Public Members

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool IsEqual(Interface request)
		{
			// Two wrappers are equal when they hold the same IUnknown pointer. Null is never
			// equal.
			return (request == null) ? false : GetIUnknown() == request.GetIUnknown();
		}

		#endregion

		#region Constructors

		/// <summary>
		/// The wrapper takes its own reference on the native pointer through AddRef. If AddRef
		/// throws, the base is marked disposed before the exception leaves.
		/// </summary>
		unsafe internal Interface(IUnknown* interfacePtr)
		{
			m_interfacePtr = interfacePtr;
			bool fSuccess = false;

			try
			{
				this.AddRef();
				fSuccess = true;   // construction succeeded
			}
			finally
			{
				if (!fSuccess) // constructor failed, clean up
					base.Dispose(true); // release resources already allocated
			}

		}

		unsafe internal IUnknown* GetIUnknown()
		{
			return m_interfacePtr;
		}

		#endregion

		#region Destructor

		/// <summary>
		/// Managed cleanup runs only on explicit disposal. The base call in finally still runs if
		/// that cleanup throws.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			try
			{
				if (disposing)
				{
					DisposeManaged();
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
