using SBIL;

namespace RendaVio.SBILBridge
{
	public partial class SBILEventArgs
	{
		/// <summary>
		/// Copies the notification's params and takes its own references on source and param, so
		/// the args outlive the native call.
		/// </summary>
		unsafe internal SBILEventArgs(ISMNotify.SParams* paramsPtr)
		{
			m_argsPtr = (ISMNotify.SParams*)Module1.AllocateArray((uint)sizeof(ISMNotify.SParams));
			*m_argsPtr = *paramsPtr;
			if (m_argsPtr->source != null)
				m_argsPtr->source->AddRef();
			if (m_argsPtr->param != null)
				m_argsPtr->param->AddRef();
		}

		/// <summary>
		/// Releases source and param and frees the params, once.
		/// </summary>
		unsafe private void DisposeManaged()
		{
			if (m_argsPtr == null)
				return;
			if (m_argsPtr->source != null)
				m_argsPtr->source->Release();
			if (m_argsPtr->param != null)
				m_argsPtr->param->Release();
			Module1.delete(m_argsPtr);
			m_argsPtr = null;
		}
	}
}
