/*
 * Credit item that shows an image at the pixel size taken from that image when the item is built.
 */
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;

namespace GameLauncher
{
    public class CreditImgElement : CreditElementBase
    {
        private Image mImg;

        public CreditImgElement( Image img )
        {
            mImg = img;

            mWidth = img.Width;
            mHeight = img.Height;
        }

        protected override void DrawImpl( Graphics g , Point pt )
        {
            // The image is drawn into the stored size, which equals its own width and height.
            g.DrawImage( mImg , pt.X , pt.Y , mWidth , mHeight );
            g.Flush();
        }
    }

}
