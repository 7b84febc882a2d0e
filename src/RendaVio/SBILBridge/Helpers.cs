using System;
using NativeLayer;
using SBIL;

namespace RendaVio.SBILBridge
{
	internal partial class Helpers
	{
		/// <summary>
		/// Wraps a property set in the class of the interface it has: Device, Input, Stream,
		/// Render, Request, Status or Error, else a plain PropSet. Null for null or for an object
		/// that is no property set. A core becomes a plain PropSet, never a Core, whose disposal
		/// would uninitialize the library.
		/// </summary>
		private static unsafe Interface CreatePropSetBasedObject(IUnknown* interfacePtr)
		{
			if (interfacePtr == null || !Supports(interfacePtr, typeof(ISMPropSet)))
				return null;
			if (Supports(interfacePtr, typeof(ISBDevice)))
				return new Device((ISBDevice*)interfacePtr);
			if (Supports(interfacePtr, typeof(ISBInput)))
				return new Input((ISBInput*)interfacePtr);
			if (Supports(interfacePtr, typeof(ISBStream)))
				return new Stream((ISBStream*)interfacePtr);
			if (Supports(interfacePtr, typeof(ISMRender)))
				return new Render((ISMRender*)interfacePtr);
			if (Supports(interfacePtr, typeof(ISMRequest)))
				return new Request((ISMRequest*)interfacePtr);
			if (Supports(interfacePtr, typeof(ISMStatus)))
				return new Status((ISMStatus*)interfacePtr);
			if (Supports(interfacePtr, typeof(ISMError)))
				return new Error((ISMError*)interfacePtr);
			return new PropSet((ISMPropSet*)interfacePtr);
		}

		/// <summary>
		/// Asks the object for the interface, and drops the reference that the answer gives.
		/// </summary>
		private static unsafe bool Supports(IUnknown* interfacePtr, Type interfaceType)
		{
			void* queriedPtr = null;
			if (interfacePtr->QueryInterface(interfaceType.GUID, &queriedPtr) < 0)
				return false;
			((IUnknown*)queriedPtr)->Release();
			return true;
		}

		/// <summary>
		/// Wraps a request that the SDK handed out with a reference for the caller; the wrapper
		/// takes that reference over.
		/// </summary>
		internal static unsafe Request TakeRequest(ISMRequest* requestPtr)
		{
			Request request = new Request(requestPtr);
			((IUnknown*)requestPtr)->Release();
			return request;
		}
	}
}
