/*
 * A PictureBox that paints an optional icon from an NWImageList at its top-left and, below it, a
 * thin progress bar: a black outline, a blue filled part and a light grey remainder. Setting Value
 * does not repaint, so callers wait for a normal paint or call ForcePaint. BaseImageIndex picks
 * the icon and IconOffset shifts from it.
 */
using System.Drawing;
using System.Windows.Forms;
using PelvoTor.Gui.Logic;

namespace PelvoTor.OdViewDll
{
    public class ProgressCustom : PictureBox
    {
        public ProgressCustom(NWImageList images)
        {
            m_value = 0;
            m_image_index = nullImage;
            m_base_image_index = nullImage;
            m_images = images;
        }

        public int Maximum
        {
            get
            {
                // One pixel per unit inside the left and right borders; a 100-pixel-wide control
                // gives Maximum 98.
                return this.Size.Width - borderSizeDouble;
            }
        }
        public int Minimum
        {
            get
            {
                return 0;
            }
        }
        public int IconOffset
        {
            set
            {
                // Does not invalidate, so the shifted icon shows only on the next paint.
                m_image_index = m_base_image_index + value;
            }
        }
        public int BaseImageIndex
        {
            get
            {
                return m_base_image_index;
            }
            set
            {
                // An unchanged base keeps any earlier offset and skips the repaint; a new base
                // resets the offset to zero.
                if(m_base_image_index != value)
                {
                    m_base_image_index = value;
                    m_image_index = value;
                    this.Invalidate();
                }
            }
        }
        public int Value
        {
            get
            {
                return m_value;
            }
            set
            {
                m_value = value;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            DoPaint(e.Graphics);
        }

        public void ForcePaint()
        {
            // Draws at once through the window handle instead of waiting for a paint message.
            using (Graphics graphics = Graphics.FromHwnd(this.Handle))
                DoPaint(graphics);
        }

        public static int BarFactor()
        {
            return 30;
        }

        private void DoPaint(Graphics graphics)
        {
            Size size = this.Size;
            int width = size.Width;
            int height = size.Height;

            NWImageList images = m_images;

            int boxTop;
            if (images != null)
            {
                // With an image list the bar sits one pixel below the icon row; without one it
                // starts at mid-height.
                boxTop = images.Height + 1;
                int imageIndex = m_image_index;
                if (imageIndex != nullImage)
                {
                    m_images.DrawToGraphic(graphics, imageIndex, 0, 0);
                }
            } else {
                boxTop = height / 2;
            }

            int maximum = Maximum;
            if(m_value > maximum)
            {
                // Written back, so later reads of Value return the clamped number.
                m_value = maximum;
            }
            
            // Draw the outer bar box
            graphics.DrawRectangle(ms_black, 0, boxTop, width - 1, 6);

            // fill the completed area
            int barTop = boxTop + 1;
            // 5 pixels, the inside of the outline, whose height of 6 covers 7 pixel rows.
            int fillHeight = 7 - borderSizeDouble;
            graphics.FillRectangle(ms_blue, 1, barTop, m_value, fillHeight);

            // Width 100, value 40: blue covers columns 1 to 40 and grey 41 to 98, ending just
            // before the right border.
            int unfilledWidth = width - m_value - borderSizeDouble;
            graphics.FillRectangle(ms_grey, m_value + 1, barTop, unfilledWidth, fillHeight);
        }

        private static int borderSize;
        private static int borderSizeDouble;
        private static int nullImage;

        private int m_value;
        private int m_image_index;
        private int m_base_image_index;

        private NWImageList m_images;

        private static Pen ms_black;
        private static Brush ms_blue;
        private static Brush ms_grey;

        static ProgressCustom()
        {
            // -1 means no icon, so painting skips the image until BaseImageIndex is set.
            nullImage = -1;
            borderSize = 1;
            borderSizeDouble = 2;
            ms_black = new System.Drawing.Pen(Color.Black);
            ms_blue = new System.Drawing.SolidBrush(Color.Blue);
            ms_grey = new System.Drawing.SolidBrush(Color.LightGray);
        }
    }
}
