using System.Drawing;

namespace GameLauncher
{
    /// <summary>
    /// What the credits screen needs of an element: its size, its place in the roll and drawing.
    /// </summary>
    public interface ICreditElement
    {
        int Width { get; }
        int Height { get; }

        void SetPosition( int x , int y );

        void Draw( Graphics g , int rectW , int rectH , int offsetY );
    }

}
