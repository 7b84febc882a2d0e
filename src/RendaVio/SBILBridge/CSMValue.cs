using System.Runtime.InteropServices;

/// <summary>
/// The bridge's copy of the SBIL value: the type tag at offset 0 and the data word at offset 4.
/// </summary>
public partial struct CSMValue
{
	public enum Type
	{
		VVT_I4,
		VVT_Array,
		VVT_String,
		VVT_Interface
	}

	public Type type;
	public Data u;

	[StructLayout(LayoutKind.Explicit)]
	public struct Data
	{
		[FieldOffset(0)] public int iValue;
	}

	/// <summary>
	/// What the SDK tells of a property's value: flags at 0, the range at 4 and 8, the number of
	/// enum values at 12 and the enum values themselves after it.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct SInfo
	{
		public int flags;
		public int minimum;
		public int maximum;
		public int enumCount;
		public int* enumValues;
	}
}

namespace std
{
	/// <summary>
	/// Holds the property info that a property takes over.
	/// </summary>
	public unsafe struct PropertyInfoRef
	{
		public CSMValue.SInfo* infoPtr;
	}

	/// <summary>
	/// Holds the value that a property takes over.
	/// </summary>
	public unsafe struct ValueInfoRef
	{
		public CSMValue* valuePtr;
	}
}
