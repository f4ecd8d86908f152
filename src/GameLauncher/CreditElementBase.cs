/*
 * Base for items in a scrolling credits list. Each item keeps its own size and its unscrolled
 * position. Draw adds the scroll offset, skips items whose vertical middle lies outside the
 * drawing area, and hands the on-screen point to the subclass's DrawImpl. Subclasses must fill in
 * mWidth and mHeight.
 */
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;

namespace GameLauncher
{
    public abstract class CreditElementBase : ICreditElement
    {
        protected int mWidth;
        protected int mHeight;
        protected int mX;
        protected int mY;

        protected abstract void DrawImpl( Graphics g, Point pt );

        public int Width
        {
            get
            {
                return mWidth;
            }
        }

        public int Height
        {
            get
            {
                return mHeight;
            }
        }

        /// <summary>
        /// The position is in unscrolled content coordinates, and Draw adds the offset later.
        /// </summary>
        public void SetPosition( int x, int y )
        {
            mX = x;
            mY = y;
        }

        public void Draw( Graphics g , int rectW , int rectH ,  int offsetY )
        { 
            // rectH, rectW表示绘图区域的宽与高
            // offsetY表示当前的滚动量

            // 计算当前的y位置是否落在[0..rectH]之内
            if( mY + offsetY + mHeight/2 < 0 )
                return;
            // Only the middle is tested, so an item that is half out of view still draws; mY 500,
            // offsetY -520 and mHeight 60 give 10, so it is drawn at y -20.
            if( mY + offsetY + mHeight/2 > rectH )
                return;

            // 如果在范围内，调用子类的绘制代码来绘制
            Point pt = new Point( mX , mY + offsetY );
            DrawImpl( g , pt );
        }
    }

}
