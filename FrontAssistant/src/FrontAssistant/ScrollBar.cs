using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;

namespace FrontAssistant
{
	/// <summary>
	/// This guy is just a replacement for Vertical scroll bar. Because MS scroll bar
	/// small push button flickers when it updates.
	/// This is derived from trackbar so it's easier to use
	/// </summary>
	public class ScrollBar : TrackBar
	{
		#region Instance Variables
		// To draw the background for 3D look
		private Brush baseBackground = null;
		private Pen darkGrayPen = null;
		private Pen lightGrayPen = null;
		private Pen whitePen = null;

		// Slider member variables
		private bool m_bDragging;
		/// <summary>
		/// Set while a drag writes Value. OnValueChanged then skips recalculating the slider, which
		/// would otherwise snap the dragged slider to the rounded position for the value.
		/// </summary>
		private bool m_bIgnoreEvent;
		Point m_ptDrag = new Point( 0, 0 );
		
		/// <summary>
		/// Slider image
		/// </summary>
		private Bitmap m_bmpSlider;
		private bool m_bAutoScroll;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Clipping rect for cursor, 1 pixel wide, slider pixel's high
		/// </summary>
		private Rectangle m_rCursorClip;

		/// <summary>
		/// Slider rectangle
		/// </summary>
		private Rectangle m_rSlider;

		/// <summary>
		/// If it's ok to scroll 
		/// </summary>
		[Category("Behavior"), Description("Specified the image to be used as slider")]
		public bool AutoScroll
		{
			get
			{
				return m_bAutoScroll;
			}
			set
			{
				m_bAutoScroll = value;
			}
		}
		[Category("Appearance"), Description("Specifies the image to be used as slider")]
		public Bitmap SliderImage
		{
			get
			{
				return m_bmpSlider;
			}
			set
			{
				// The control owns its own copy, so the previous copy is disposed here.
				if ((Image) m_bmpSlider != null)
				{
					m_bmpSlider.Dispose();
					m_bmpSlider = null;
				}

				if (value != null)
				{
					// Copying keeps MakeTransparent from changing the caller's bitmap and leaves
					// the caller free to dispose its own.
					m_bmpSlider = new Bitmap( (Image) value);
					// The colour at pixel (1,1) becomes transparent, so the image must be at least
					// 2x2 pixels.
					m_bmpSlider.MakeTransparent(  m_bmpSlider.GetPixel( 1, 1 ));
					m_rSlider = getSliderRect();
				}


				Invalidate();
			}
		}
		#endregion
		public ScrollBar() : base()
		{
			InitializeComponent();
			SetStyle( ControlStyles.UserPaint, true);
			// Off because OnResize recalculates the slider first and then invalidates the control
			// itself.
			SetStyle( ControlStyles.ResizeRedraw, false);
			SetStyle( ControlStyles.UserMouse, true);
		}

		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
				if (baseBackground != null)
				{
					baseBackground.Dispose();
				}
				if (darkGrayPen != null)
				{
					darkGrayPen.Dispose();;
				}
				if (lightGrayPen != null)
				{
					lightGrayPen.Dispose();
				}
				if (whitePen != null)
				{
					whitePen.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ScrollBar));

			// Default slider is an ellipse
			//
			BackColor = SystemColors.Control;

			Orientation = System.Windows.Forms.Orientation.Vertical;
			
