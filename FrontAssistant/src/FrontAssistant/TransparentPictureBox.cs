using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace FrontAssistant
{
    /// <summary>
    /// This class represents a custom transparent picture box. A Transparent-
    ///  Picture Box is special because it is truely transparent.
    ///</summary>
    public class TransparentPictureBox : PictureBox
    {
        public const int WM_ERASEBKGND = 0x0014;

        private System.Drawing.Bitmap _imageBmp;

        private IContainer components = null;

        private	Color	_transparentColor;

        ///<summary>
        /// Sets the parameters that use the overridden methods
        ///</summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // The value 32 is 0x20. The window is then painted after its siblings, so what
                // lies beneath it shows through.
                cp.ExStyle |= 32;	// Turn on WS_EX_TRANSPARENT
                return cp;
            }
        }

        //	The picture box is transparent. Sets the background to the transparent color.
        //	Clones the original image and sets the cloned image to the transparent color.
        //	The transparent color is a parameter.
        /// <param name="pictureBox">This represents a System.Windows.Forms.PictureBox image</param>
        /// <param name="transparentColor">This represents the Color which will be made "transparent" during the draw process</param>
        private TransparentPictureBox(PictureBox pictureBox, Color transparentColor)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Copies the look and layout of the given picture box, which this control then
            // replaces inside the same parent.
            BackColor = pictureBox.BackColor;
            BackgroundImage = pictureBox.BackgroundImage;
            Dock = pictureBox.Dock;
            Image = pictureBox.Image;
            ImeMode = pictureBox.ImeMode;
            Location = pictureBox.Location;
            Name = pictureBox.Name;
            Size = pictureBox.Size;
            SizeMode = pictureBox.SizeMode;
            TabIndex = pictureBox.TabIndex;
            TabStop = pictureBox.TabStop;

            // Add this component to the picture box parent and
            //	remove the picture box.
            Control container = pictureBox.Parent;

            // Get the index where the other image is.
            int index = container.Controls.GetChildIndex(pictureBox);

            // The picture box must have a parent. It is removed, and this control is added at the
            // same z-order index, so overlapping stays the same.
            container.Controls.Remove(pictureBox);

            container.Controls.Add(this);

            // Put it in the same position.
            container.Controls.SetChildIndex(this, index);

            // Set the transparent color.
            _transparentColor = transparentColor;

            // Create a transparent image
            if (BackgroundImage != null && Image == null)
            {
                // We have to do this because .NET does not support transparent backgrounds.
                // We can only do transparent pictures.
                Image = BackgroundImage;
                // A background image with no foreground image is moved to Image, so the
                // transparent-colour handling below also covers it.
                BackgroundImage = null;
            }

            if (Image != null)
            {
                // The clone keeps its own pixels with the chosen colour made see-through. Image is
                // then cleared so the base PictureBox draws nothing and only OnPaint draws the
                // image.
                _imageBmp = (Bitmap) Image.Clone();
                _imageBmp.MakeTransparent(_transparentColor);
                Image = null;
            }

            // We have to set the background to some color in order to
            //	display something.
            BackColor = Color.Transparent;

            // Take off the double buffer style.
            SetStyle(ControlStyles.DoubleBuffer, false);
        }

        /// <summary>
        /// The result is already placed in the old picture box's parent, so the caller does not
        /// need to add it.
        /// </summary>
        public static TransparentPictureBox makePictureBoxTransparent(PictureBox pictureBox, Color transparentColor)
        {
            return new TransparentPictureBox(pictureBox, transparentColor);
        }

        ///<summary>
        /// Override OnPaintBackground to do nothing.
        ///</summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
        }

        ///<summary>
        /// Our client moves us around. We need to repaint ourselves.
        ///</summary>
        protected override void OnMove(EventArgs e)
        {
            // The base OnMove is not called. The control only repaints so that what lies beneath
            // it at the new spot shows through.
            Invalidate();
        }

        ///<summary>
        /// Manually draws the image on the Graphics
        ///</summary>
        /// <param name="pe">Parameters and values describing this event.</param>
        protected override void OnPaint(PaintEventArgs pe)
        {
            // We need to override the color map to match things up to our transparent color.
            ColorMap transparentMap = new ColorMap();
            // Pixels of the transparent colour are mapped to fully transparent again as they are
            // drawn.
            transparentMap.OldColor = _transparentColor;
            transparentMap.NewColor = Color.Transparent;
            ImageAttributes imgAttr = new ImageAttributes();
            imgAttr.SetRemapTable(new ColorMap[1] {transparentMap});

            // Tile wrapping repeats the image when the clip area reaches past the bitmap.
            imgAttr.SetWrapMode(WrapMode.Tile);

            if (_imageBmp == null)
            {
                // Without an image nothing is drawn, and the parent shows through because the
                // background is never painted.
                return;
            }

            // Calculate where we are supposed to paint ourselves.
            // Create a rectangle where we are supposed to paint.
            pe.Graphics.DrawImage(_imageBmp, pe.ClipRectangle,
                pe.ClipRectangle.X, pe.ClipRectangle.Y, pe.ClipRectangle.Width, pe.ClipRectangle.Height,
                GraphicsUnit.Pixel, imgAttr);
        }

        ///<summary>
        /// Clean up any resources being used.
        ///</summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        ///<summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        ///</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
