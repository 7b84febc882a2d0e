using System;
using System.Runtime.InteropServices;

namespace NativeLayer
{
	/// <summary>
	/// Summary description for Object.
	/// </summary>
	public abstract class Disposable : IDisposable
	{
		private bool m_isDisposed;

		protected Disposable()
		{
			m_isDisposed = false;
		}

		#region IDisposable Members

		void MarkAsDisposed()
		{
			m_isDisposed = true;
		}

		void InvokeFinalizer()
		{
			if (!m_isDisposed)
				((IDisposable)this).Dispose();
		}

		/// <summary>
		/// True only marks the object disposed. False calls the public Dispose, and only while the
		/// object is not yet marked.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// called via myClass.Dispose(). 
			// OK to use any private object references.
			if (disposing)
			{
				MarkAsDisposed();
			}
			else
			{
				InvokeFinalizer();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			// Explicit disposal has already run, so the finalizer is not needed.
			GC.SuppressFinalize(this);
		}

		#endregion
	}
}