			// Get the initial size of the slider
			m_rSlider = getSliderRect();
		}
		#endregion

		// If the window size changed, we need to re-calculate the slider size and position
		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);

			// Get the initial size of the slider
			m_rSlider = getSliderRect();
			
			Invalidate();
		}

		// If the value of the control is changed outside and the UI has to be
		// updated
		protected override void OnValueChanged(EventArgs e)
		{
			base.OnValueChanged (e);

			// If it is the scroll changed the slider position, just ignore this change
			//
			if( m_bIgnoreEvent)
				return;

			m_rSlider = getSliderRect();

			Invalidate();
		}
	
		// The background color changed, the background needs to be recreated
		protected override void OnBackColorChanged(EventArgs e)
		{
			base.OnBackColorChanged (e);

			// Only drops the brush. OnPaintBackground recreates it lazily with the new colour.
			if( baseBackground == null)
				return;
			
			baseBackground.Dispose();
			baseBackground = null;
		}

		// Mouse wheel, jump a whole slider
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			// Each wheel message moves exactly one LargeChange, however many notches the delta
			// holds.
			if( e.Delta > 0 )
			{
				// wheel up, move up by one large change
				//
				Value = Math.Max(this.Value - LargeChange, Minimum);
			}
			else			// wheel down, move down by one large change
			{
				Value = Math.Min(this.Value + LargeChange, Maximum);
			}
		}	

		// Mouse has been pressed
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown (e);

			// Check if we are on the slider
			if( m_rSlider.Contains(e.X, e.Y) )
			{
				// A repeated press during a drag is ignored, so the saved clip is not overwritten
				// by the drag's own clip.
				if( m_bDragging)
					return;

				// Yes, capture the mouse cursor
				Capture = true;
				
				// Track dragging
				m_bDragging = true;
				
				// Track the delta
				m_ptDrag.X = e.X;
				m_ptDrag.Y = e.Y;

				// Save the current clipping rectangle
				//
				m_rCursorClip = System.Windows.Forms.Cursor.Clip;

				// Limit the mouse movement to one pixel wide by the height of the
				// slider, there is no point to move mouse horizontally (if the slider
				// is vertical) because it doesn't have any effect on the slider.
				//
				int cur_y = e.Y - m_rSlider.Y;
				Point p = PointToScreen(new Point(e.X, cur_y));
				// cur_y is the grab offset inside the slider. Clipping from there for Height -
				// slider height + 1 pixels keeps the slider top between 0 and Height - slider
				// height. For example, with Height 200, a 16-pixel slider and a grab 5 pixels in,
				// the cursor stays between 5 and 189, so the top stays between 0 and 184.
				System.Windows.Forms.Cursor.Clip = new Rectangle( p.X, p.Y, 1, this.Height-m_rSlider.Height+1);
			}
			else
			{
				// No dragging
				m_bDragging = false;

				// If we are not on the slider, move the slider towards pointed slider
				// by one large change
				if( e.Y > m_rSlider.Top)			// Click below the slider
				{
					Value = Math.Min(this.Value + LargeChange, Maximum);
				}
				else								// Click above the slider
				{
					Value = Math.Max(this.Value - LargeChange, Minimum);
				}
			}
		}

		// Mouse move, if the slider is being dragged, scroll it
		//
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove (e);

			// Set cursor
			if( m_rSlider.Contains(e.X, e.Y) )
				Cursor = Cursors.Hand;
			else
				Cursor = Cursors.Default;


			if( m_bDragging == false)
				return;

			// Calculate the slider movement
			int dx = 0;
			int dy = 0;
			if( Orientation == System.Windows.Forms.Orientation.Vertical)
			{
				dy = e.Y - m_ptDrag.Y;
			}
			else
			{
				dx = e.X - m_ptDrag.X;
			}

			m_ptDrag.X = e.X;
			m_ptDrag.Y = e.Y;
			
			// Invalidate old slider rect
			Rectangle rc = m_rSlider;
			// Grown by 4 pixels vertically so that drawing outside the bare rectangle, such as the
			// 2-pixel ellipse pen, is also repainted.
			rc.Inflate(0, 4);
			Invalidate(rc);

			// Move the rectangle
			m_rSlider.X += dx;
			m_rSlider.Y += dy;

			rc = m_rSlider;
			rc.Inflate(0, 4);
			Invalidate(rc);

			// If it's ok to scroll while drag the slider	
			if( m_bAutoScroll == false)
				return;

			if( Orientation != System.Windows.Forms.Orientation.Vertical )
				return;

			// Update the controling variable
			m_bIgnoreEvent = true;

			// Maps the slider top linearly from the range 0..Height - slider height onto
			// Minimum..Maximum, using integer arithmetic. For example, with Height 216, slider 16,
			// range 0..100 and top 100, the result is 100*100/200 = 50.
			Value = (int) (m_rSlider.Top*(Maximum -Minimum)/(this.Height - m_rSlider.Height)+Minimum);

			m_bIgnoreEvent = false;
		}

		// Mouse up
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			
			if( m_bDragging == false)
				return;

			m_bDragging = false;
			
			// Restore the cursor clipping rectangle
			System.Windows.Forms.Cursor.Clip = m_rCursorClip;
			Capture = false;
			Cursor = Cursors.Default;

			if( Orientation != System.Windows.Forms.Orientation.Vertical )
				return;
			
			// Update the controling variable
			m_bIgnoreEvent = true;

			// Update the control var, but bounding within the range
			if( (m_rSlider.Top*(Maximum -Minimum)/(this.Height - m_rSlider.Height)+Minimum) <= Maximum &&
				(m_rSlider.Top*(Maximum -Minimum)/(this.Height - m_rSlider.Height)+Minimum) >= Minimum )
			{
				Value = (int) (m_rSlider.Top*(Maximum -Minimum)/(this.Height - m_rSlider.Height)+Minimum);
			}

			m_bIgnoreEvent = false;
		}

		/// <summary>
		/// This is updated whenever the range is changed
		/// </summary>
		private Rectangle getSliderRect()
		{
			if( Orientation != System.Windows.Forms.Orientation.Vertical)
				return new Rectangle(0, 0, 0, 0);
			
			int slider_width = 16;
			int slider_height = 16;

			// The slider image is specified
			if( m_bmpSlider != null)
			{
				slider_width = m_bmpSlider.Width;
				slider_height = m_bmpSlider.Height;
			}

			// Calculate the position
			//
			int x = ClientRectangle.Width/2;
			// The inverse of the drag mapping. For example, with Value 50 in range 0..100, Height
			// 216 and slider 16, y = 50*200/100 = 100. When Maximum equals Minimum the slider sits
			// at the top.
			int y = (Maximum > Minimum) ? ((Value-Minimum)*(Height-slider_height))/(Maximum -Minimum) : 0;

			// Centred horizontally in the client area.
			return new Rectangle(x- slider_width/2, y, slider_width, slider_height);
		}
		
		protected override void OnPaint(PaintEventArgs pe)
		{
			// If the slider image is given, draw the image
			//
			if( m_bmpSlider != null )
			{
				Rectangle rcSrc = new Rectangle(0, 0, 
					m_bmpSlider.Width, m_bmpSlider.Height );

				pe.Graphics.DrawImage(m_bmpSlider, m_rSlider, rcSrc, System.Drawing.GraphicsUnit.Pixel);
			}
			else
			{
				// whitePen is created in OnPaintBackground, which runs before OnPaint.
				pe.Graphics.DrawEllipse( whitePen, m_rSlider);
			}
		}

		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			if (baseBackground == null)
			{
				baseBackground = new SolidBrush( BackColor);
			}
			if (darkGrayPen == null)
			{
				darkGrayPen = new Pen(Color.FromArgb(113, 111, 100), 1);
			}
			if (lightGrayPen == null)
			{
				lightGrayPen = new Pen(Color.FromArgb(172, 168, 153), 1);
			}
			if (whitePen == null)
			{
				whitePen = new Pen(Color.White, 2);
			}

			// Fill background
			//
			pevent.Graphics.FillRectangle( baseBackground, ClientRectangle );

			
			// Draw 3D track area
			//
			if( Orientation != System.Windows.Forms.Orientation.Vertical)
				return;

			int x;
			int y;

			// The track is three 1-pixel lines, dark, light and white, inset 8 pixels from the top
			// and bottom, giving a sunken look.
			int x0 = ClientRectangle.Width/2 - 2;
			int y0 = 8;
			int xN = x0;
			int yN = ClientRectangle.Height - 8;

			pevent.Graphics.DrawLine( darkGrayPen, x0, y0, xN, yN );

			x = x0 + 1;
			y = x;
			pevent.Graphics.DrawLine( lightGrayPen, x, y0, y, yN);

			x = x + 1;
			y = x;
			pevent.Graphics.DrawLine( whitePen, x, y0, y, yN );
		}
		/// <summary>
		/// This simply redraw the slider to match the current range, this is called each time
		/// the range is updated.
		/// </summary>
		public void RangeChanged()
		{
			// Call this after changing Minimum or Maximum, since changing the range alone does not
			// reposition the slider here.
			m_rSlider = getSliderRect();
			Invalidate();
		}
	}
}
