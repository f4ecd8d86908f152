using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

namespace GameLauncher
{
    /// <summary>
    /// Rolls the logo and the staff credits from the bottom of the window up, then closes.
    /// </summary>
    public class CreditsForm : Form
    {
        private const int RowGap = 8;
        private const int ScrollStep = 2;

        private List<ICreditElement> mElements = new List<ICreditElement>();
        private Font mFont = new Font( FontFamily.GenericSansSerif , 16 , FontStyle.Regular );
        private Font mBoldFont = new Font( FontFamily.GenericSansSerif , 20 , FontStyle.Bold );
        private Timer mTimer = new Timer();

        /// <summary>
        /// Bottom of the last row, in roll coordinates.
        /// </summary>
        private int mEnd = 0;

        /// <summary>
        /// Current scroll: starts at the window's height and falls as the roll goes on.
        /// </summary>
        private int mOffsetY;

        public CreditsForm( string staffPath )
        {
            Text = "Staff";
            ClientSize = new Size( 640 , 480 );
            BackColor = Color.FromArgb( 16 , 16 , 32 );
            DoubleBuffered = true;
            mOffsetY = ClientSize.Height;

            StaffBinParser parser = new StaffBinParser();
            parser.Load( File.ReadAllBytes( staffPath ) );

            // CreditTextElement's constructor reads these, so they are set before the first element.
            CreditTextElement.mPen = new Pen( Color.Black , 4 );
            CreditTextElement.mPen.LineJoin = LineJoin.Round;
            CreditTextElement.mStrFmt = new StringFormat( StringFormatFlags.NoWrap );

            string logoPath = Path.Combine( AppDomain.CurrentDomain.BaseDirectory , "logo.png" );
            AddRow( new ICreditElement[] { new CreditImgElement( Image.FromFile( logoPath ) ) } );
            using( Graphics g = CreateGraphics() )
            {
                for( int row = 0 ; row < parser.RowCount ; row++ )
                {
                    ICreditElement[] cells = new ICreditElement[ parser.ColumnCount( row ) ];
                    for( int col = 0 ; col < cells.Length ; col++ )
                    {
                        TextElement t = parser[ row , col ];
                        cells[ col ] = new CreditTextElement( t.text , t.isBold != 0 ? mBoldFont : mFont , g );
                    }
                    AddRow( cells );
                }
            }

            mTimer.Interval = 30;
            mTimer.Tick += ( sender , e ) => Roll( ScrollStep );
            mTimer.Start();
        }

        /// <summary>
        /// Columns share the width equally, each element centred in its cell; the row is as tall as
        /// its tallest element.
        /// </summary>
        private void AddRow( ICreditElement[] cells )
        {
            int rowHeight = 0;
            for( int i = 0 ; i < cells.Length ; i++ )
            {
                int cellWidth = ClientSize.Width / cells.Length;
                cells[ i ].SetPosition( cellWidth * i + ( cellWidth - cells[ i ].Width ) / 2 , mEnd );
                rowHeight = Math.Max( rowHeight , cells[ i ].Height );
                mElements.Add( cells[ i ] );
            }
            mEnd += rowHeight + RowGap;
        }

        /// <summary>
        /// Raises the roll by step pixels; once the last row has passed the top, the window closes.
        /// </summary>
        internal void Roll( int step )
        {
            mOffsetY -= step;
            if( mOffsetY + mEnd < 0 )
            {
                mTimer.Stop();
                Close();
            }
            Invalidate();
        }

        protected override void OnPaint( PaintEventArgs e )
        {
            base.OnPaint( e );
            foreach( ICreditElement element in mElements )
                element.Draw( e.Graphics , ClientSize.Width , ClientSize.Height , mOffsetY );
        }
    }

}
