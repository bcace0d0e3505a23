using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FrontAssistant
{
	/// <summary>
	/// Summary description for ButtonList.
	/// </summary>
	public class ButtonList : System.Windows.Forms.ListBox
	{
		/// <summary>
		/// Last mouse position seen by OnMouseMove; starting at (-1, -1) means the first real move
		/// is never skipped as a repeat.
		/// </summary>
		private System.Drawing.Point m_ptMove = new Point(-1, -1);

		private Color m_SelectedColor			= Color.FromArgb(251, 157,    0);
		private Color m_DisabledColor			= Color.FromArgb(182, 182, 182);

		private ToolTip m_toolTips;
		private System.Drawing.SolidBrush m_brshNormal;
		private System.Drawing.SolidBrush m_brshDisabled;
		private System.Drawing.SolidBrush m_brshSelected;
		private System.Drawing.SolidBrush m_brshSelectedBack;

		/// <summary>
		/// Index of the button drawn in the selected colour, or -1 for none. It follows
		/// SelectedIndex but is cleared on mouse leave without changing SelectedIndex.
		/// </summary>
		private int m_nSelected = -1;
		/// <summary>
		/// Lets the first OnDrawItem show and hide the tool tip once before any button needs it.
		/// </summary>
		private bool m_bFirstTime = true;

		/// <summary>
		/// Holds Image objects, looked up by ButtonInfo.ImageIndex. Indexes outside the list are
		/// skipped when drawing, and a null list means no images are drawn.
		/// </summary>
		private System.Collections.ArrayList m_alImages = new ArrayList();
		private int m_ImageHeight = 16;
		private int m_ImageWidth = 16;
		private bool m_bShowShadowedText = true;
		private bool m_bEnableScroll = true;
		private bool m_bShowText = true;
		private bool m_bShowImage = true;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		///<summary>
		/// Gets or sets if scroll bar should be present
		///</summary>
		///<value>
		/// Gets: Indicates if scroll bars should be enabled or not
		/// Sets: Determines if scroll bars should be visible or not
		///</value>
		[Category("Behavior"), Description("Specify if scroll bars can be used or not")]
		public bool EnableScrollBars
		{
			get { return m_bEnableScroll; }
			set { m_bEnableScroll = value; }
		}

		///<summary>
		/// Gets or sets the height of the images
		///</summary>
		///<value>
		/// Gets: Height of the images
		/// Sets: Determines the height of the images
		///</value>
		[Category("Appearance"), Description("Determines the height of the images")]
		public int ImageHeight
		{
			get { return m_ImageHeight; }
			set { m_ImageHeight = value; Invalidate(); }
		}

		///<summary>
		/// Gets or sets the width of the images
		///</summary>
		///<value>
		/// Gets: Width of the images
		/// Sets: Determines the width of the images
		///</value>
		[Category("Appearance"), Description("Determines the width of the images")]
		public int ImageWidth
		{
			get { return m_ImageWidth; }
			set { m_ImageWidth = value; Invalidate(); }
		}

		///<summary>
		/// Gets or sets if the buttons text will be shown or just the images
		///</summary>
		///<value>
		/// Gets: Determines if text will be shown or a tool tip instead
		/// Sets: Determines if the text for the button will be shown or not
		///</value>
		[Category("Appearance"), Description("Determines if text will be shown or a tool tip instead")]
		public bool ShowText
		{
			get { return m_bShowText; }
			set { m_bShowText = value; Invalidate(); }
		}

		///<summary>
		/// Gets or sets if the buttons images will be shown or just the text
		///</summary>
		///<value>
		/// Gets: Determines if the Image will be shown
		/// Sets: Determines if the image for the button will be shown or not
		///</value>
		[Category("Appearance"), Description("Determines if the Image will be shown")]
		public bool ShowImage
		{
			get { return m_bShowImage; }
			set { m_bShowImage = value; Invalidate(); }
		}

		///<summary>
		/// Gets or sets the ArrayList we use to store the images
		///</summary>
		///<value>
		/// Gets: Reference to the ArrayList component that contains the images displayed for the buttons
		/// Sets: Reference to the ArrayList we will use to store the images
		///</value>
		[Category("Appearance"), Description("Reference to the ArrayList component that contains the images displayed for the buttons")]
		public System.Collections.ArrayList ImageArray
		{
			get { return m_alImages; }
			set { m_alImages = value; }
		}

		///<summary>
		/// Gets or sets the color for the selected button
		///</summary>
		///<value>
		/// Gets: The color of the selected button
		/// Sets: Determines the color for the selected button
		///</value>
		[Category("Appearance"), Description("Specify the color for the selected button")]
		public Color SelectedColor
		{
			get
			{
				return m_SelectedColor;
			}

			set
			{
				m_SelectedColor = value;
				if (m_brshSelected != null)
				{
					m_brshSelected.Dispose();
				}
				// The old brush is disposed before it is replaced, so repeated sets do not leak
				// GDI brushes.
				m_brshSelected = new SolidBrush(m_SelectedColor);
			}
		}

		///<summary>
		/// Gets or sets the color for the disabled buttons
		///</summary>
		///<value>
		/// Gets: The color of the disabled buttons
		/// Sets: Determines the color for the disabled buttons
		///</value>
		[Category("Appearance"), Description("Specify the color for disabled buttons")]
		public Color DisabledColor
		{
			get
			{
				return m_DisabledColor;
			}

			set
			{
				m_DisabledColor = value;
				if (m_brshDisabled != null)
				{
					m_brshDisabled.Dispose();
				}
				// The old brush is disposed before it is replaced, so repeated sets do not leak
				// GDI brushes.
				m_brshDisabled = new SolidBrush(m_DisabledColor);
			}
		}

		///<summary>
		/// Gets or sets if shadowed text will be used in the buttons
		///</summary>
		///<value>
		/// Gets: Indicates if shadowed text will be used in the buttons
		/// Sets: Determines if shadowed text will be used in the buttons
		///</value>
		[Category("Appearance"), Description("Specify if you want shadowed text in your buttons")]
		public bool ShowShadowedText
		{
			get
			{
				return m_bShowShadowedText;
			}

			set
			{
				m_bShowShadowedText = value;
			}
		}

		public event ButtonListNotifyEvent OnButtonClick;

		/// <summary>
		/// CustomListBox is a more flexible listbox which allows you to use
		///  images as buttons, even using transparent images as buttons
		///  It can be used to create very attractive menus.
		/// </summary>
		public ButtonList()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Items are drawn through OnDrawItem (owner draw), not a full user paint, so the
			// native list box still paints the background and handles scrolling.
			SetStyle (ControlStyles.UserPaint, false);
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.UserMouse, true);
			SelectionMode = SelectionMode.One;
			DrawMode = DrawMode.OwnerDrawFixed;
			// Every button row is 30 pixels high, and the image and text are centred vertically
			// inside it.
			ItemHeight = 30;
			BorderStyle = BorderStyle.None;

			m_brshNormal = new SolidBrush(ForeColor);
			m_brshDisabled = new SolidBrush(DisabledColor);
			m_brshSelected = new SolidBrush(SelectedColor);
			m_toolTips = new ToolTip();
			
			// No handler is attached at start. Every place that raises the event checks for null
			// first.
			OnButtonClick = null;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (m_toolTips != null)
				{
					m_toolTips.Dispose();
				}

				if(components != null)
				{
					components.Dispose();
				}

				if (m_brshNormal != null)
				{
					m_brshNormal.Dispose();
				}

				if (m_brshDisabled != null)
				{
					m_brshDisabled.Dispose();
				}

				if (m_brshSelected != null)
				{
					m_brshSelected.Dispose();
				}

				if (m_brshSelectedBack != null)
				{
					m_brshSelectedBack.Dispose();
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
		}
		#endregion

		/// <summary>
		/// Removes all buttons from the list.
		/// </summary>
		public void Clear()
		{
			// The tracked index is reset first, so it never points past the end of the emptied
			// list.
			m_nSelected = -1;
			Items.Clear();
		}

		/// <summary>
		/// Simulate a button click.
		/// </summary>
		/// <param name="ID">The identifier.</param>
		public void ClickButton(int ID)
		{
			for (int i = 0;i < Items.Count;i ++)
			{
				ButtonInfo info = (ButtonInfo) Items[i];

				if (info.ID == ID)
				{
					// A disabled button swallows the simulated click, and so does an ID that does
					// not exist.
					if (info.Enabled == false) break;

					if (OnButtonClick == null) return;

					OnButtonClick(this, new ButtonListEventArgs(info.ID));
					return;
				}
			}
		}

		/// <summary>
		/// Add a button.
		/// </summary>
		/// <param name="sCaption">Caption of the new button.</param>
		/// <param name="ID">The identifier.</param>
		/// <returns>Return the index on the array of components. -1 id there is another button with the same ID.</returns>
		public int AddButton(string sCaption, int ID)
		{
			return AddButton(sCaption, ID, -1);
		}

		/// <summary>
		/// Checks to see if the button we are trying to add already exists or not
		///</summary>
		/// <param name="sCaption">Caption of the new button.</param>
		/// <param name="ID">The identifier.</param>
		/// <param name="nImageIndex">Index of the image for the button</param>
		/// <returns>Return the index on the array of components. -1 id there is another button with the same ID.</returns>
		public int AddButton(string sCaption, int ID, int nImageIndex)
		{
			// It should be a unique number.
			for (int i = 0;i < Items.Count;i ++)
			{
				ButtonInfo info = (ButtonInfo) Items[i];

				// IDs must be unique. A duplicate is refused with -1 and the list is left
				// unchanged.
				if (info.ID == ID)
				{
					return -1;
				}
			}

			// Returns the new index from Items.Add. Buttons start enabled, and an image index of
			// -1 means no image.
			return Items.Add(new ButtonInfo { ID = ID, Caption = sCaption, ImageIndex = nImageIndex, Enabled = true });
		}

		/// <summary>
		/// Removes the specified button.
		/// </summary>
		/// <param name="ID">The identifier.</param>
		public void RemoveButton(int ID)
		{
			for (int i = 0;i < Items.Count;i ++)
			{
				ButtonInfo info = (ButtonInfo) Items[i];

				if (info.ID == ID)
				{
					// The tracked highlight is dropped when its row is removed. Rows after it
					// shift down, so a highlight below the removed row moves up one index.
					if (m_nSelected == i) m_nSelected = -1;
					else if (m_nSelected > i) m_nSelected--;
					Items.RemoveAt(i);
					return;
				}
			}
		}

		/// <summary>
		/// Finds the specified button
		/// </summary>
		/// <param name="ID">The identifier.</param>
		/// <returns>Returns true if the button was found.</returns>
		public bool FindButton(int ID)
		{
			for (int i = 0;i < Items.Count;i ++)
			{
				ButtonInfo info = (ButtonInfo) Items[i];

				if (info.ID == ID)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Gets the caption of the specified button.
		/// </summary>
		/// <param name="ID">The identifier.</param>
		/// <returns>Caption for the specified button</returns>
		public string GetButtonCaption(int ID)
		{
			for (int i = 0;i < Items.Count;i ++)
			{
				ButtonInfo info = (ButtonInfo) Items[i];

				if (info.ID == ID)
				{
					return info.Caption;
				}
			}

			// An unknown ID returns an empty caption, not null.
			return "";
		}

		/// <summary>
		/// Changes the title of the specified button.
		/// </summary>
		/// <param name="ID">The identifier.</param>
		/// <param name="sCaption">The caption.</param>
		public void ChangeButtonCaption(int ID, string sCaption)
		{
			for (int i = 0;i < Items.Count;i ++)
			{
				ButtonInfo info = (ButtonInfo) Items[i];

				if (info.ID == ID)
				{
					// Every button with this ID is updated. No repaint is requested, so the new
					// text shows only on the next redraw.
					info.Caption = sCaption;
				}
			}
		}

		/// <summary>
		/// Finds if the specified button is enabled or not.
		/// </summary>
		/// <param name="ID">The identifier.</param>
		/// <returns>TRUE if the button is enabled.</returns>
		public bool IsButtonEnabled(int ID)
		{
			for (int i = 0;i < Items.Count;i ++)
			{
				ButtonInfo info = (ButtonInfo) Items[i];

				if (info.ID == ID)
				{
					return info.Enabled;
				}
			}

			// An unknown ID reports as disabled.
			return false;
		}

		/// <summary>
		/// Enables or disables the specified button.
		/// </summary>
		/// <param name="ID">The identifier.</param>
		/// <param name="bEnable">if set to <c>true</c> [b enable].</param>
		public void EnableButton(int ID, bool bEnable)
		{
			for (int i = 0;i < Items.Count;i ++)
			{
				ButtonInfo info = (ButtonInfo) Items[i];

				if (info.ID == ID)
				{
					info.Enabled = bEnable;
					// Only the changed row is repainted.
					Invalidate(GetItemRectangle(i));
					return;
				}
			}
		}

		/// <summary>
		/// Enable all the buttons in the list
		///</summary>
		/// <param name="bEnable">Determines if all buttons should be enabled or not</param>
		public void EnableAllButtons(bool bEnable)
		{
			// Run through the list of buttons and enable or disable all of the buttons
			// in the list.
			for (int i = 0;i < Items.Count;i ++)
			{
				ButtonInfo info = (ButtonInfo) Items[i];
				info.Enabled = bEnable;
			}

			Invalidate();
		}

		/// <summary>
		/// Determines where the image would be placed based on the rectangle
		///  given and parameters in the class.
		///</summary>
		/// <param name="rButton">Original rectangle to calculate image position, normally the size of the button.</param>
		/// <returns>Rectangle where the image should be placed.</returns>
		private System.Drawing.Rectangle ButtonImageRect(System.Drawing.Rectangle rButton)
		{
			// The image sits at the left edge of the row and is centred vertically. With a
			// 30-pixel row and a 16-pixel image, Y = top + 7.
			return new Rectangle(rButton.X,
				rButton.Y + (rButton.Height - m_ImageHeight)/2,
				m_ImageWidth,
				m_ImageHeight);
		}

		/// <summary>
		/// Buttons the text rect.
		/// </summary>
		/// <param name="g">The g.</param>
		/// <param name="rButton">The r button.</param>
		/// <param name="btn">The BTN.</param>
		/// <param name="bExact">if set to <c>true</c> [b exact].</param>
		/// <returns></returns>
		private System.Drawing.Rectangle ButtonTextRect(System.Drawing.Graphics g,
														System.Drawing.Rectangle rButton,
														ButtonInfo btn,
														bool bExact)
		{
			// The text starts 4 pixels from the left, plus the image width and an 8-pixel gap when
			// images are shown. With a 16-pixel image that is 4 + 16 + 8 = 28.
			int nLeft = 4;

			if (ImageArray != null && m_bShowImage)
			{
				nLeft += m_ImageWidth + 8;
			}

			System.Drawing.StringFormat format = new StringFormat(StringFormatFlags.NoWrap);
			System.Drawing.Size szText = g.MeasureString(btn.Caption, Font, new Point(0, 0), format).ToSize();

			System.Drawing.Rectangle rText = new Rectangle(0, 0, 0, 0);

			rText.X = rButton.X + nLeft;
			// The text is centred vertically, then moved down 2 pixels. The drop shadow draws up
			// and left of this spot.
			rText.Y = rButton.Y + (rButton.Height - szText.Height) / 2 + 2;
			rText.Width = rButton.Width;
			rText.Height = rButton.Height;

			// When bExact is true, the rectangle covers only the measured caption. Hit testing
			// uses this, so clicks on the empty part of a row are ignored.
			if (bExact)
			{
				rText.Width = szText.Width;
				rText.Height = szText.Height;
			}
			
			return rText;
		}

		/// <summary>
		/// invalidate selected item before selecting new button.
		///</summary>
		/// <param name="e">Event arguments to describe the event.</param>
		protected override void OnSelectedIndexChanged(System.EventArgs e)
		{
			base.OnSelectedIndexChanged(e);

			// invalidate selected item before selecting new button.
			if (m_nSelected != -1)
			{
				// The old row's rectangle is read before the index is cleared. The repaint then
				// draws that row without the selected colour.
				System.Drawing.Rectangle rc = GetItemRectangle(m_nSelected);
				m_nSelected = -1;
				Invalidate(rc);
			}

			m_nSelected = SelectedIndex;

			if (-1 == m_nSelected)
			{
				return;
			}

			Invalidate(GetItemRectangle(m_nSelected));
		}

		/// <summary>
		/// Raise the OnKeyPress event.
		///</summary>
		/// <param name="e">Event arguments that describe the event.</param>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);

			// if the user pressed enter then click the button
			if (e.KeyChar != '\r' || SelectedIndex == -1)
			{
				return;
			}

			ButtonInfo info = Items[SelectedIndex] as ButtonInfo;

			if (OnButtonClick != null) 
			{
				OnButtonClick (this, new ButtonListEventArgs (info.ID));
			}
		}

		/// <summary>
		/// Choose Color scheme and draw buttons based on selected index
		///</summary>
		/// <param name="e">Event arguments that describe the event.</param>
		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			if (m_bFirstTime) 
			{
				m_bFirstTime = false;
				// The single show and hide primes the tool tip window before it is first needed.
				m_toolTips.Show();
				m_toolTips.Hide();
			}

			// With no valid item, drawing is left to the base list box.
			if (e.Index < 0 || Items.Count == 0)
			{
				base.OnDrawItem(e);
				return;
			}

			ButtonInfo info = Items[e.Index] as ButtonInfo;
			e.DrawBackground();

			if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
			{
				// Repaints the selected row in the normal back colour, so the standard highlight
				// does not show; the selected colour goes on the text only.
				e.Graphics.FillRectangle(new SolidBrush(this.BackColor), e.Bounds);
			}

			// Draw button image.
			if (m_bShowImage && ImageArray != null && info.ImageIndex >= 0 && info.ImageIndex < ImageArray.Count)
			{
				Image img = (Image) ImageArray[info.ImageIndex];

				if (img != null)
				{
					// With text hidden, the image sits flush left, matching ButtonImageRect used
					// for hit testing.
					int nLeftBorder = m_bShowText ? 4 : 0;

					if (info.Enabled)
					{
						e.Graphics.DrawImage(img, e.Bounds.X + nLeftBorder, e.Bounds.Y + (e.Bounds.Height - m_ImageHeight) / 2, m_ImageWidth, m_ImageHeight);
					}
					else
					{
						// A grey copy is made and disposed on every paint of a disabled button.
						Bitmap bmpGray = Utils.CreateGrayscaledBitmap(img);

						Rectangle rcImg = new Rectangle(e.Bounds.X + nLeftBorder,
							e.Bounds.Y + (e.Bounds.Height - m_ImageHeight) / 2,
							m_ImageWidth,
							m_ImageHeight);

						e.Graphics.DrawImage(bmpGray, rcImg);
						bmpGray.Dispose();
					}
				}
			}

			// Draw button text.
			if (m_bShowText)
			{
				StringFormat format = new StringFormat(StringFormatFlags.NoWrap);
				Rectangle rText = ButtonTextRect(e.Graphics, e.Bounds, info, false);
				// Draws an offset light-grey shadow and a lighter copy before the final text. Each
				// layer is moved up and left by one pixel.
				if (m_bShowShadowedText && info.Enabled)
				{
					// Shadow
					e.Graphics.DrawString(info.Caption, e.Font, new SolidBrush(Color.FromArgb(196, 196, 196)), rText, format);
					rText.Offset(-1, -1);

					// Front
					e.Graphics.DrawString(info.Caption, e.Font, new SolidBrush(Color.FromArgb(211, 211, 211)), rText, format);
					rText.Offset(-1, -1);
				}

				SolidBrush brush;

				if (info.Enabled == false)
				{
					brush = m_brshDisabled;
				}
				else
				{
					// Only the row in m_nSelected gets the selected colour. Every other enabled
					// row uses the fore colour brush.
					brush = (e.Index != m_nSelected) ? m_brshNormal : m_brshSelected;
				}

				e.Graphics.DrawString(info.Caption, e.Font, brush, rText, format);
			}
		}

		/// <summary>
		/// Paint the Painted event.
		///</summary>
		/// <param name="pe">Paint event arguments.</param>
		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint(pe);
		}

		/// <summary>
		/// Raise the OnForeColouyrChanged event.
		///</summary>
		/// <param name="e">Event arguments that describe the event.</param>
		protected override void OnForeColorChanged(EventArgs e)
		{
			base.OnForeColorChanged(e);

			if (m_brshNormal != null)
			{
				m_brshNormal.Dispose();
			}
			// Keeps the normal brush in step with ForeColor, because OnDrawItem uses the cached
			// brush and not ForeColor directly.
			m_brshNormal = new SolidBrush(ForeColor);
		}

		/// <summary>
		/// Raise the OnMouseLeave event.
		///</summary>
		/// <param name="e">Event arguments that describe the event.</param>
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);

			m_toolTips.Hide();

			if (m_nSelected == -1)
			{
				return;
			}

			// Removes the hover highlight when the pointer leaves. SelectedIndex keeps its value.
			Rectangle rc = GetItemRectangle(m_nSelected);
			m_nSelected = -1;
			Invalidate(rc);
		}

		/// <summary>
		/// Raise the OnMouseMove event
		///</summary>
		/// <param name="e">Event arguments that describe the event.</param>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove (e);

			// Mouse move can repeat at the same spot. Skipping repeats avoids hit testing again
			// and flickering the tool tip.
			if (m_ptMove.X == e.X && m_ptMove.Y == e.Y)
			{
				return;
			}

			m_ptMove.X = e.X;
			m_ptMove.Y = e.Y;

			Point ptMouse = new Point(e.X, e.Y);
			bool bFound = false;

			// Select the button if the mouse is over a button.
			Graphics g = m_bShowText ? CreateGraphics() : null;

			for (int i = 0;i < Items.Count;i ++)
			{
				ButtonInfo info = Items[i] as ButtonInfo;
				// Hit areas match what is drawn: the measured caption when text is shown,
				// otherwise the image square.
				Rectangle bounds = m_bShowText ? ButtonTextRect(g, GetItemRectangle(i), info, true) : ButtonImageRect(GetItemRectangle(i));

				if (bounds.Contains(ptMouse))
				{
					if (info.Enabled == false)
					{
						// Hovering a disabled button ends the search with nothing found, so the
						// selection is cleared below.
						break;
					}

					bFound = true;

					if (m_bShowText == false && info.Caption.Length > 0)
					{
						// When text is hidden, the caption appears as a tool tip 26 pixels below
						// the pointer.
						m_toolTips.ShowToolTip (this, new Point(ptMouse.X, ptMouse.Y + 26), info.Caption);
					}

					if (SelectedIndex == i)
					{
						// It's the same one, so let's get out
						break;
					}

					// Setting SelectedIndex raises OnSelectedIndexChanged, which moves the
					// highlight.
					SelectedIndex = i;
					m_toolTips.Hide();
					break;
				}
			}

			if (g != null)
			{
				g.Dispose();
			}

			if (bFound == false)
			{
				m_toolTips.Hide();
				// Pointing at no button clears the selection and the highlight.
				SelectedIndex = -1;
				Cursor = Cursors.Default;
				return;
			}

			Cursor = Cursors.Hand;
		}

		/// <summary>
		/// Called when [mouse down].
		/// </summary>
		/// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);

			// With no handler there is nothing to do, so hit testing is skipped.
			if (OnButtonClick == null) return;

			// Select the button if the mouse is over a button.
			Point ptMouse = new Point(e.X, e.Y);

			Graphics g = m_bShowText ? CreateGraphics() : null;

			for (int i = 0;i < Items.Count;i ++)
			{
				ButtonInfo info = Items[i] as ButtonInfo;

				if (info.Enabled == true)
				{
					Rectangle rc = !m_bShowText ? ButtonImageRect(GetItemRectangle(i)) :
						ButtonTextRect(g, GetItemRectangle(i), info, true);

					if (rc.Contains(ptMouse))
					{
						// Calculate the position of the button in the screen
						Point ptButton = new Point(rc.X, rc.Y);
						// The point passed on is the centre of the hit rectangle in client
						// coordinates, not where the mouse went down. For a 16x16 image at (0, 7),
						// that is (8, 15).
						ptButton.Offset(rc.Width / 2, rc.Height / 2);

						OnButtonClick(this, new ButtonListEventArgs(info.ID, ptButton));
						break;
					}
				}
			}

			if (g != null)
			{
				g.Dispose();
			}
		}

		/// <summary>
		/// Hides the scroll bars when scrolling is disabled.
		///</summary>
		/// <param name="e">Event arguments that describe the event.</param>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);

			// get rid of the scroll bar if we are not enabled to use it
			if (m_bEnableScroll == true)
			{
				// don't bother, we don't need to take it off
				return;
			}
			// Called on every resize because the list box can show its scroll bar again when its
			// size changes.
			WinUtils.ShowScrollBar(this.Handle, 3, 0);
		}

		internal class ButtonInfo
		{
			public int ID;
			public string Caption;
			public int ImageIndex;
			public bool Enabled;
		}
	}

	/// <summary>
	/// Notification structure when an event is passed to/from the list.
	/// </summary>
	public class ButtonListEventArgs : System.EventArgs
	{
		private int m_ID;
		private System.Drawing.Point m_ClickedPoint;

		///<summary>
		/// Gets or sets the button ID
		///</summary>
		///<value>
		/// Gets: The ID of the button
		/// Sets: Determines the ID of the button in the ButtonListEventArgs class
		///</value>
		public int ButtonID
		{
			get
			{
				return m_ID;
			}

			set
			{
				m_ID = value;
			}
		}

		///<summary>
		/// Gets the location, in pixels, that was clicked on
		///</summary>
		///<value>
		/// Gets: The Point object that corresponds to the location where the click occured
		///</value>
		public System.Drawing.Point ClickedPoint
		{
			get { return m_ClickedPoint; }
		}

		/// <summary>
		/// Constructors with button ID info
		///</summary>
		/// <param name="btnID">ID of the button that is being used</param>
		public ButtonListEventArgs(int btnID)
		{
			m_ID = btnID;
			m_ClickedPoint = new Point(0, 0);
		}

		/// <summary>
		/// Constructors with button ID and clicked point info
		///</summary>
		/// <param name="btnID">ID of the button that is being used</param>
		/// <param name="clickedPoint">Point where the click occurred</param>
		public ButtonListEventArgs(int btnID, Point clickedPoint)
		{
			m_ID = btnID;
			m_ClickedPoint = clickedPoint;
		}
	}
}
