/*
 * Creates the native sound system through the fmodex library and wraps its handle in a System
 * object, but only in a process whose pointers are 4 bytes.
 */
using System;
using System.Runtime.InteropServices;

namespace FMOD
{
    public class Factory
    {
        [DllImport("fmodex")]
        private static extern RESULT FMOD_System_Create(ref IntPtr system);

        public static RESULT System_Create(ref System system)
        {
            // A 64-bit process gets ERR_FILE_BAD without calling the native library.
            if (IntPtr.Size != 4)
                return RESULT.ERR_FILE_BAD;

            IntPtr rawSystem = new IntPtr();

            RESULT result = FMOD_System_Create(ref rawSystem);

            // On failure the caller's system reference is left unchanged.
            if (result != RESULT.OK) return result;

            System newSystem = new System();
            newSystem.setRaw(rawSystem);

            system = newSystem;

            return result;
        }

    }
}
