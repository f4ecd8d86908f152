/*
 * Tests the credits pipeline end to end: a helper builds staff.bin bytes in memory, the parser
 * test reads them back, the element tests draw onto bitmaps, and the window test runs the form
 * from a temp file. Drawn output is checked by counting pure white pixels, so every drawing test
 * starts from a background that holds no white.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using GameLauncher;
using Xunit;

public class CreditsTests
{
    /// <summary>
    /// A staff.bin as StaffBinParser reads it: texts XOR 0x5B behind a bold flag and their length + 1,
    /// at offsets relative to a base (the end of the row table) given in the first two bytes.
    /// </summary>
    static byte[] StaffBin( params (byte bold, string text)[][] rows )
    {
        // The table opens with the row count as a ushort in the machine's byte order, then for
        // each row one column-count byte and one int offset per cell.
        var table = new List<byte>( BitConverter.GetBytes( (ushort)rows.Length ) );
        var texts = new List<byte>();
        foreach( var row in rows )
        {
            table.Add( (byte)row.Length );
            foreach( var cell in row )
            {
                // The offset is taken before the cell's bytes are appended, so it points at that
                // cell's own bold flag; the first cell of the file gets 0.
                table.AddRange( BitConverter.GetBytes( texts.Count ) );
                byte[] utf8 = Encoding.UTF8.GetBytes( cell.text );
                texts.Add( cell.bold );
                // The length counts UTF-8 bytes, not characters, so "Zoë" adds one byte more than
                // its character count.
                texts.AddRange( BitConverter.GetBytes( (ushort)( utf8.Length + 1 ) ) );
                foreach( byte b in utf8 )
                    texts.Add( (byte)( b ^ 0x5B ) );
            }
        }
        // The base adds 2 for this leading ushort itself: one row of one cell gives a 7-byte table
        // and a base of 9.
        var file = new List<byte>( BitConverter.GetBytes( (ushort)( table.Count + 2 ) ) );
        file.AddRange( table );
        file.AddRange( texts );
        return file.ToArray();
    }

    /// <summary>
    /// Pixels of bmp that are white, as (x, y).
    /// </summary>
    static List<Point> WhitePixels( Bitmap bmp )
    {
        var found = new List<Point>();
        // The scan is row-major, so the first point found is the topmost, then leftmost, white
        // pixel, which the drawing tests compare as the element's top.
        for( int y = 0 ; y < bmp.Height ; y++ )
            for( int x = 0 ; x < bmp.Width ; x++ )
                if( bmp.GetPixel( x , y ).ToArgb() == Color.White.ToArgb() )
                    found.Add( new Point( x , y ) );
        return found;
    }

    [Fact]
    public void StaffBinParserLoadsRowsColumnsTextsAndBold()
    {
        var parser = new StaffBinParser();
        Assert.True( parser.Load( StaffBin(
            new[] { ( (byte)1 , "Director" ) },
            new[] { ( (byte)0 , "Zoë Ng" ) , ( (byte)0 , "Al" ) } ) ) );

        Assert.Equal( 2 , parser.RowCount );
        Assert.Equal( 1 , parser.ColumnCount( 0 ) );
        Assert.Equal( 2 , parser.ColumnCount( 1 ) );
        Assert.Equal( "Director" , parser[ 0 , 0 ].text );
        Assert.Equal( 1 , parser[ 0 , 0 ].isBold );
        Assert.Equal( "Zoë Ng" , parser[ 1 , 0 ].text );
        Assert.Equal( 0 , parser[ 1 , 0 ].isBold );
        Assert.Equal( "Al" , parser[ 1 , 1 ].text );
        // Reading a column that the row lacks is expected to throw rather than return an empty
        // element.
        Assert.Throws<KeyNotFoundException>( () => parser[ 0 , 1 ] );
    }

    [Fact]
    public void ElementDrawsAtScrolledPositionOnlyWhileItsMidpointIsInView()
    {
        using( var img = new Bitmap( 10 , 40 ) )
        {
            using( Graphics g = Graphics.FromImage( img ) )
                g.Clear( Color.White );
            var element = new CreditImgElement( img );
            element.SetPosition( 5 , 100 );

            // offsetY, then the white pixels expected on a 50 x 200 area: midpoint 40, 0 (half
            // clipped at the top), -10 (the comment's example) and 220 (below the area).
            var cases = new (int offsetY, int count, int top)[] { ( -80 , 400 , 20 ) , ( -120 , 200 , 0 ) , ( -130 , 0 , 0 ) , ( 100 , 0 , 0 ) };
            // Visible white is the image width times its rows inside the area: at -80 the top is
            // 100 - 80 = 20 and all 40 rows show, giving 400 pixels; at -120 the top is -20 and 20
            // rows remain.
            foreach( var c in cases )
            {
                using( var bmp = new Bitmap( 50 , 200 ) )
                {
                    using( Graphics g = Graphics.FromImage( bmp ) )
                        element.Draw( g , 50 , 200 , c.offsetY );
                    List<Point> white = WhitePixels( bmp );
                    Assert.Equal( c.count , white.Count );
                    if( c.count > 0 )
                        Assert.Equal( new Point( 5 , c.top ) , white[ 0 ] );
                }
            }
        }
    }

    [Fact]
    public void TextElementFillsWhiteInsideItsMeasuredSizeAndEmptyTextDrawsNothing()
    {
        // The constructor reads these statics, so the test sets them before it builds any element.
        CreditTextElement.mPen = new Pen( Color.Black , 2 );
        CreditTextElement.mStrFmt = new StringFormat();
        using( var bmp = new Bitmap( 300 , 100 ) )
        using( Graphics g = Graphics.FromImage( bmp ) )
        using( var font = new Font( FontFamily.GenericSansSerif , 16 ) )
        {
            var empty = new CreditTextElement( "" , font , g );
            Assert.Equal( 0 , empty.Width );
            Assert.Equal( 0 , empty.Height );
            // The empty element must leave the bitmap untouched, which keeps the later check of
            // the filled text free of leftovers.
            empty.Draw( g , 300 , 100 , 0 );
            Assert.Empty( WhitePixels( bmp ) );

            var text = new CreditTextElement( "Credits" , font , g );
            text.SetPosition( 20 , 10 );
            text.Draw( g , 300 , 100 , 0 );
            List<Point> white = WhitePixels( bmp );
            Assert.NotEmpty( white );
            Assert.All( white , p => Assert.True( new Rectangle( 20 , 10 , text.Width , text.Height ).Contains( p ) ) );
        }
    }

    [Fact]
    public void CreditsWindowPaintsTheRowInViewFromStaffBin()
    {
        string path = Path.GetTempFileName();
        File.WriteAllBytes( path , StaffBin( new[] { ( (byte)1 , "WWWWWW" ) } ) );
        using( var form = new CreditsForm( path ) )
        using( var bmp = new Bitmap( form.Width , form.Height ) )
        {
            // Deleting the file right after construction shows that the form keeps no hold on it
            // once it is loaded.
            File.Delete( path );
            // The roll's top at the window's top: the logo (80 high), then the row 8 below it.
            form.Roll( form.ClientSize.Height );
            // Rolling by the full client height brings the offset down from that height to 0.
            form.DrawToBitmap( bmp , new Rectangle( 0 , 0 , bmp.Width , bmp.Height ) );

            List<Point> white = WhitePixels( bmp );
            Assert.NotEmpty( white );
            Assert.All( white , p => Assert.InRange( p.Y , 88 , 88 + 60 ) );
            // The single cell is centred in the 640-wide window, so the text sits around x = 320,
            // inside 200 to 440.
            Assert.All( white , p => Assert.InRange( p.X , 200 , 440 ) );
        }
    }
}
