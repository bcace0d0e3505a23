using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace FrontAssistant
{
	public sealed class ScreenImage
	{
		static int SRCCOPY = (int)0x00CC0020; // BitBlt dwRop parameter

		[DllImport("gdi32.dll")]
		static extern bool BitBlt(IntPtr handlerToDestinationDeviceContext, int x, int y,
		   int nWidth, int nHeight, IntPtr handlerToSourceDeviceContext, int xSrc, int ySrc,
		   int opCode);
		// Function retrieves the device context (DC) for the entire window,
		// including title bar, menus, and scroll bars. A window device context
		// permits painting anywhere in a window, because the origin of the
		// device context is the upper-left corner of the window instead of
		// the client area.
		[DllImport("user32.dll")]
		static extern IntPtr GetWindowDC(IntPtr windowHandle);
		// Function releases a device context (DC), freeing it for use by other
		// applications. The effect of the ReleaseDC function depends on the
		// device context type.
		[DllImport("user32.dll")]
		static extern Int32 ReleaseDC(IntPtr windowHandle, IntPtr dc);

		/// <summary>
		/// Copies size pixels from location in window coordinates into a new bitmap. Because of
		/// GetWindowDC, the origin includes the title bar. The caller owns and disposes the
		/// returned image.
		/// </summary>
		public static Image GetScreenshot(IntPtr windowHandle, Point location, Size size)
		{
			Image img = new Bitmap(size.Width, size.Height);
			// Mono has no user32 window DC to copy from (the call would throw): the preview stays blank there
			if (Environment.OSVersion.Platform == PlatformID.Unix)
				return img;
			using (Graphics g = Graphics.FromImage(img))
			{
				// While this HDC is held, the Graphics object cannot be used. It must be released
				// before the using block disposes it.
				IntPtr destinationDeviceContext = g.GetHdc();

				IntPtr sourceDeviceContext = GetWindowDC(windowHandle);

				BitBlt(destinationDeviceContext, 0, 0, size.Width, size.Height,
					sourceDeviceContext, location.X, location.Y, SRCCOPY);

				ReleaseDC(windowHandle, sourceDeviceContext);
				g.ReleaseHdc(destinationDeviceContext);
			}
			return img;
		}
	}
}
