using System;
using System.IO;
using System.Windows.Forms;

namespace GameLauncher
{
    static class Program
    {
        /// <summary>
        /// Rolls the credits of the staff.bin given as first argument, else of staff.bin beside the exe.
        /// </summary>
        [STAThread]
        static void Main( string[] args )
        {
            string staffPath = args.Length > 0 ? args[ 0 ] : Path.Combine( AppDomain.CurrentDomain.BaseDirectory , "staff.bin" );
            Application.Run( new CreditsForm( staffPath ) );
        }
    }

}
