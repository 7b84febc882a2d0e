using System;
using System.Runtime.InteropServices;
using RendaVio.SBILBridge.Defs;
using SBIL;
using NativeLayer;

namespace RendaVio.SBILBridge
{
	/// <summary>
	/// Summary description for SBILProperty.
	/// </summary>
	public partial class Property : Disposable
	{

		#region Private Members

		// Mutable refs in the C++ sense.
		unsafe protected CSMValue.SInfo* m_sbilValueInfoPtr;  // A ref to the SBIL inforamation. (flags)
		unsafe private CSMValue* m_sbilValuePtr;
				
		// Non-muttable in the C++ sense.
		unsafe private ISMPropSet* m_sbilPropSetPtr;		// A ref to the SBIL prop set.
		private SBILProperty m_sbilPropId;					// The SBIL Property ID

		#endregion

		#region Public Members

		#region Constructors

		/// <summary>
		/// Takes ownership of the info and value pointers. Each caller slot is set to null so only
		/// this object holds them. The prop set pointer is stored without a reference of its own.
		/// </summary>
		unsafe internal Property(ISMPropSet* sbilPropSetPtr, SBILProperty propId, CSMValue.SInfo** sbilInfoRef, CSMValue** sbilValueRef)
		{
			m_sbilValueInfoPtr = *sbilInfoRef;
			*sbilInfoRef = null;
			m_sbilValuePtr = *sbilValueRef;
			*sbilValueRef = null;

			m_sbilPropSetPtr = sbilPropSetPtr;
			m_sbilPropId = propId;

			bool fSuccess = false;

			try
			{
				fSuccess = true;   // construction succeeded
			}
			finally
			{
				if (!fSuccess) // constructor failed, clean up
					base.Dispose(true); // release resources already allocated and marshal
			}


		}

		#endregion

		#region Public Properties

		public SBILProperty SbilID
		{
			get { return m_sbilPropId; }
		}

		/// <summary>
		/// Maps the native value tag to a managed type. Any tag not listed gives null.
		/// </summary>
		unsafe public Type ValueType
		{
			get {
				switch(m_sbilValuePtr->type)
				{
					case CSMValue.Type.VVT_I4:
					return typeof(Int32);

					case CSMValue.Type.VVT_Array:
					return typeof(Array);

					case CSMValue.Type.VVT_String:
					return typeof(String);

					case CSMValue.Type.VVT_Interface:
					return typeof(NativeLayer.Interface);

					default:
					return null;
				}
			}
		}

		public string Name
		{
			get { return Misc.GetPropertyTextId(SbilID); }
		}

		/// <summary>
		/// The flags are single-bit tests: modified 1, read only 2, password 4, auto refresh 8. A
		/// value of 6 is both read only and password.
		/// </summary>
		unsafe public bool IsReadOnly
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// 2 is the enum for read only.
				return (m_sbilValueInfoPtr->flags & 2) != 0;
			}
		}

		unsafe public bool IsModified
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// 1 is the enum for modified.
				return (m_sbilValueInfoPtr->flags & 1) != 0;
			}
		}

		unsafe public bool IsPassword
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// 4 is the enum for password.
				return (m_sbilValueInfoPtr->flags & 4) != 0;
			}
		}

		unsafe public bool IsAutoRefresh
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// 8 is the enum for auto refresh.
				return (m_sbilValueInfoPtr->flags & 8) != 0;
			}	
		}

		#endregion

		#endregion

		#region Destructor

		/// <summary>
		/// Managed cleanup runs only on explicit disposal. The base call still runs in finally.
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
