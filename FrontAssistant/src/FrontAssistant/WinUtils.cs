using System;
using System.Drawing;
using System.Windows.Forms;

namespace FrontAssistant
{
	/// <summary>
	/// Rectangle in window coordinates, as the user32 calls take it.
	/// </summary>
	public struct RECT
	{
		public int left;
		public int top;
		public int right;
		public int bottom;
	}

	/// <summary>
	/// The window calls the program makes, with the same effect done through Windows Forms so that it
	/// also runs where user32 is missing (Mono). Handles are those of this program's controls.
	/// </summary>
	public class WinUtils
	{
		public const uint WM_SETREDRAW = 0x000B;

		/// <summary>
		/// Only WM_SETREDRAW is sent. Windows Forms cannot stop a control painting, so turning redraw off
		/// does nothing; turning it on repaints the control and its children at once.
		/// </summary>
		public static int SendMessage(IntPtr hWnd, uint msg, int wParam, int lParam)
		{
			Control ctl = Control.FromHandle(hWnd);
			if (ctl != null && msg == WM_SETREDRAW && wParam != 0)
				ctl.Invalidate(true);
			return 0;
		}

		/// <summary>
		/// The "device context" handed out is the window handle itself; DrawFocusRect draws on that window.
		/// </summary>
		public static IntPtr GetWindowDC(IntPtr hWnd)
		{
			return hWnd;
		}
		public static int ReleaseDC(IntPtr hWnd, IntPtr hDC)
		{
			return 1;
		}

		/// <summary>
		/// Draws a dotted frame by inverting the screen, so drawing the same rectangle twice removes it,
		/// as with DrawFocusRect.
		/// </summary>
		public static bool DrawFocusRect(IntPtr hDC, ref RECT rect)
		{
			Control ctl = Control.FromHandle(hDC);
			if (ctl == null)
				return false;
			Rectangle rc = Rectangle.FromLTRB(rect.left, rect.top, rect.right, rect.bottom);
			ControlPaint.DrawReversibleFrame(ctl.RectangleToScreen(rc), ctl.BackColor, FrameStyle.Dashed);
			return true;
		}

		/// <summary>
		/// Activates the form of the handle.
		/// </summary>
		public static bool SetForegroundWindow(IntPtr hWnd)
		{
			Form form = Control.FromHandle(hWnd) as Form;
			if (form == null)
				return false;
			form.Activate();
			return true;
		}
		/// <summary>
		/// Handle of the active form of this program, or IntPtr.Zero when none is active.
		/// </summary>
		public static IntPtr GetForegroundWindow()
		{
			Form form = Form.ActiveForm;
			return form == null ? IntPtr.Zero : form.Handle;
		}

		/// <summary>
		/// Used to hide the scroll bars of a list box (bShow 0): Windows Forms can turn off its horizontal
		/// bar and the always-visible vertical bar; the list box still adds a vertical bar on overflow.
		/// </summary>
		public static bool ShowScrollBar(IntPtr hWnd, int wBar, int bShow)
		{
			ListBox lb = Control.FromHandle(hWnd) as ListBox;
			if (lb == null || bShow != 0)
				return false;
			lb.HorizontalScrollbar = false;
			lb.ScrollAlwaysVisible = false;
			return true;
		}
	}
}
