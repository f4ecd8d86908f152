using System;
using System.Runtime.InteropServices;

namespace FMOD
{
    /// <summary>
    /// Marshalled sequentially, so field order and types must match the native tag layout.
    /// </summary>
    public struct TAG
    {
        public TAGTYPE type;              /* [out] The type of this tag. */
        public TAGDATATYPE datatype;      /* [out] The type of data that this tag contains */
        public IntPtr namePtr;            /* [out] The name of this tag i.e. "TITLE", "ARTIST" etc. */
        public IntPtr data;              /* [out] Pointer to the tag data - its format is determined by the datatype member */
        public uint datalen;                 /* [out] Length of the data contained in this tag */
        public bool updated;                /* [out] True if this tag has been updated since last being accessed with Sound::getTag */

        public String name
        {
            get
            {
                // Copies the native string on every read. Returns null when namePtr is zero.
                return Marshal.PtrToStringAnsi(namePtr);
            }
        }
    }
}
