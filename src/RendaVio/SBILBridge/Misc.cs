using System;
using System.Runtime.InteropServices;
using RendaVio.SBILBridge.Defs;
using SBIL;

namespace RendaVio.SBILBridge
{
	public partial class Misc
	{
		/// <summary>
		/// The SBIL library's default settings node for the profile name; null names the library's
		/// own default.
		/// </summary>
		public static unsafe ProfileNode GetDefaultSettingsNode(string profileName)
		{
			IntPtr namePtr = Marshal.StringToHGlobalAnsi(profileName);
			try
			{
				ISMProfileNode* nodePtr = Module1.SBILGetDefaultSettings((sbyte*)namePtr);
				ProfileNode node = new ProfileNode(nodePtr);
				((IUnknown*)nodePtr)->Release();
				return node;
			}
			finally
			{
				Marshal.FreeHGlobal(namePtr);
			}
		}

		/// <summary>
		/// The property's text id: the name of its SBILProperty member, or its number where it has
		/// none.
		/// </summary>
		public static string GetPropertyTextId(SBILProperty propertyId)
		{
			return propertyId.ToString();
		}
	}
}
