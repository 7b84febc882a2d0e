using RendaVio.SBILBridge.Defs;
using SBIL;

namespace RendaVio.SBILBridge
{
	public partial class Property
	{
		/// <summary>
		/// Takes the info and the value out of their holders, as the constructor above does.
		/// </summary>
		unsafe internal Property(ISMPropSet* sbilPropSetPtr, SBILProperty propId, std.PropertyInfoRef* sbilInfoRef, std.ValueInfoRef* sbilValueRef)
			: this(sbilPropSetPtr, propId, &sbilInfoRef->infoPtr, &sbilValueRef->valuePtr)
		{
		}

		/// <summary>
		/// Frees the info and the value this property owns.
		/// </summary>
		unsafe private void DisposeManaged()
		{
			if (m_sbilValuePtr != null)
			{
				CSMValue.Destroy(m_sbilValuePtr);
				Module1.delete(m_sbilValuePtr);
				m_sbilValuePtr = null;
			}
			Module1.delete(m_sbilValueInfoPtr);
			m_sbilValueInfoPtr = null;
		}
	}
}
