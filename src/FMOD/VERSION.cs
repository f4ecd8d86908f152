using System;

namespace FMOD
{
    public class VERSION
    {
        /*
            'FMOD_VERSION' defines an 8 bit/8 bit/16 bit hex number.  1 byte for product version, 1 byte for
               development version, 2 bytes for version number.  
            'FMOD_DLL' defines the name of this DLL for informational purposes.
         */
        public const Int32 number = 0x00044432;
        /// <summary>
        /// Matches the library name used by the DllImport declarations.
        /// </summary>
        public const string dll = "fmodex";
    }

}
