/*
 * Credit item that renders its text once, when it is built, into a bitmap as a bold white path
 * with an outline, then copies that bitmap on each draw. The static mPen and mStrFmt are shared by
 * every instance and are read during construction, so they need setting before any element is
 * created.
 */
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;

namespace GameLauncher
{
    public class CreditTextElement : CreditElementBase
    {
        private Font mFont;
        private string mText;
        private SizeF mTextSize;

        public static Pen mPen = null;
        public static StringFormat mStrFmt = null;

        /// <summary>
        /// 画布
        /// </summary>
        private Image mBuffer = null;

        protected override void DrawImpl( Graphics g , Point pt )
        {
            // Text that measures empty leaves mBuffer null and the size zero, so nothing is drawn.
            if( mWidth > 0 && mHeight > 0 )
            {
                g.DrawImage( mBuffer , pt );
            }
        }

        public CreditTextElement( string text , Font font , Graphics gMeasure )
        {
            mText = text;
            mFont = font;


            // The size is measured with the caller's Graphics and then truncated to whole pixels,
            // so 120.7 by 18.4 gives a 120 by 18 bitmap.
            mTextSize = gMeasure.MeasureString( mText , mFont );

            int w = (int)mTextSize.Width;
            int h = (int)mTextSize.Height;
            if( w > 0 && h > 0 )
            {
                mBuffer = new Bitmap( w , h );
                using( Graphics gSrc = Graphics.FromImage( mBuffer ) )
                {
                    gSrc.SmoothingMode = SmoothingMode.AntiAlias;
                    gSrc.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
                    using( GraphicsPath gp = new GraphicsPath() )
                    {
                        // The path uses the bitmap's own coordinates, always in bold whatever
                        // mFont's style, at mFont.Size.
                        Rectangle rectStr = Rectangle.FromLTRB( 0 , 0 , w , h );
                        // The layout rectangle matches the bitmap size.
                        gp.AddString( mText , mFont.FontFamily , (int)FontStyle.Bold , mFont.Size , rectStr , mStrFmt );
                        // The outline is stroked first and then filled white, so the fill covers
                        // the inner part of the stroke.
                        gSrc.DrawPath( mPen , gp );
                        gSrc.FillPath( Brushes.White , gp );
                        gSrc.Flush();
                    }
                }

                mWidth = w;
                mHeight = h;
            }
            else
            {
                mWidth = 0;
                mHeight = 0;
            }
        }

        /// <summary>
        /// The bitmap is released only here, when the element is collected.
        /// </summary>
        ~CreditTextElement()
        {
            if( mBuffer != null )
                mBuffer.Dispose();
        }
    }

}
