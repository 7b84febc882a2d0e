namespace NativeLayer
{
	public partial class Interface
	{
		/// <summary>
		/// Takes the wrapper's own reference on the native pointer.
		/// </summary>
		unsafe private void AddRef()
		{
			m_interfacePtr->AddRef();
		}

		/// <summary>
		/// Releases the wrapper's reference and clears the pointer, so a later Dispose releases
		/// nothing.
		/// </summary>
		unsafe private void DisposeManaged()
		{
			if (m_interfacePtr != null)
			{
				m_interfacePtr->Release();
				m_interfacePtr = null;
			}
		}
	}
}
