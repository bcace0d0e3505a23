/*
 * Holds the state of one grid column header while it is dragged: its column index, the rectangle
 * it started in, where it is now, the point where it was grabbed and an optional image of the
 * header. Only CurrentRegion changes during the drag, and Dispose releases the image passed in.
 */
using System;
using System.Drawing;

namespace FrontAssistant
{
    /// <summary>
    /// The column header being dragged in a SelectionDataGrid_DragColumn, with its screenshot.
    /// </summary>
    public class DraggedDataGridColumn : IDisposable
    {
        #region Private member variables

        private int m_index;
        private Rectangle m_initialRegion;
        private Rectangle m_currentRegion;
        private Point m_cursorLocation;
        private Bitmap m_columnImage;

        #endregion /* [Private member variables] */

        #region Constructor / Destructor

        /// <summary>
        /// Builds a drag without an image, so ColumnImage stays null and Dispose has nothing to
        /// release.
        /// </summary>
        public DraggedDataGridColumn(int index, Rectangle initialRegion, Point cursorLocation)
            : this(index, initialRegion, cursorLocation, null)
        {
        }

        public DraggedDataGridColumn(int index, Rectangle initialRegion, Point cursorLocation, Bitmap columnImage)
        {
            m_index = index;
            m_initialRegion = initialRegion;
            // The current region starts equal to the initial one, so before the first move both
            // report the same rectangle.
            m_currentRegion = initialRegion;
            m_cursorLocation = cursorLocation;
            m_columnImage = columnImage;
        }

        public void Dispose()
        {
            if (m_columnImage != null)
                m_columnImage.Dispose();
            // Clearing the field makes a second Dispose call do nothing, and ColumnImage returns
            // null from then on.
            m_columnImage = null;
        }

        #endregion /* [Constructor / Destructor] */

        #region Properties

        public int Index
        {
            get { return m_index; }
        }

        public Rectangle InitialRegion
        {
            get { return m_initialRegion; }
        }

        public Rectangle CurrentRegion
        {
            get { return m_currentRegion; }
            // This is the only writable property; the drag code updates it as the header moves.
            set { m_currentRegion = value; }
        }

        /// <summary>
        /// The grab point inside the column.
        /// </summary>
        public Point CursorLocation
        {
            get { return m_cursorLocation; }
        }

        public Bitmap ColumnImage
        {
            get { return m_columnImage; }
        }

        #endregion /* [Properties] */
    }
}
