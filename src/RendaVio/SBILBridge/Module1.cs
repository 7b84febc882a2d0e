using System.Runtime.InteropServices;
using SBIL;

namespace RendaVio.SBILBridge
{
	/// <summary>
	/// Keeps the SBIL library's log output down while the core holds it. It has no state of its
	/// own.
	/// </summary>
	internal struct SBILLogSuppressor
	{
	}

	/// <summary>
	/// The module's native entry points: the C runtime helpers the bridge uses, the helpers of the
	/// SBIL value class, and the SBIL library's exports.
	/// </summary>
	internal static unsafe class Module1
	{
		internal static void* AllocateArray(uint size)
		{
			return NativeMemory.Alloc(size);
		}

		internal static void memcpy(void* destination, void* source, uint size)
		{
			NativeMemory.Copy(source, destination, size);
		}

		internal static void delete(void* block)
		{
			NativeMemory.Free(block);
		}

		/// <summary>
		/// Writes the data word of the value.
		/// </summary>
		internal static void CSMValue_SetData(CSMValue* target, int data)
		{
			target->u.iValue = data;
		}

		/// <summary>
		/// Reads the enum value at the index from the value info's enum values.
		/// </summary>
		internal static int CSMValue_GetNativeAtEnumIndex(CSMValue.SInfo* valueInfo, int index)
		{
			return valueInfo->enumValues[index];
		}

		internal static void SBILInitialize(ISMProfileNode* settings, ISBIL** core)
		{
			Exports.SBILInitialize(settings, core);
		}

		internal static void SBILUninitialize(uint flags)
		{
			Exports.SBILUninitialize(flags);
		}

		internal static ISMProfileNode* SBILGetDefaultSettings(sbyte* profileName)
		{
			return Exports.SBILGetDefaultSettings(profileName);
		}

		internal static sbyte* SBILDbgStatusCodeA(uint code)
		{
			return Exports.SBILDbgStatusCodeA(code);
		}

		internal static sbyte* SBILDbgOperationCodeA(uint code)
		{
			return Exports.SBILDbgOperationCodeA(code);
		}

		internal static sbyte* SBILDbgEventCodeA(uint code)
		{
			return Exports.SBILDbgEventCodeA(code);
		}
	}
}
