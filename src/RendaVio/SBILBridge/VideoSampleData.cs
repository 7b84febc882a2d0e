using System;
using System.Runtime.InteropServices;

using RendaVio.SBILBridge.Defs;
using NativeLayer;

namespace RendaVio.SBILBridge
{
	/// <summary>
	/// Summary description for SBILVideoSampleData.
	/// </summary>
	public class VideoSampleData : Disposable
	{
		#region Private Members

		/// <summary>
		/// Describes one frame. At 640 by 480 and 32 bits per pixel, the pixels take 1228800 bytes.
		/// PixelDataSize is stored as given, not computed here.
		/// </summary>
		private int		m_width;
		private int		m_height;
		private int		m_bitsPerPixel;
		private IntPtr	m_pixelsPtr;
		private int		m_pixelDataSize;

		#endregion

		#region Constructor(s)

		/// <summary>
		/// Takes the frame's size and depth from the bitmap header. The pixels stay where the
		/// native sample holds them.
		/// </summary>
		unsafe internal VideoSampleData(tagBITMAPINFOHEADER* headerPtr, byte* dataPtr, uint dataSize)
		{
			m_width = headerPtr->biWidth;
			m_height = headerPtr->biHeight;
			m_bitsPerPixel = headerPtr->biBitCount;
			m_pixelsPtr = (IntPtr)dataPtr;
			m_pixelDataSize = (int)dataSize;
		}

		#endregion

		#region Destructor

		/// <summary>
		/// Disposal does not free the memory behind Pixels.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			try
			{
				if (disposing)
				{
					// This is called via Dispose()
				}
				else
				{
					// NONE!
				}
			}

			finally
			{
				base.Dispose(disposing);
			}
		}
		#endregion

		#region Public Properties

		public int Width
		{
			get { return m_width; }
		}

		public int Height
		{
			get { return m_height; }
		}

		public IntPtr Pixels
		{
			get { return m_pixelsPtr; }
		}

		public int PixelDataSize
		{
			get { return m_pixelDataSize; }
		}

		public int BitsPerPixel
		{
			get { return m_bitsPerPixel; }
		}
		#endregion
	}
}
