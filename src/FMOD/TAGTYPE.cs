namespace FMOD
{
    /// <summary>
    /// Int-sized, as TAG's sequential layout needs.
    /// </summary>
    public enum TAGTYPE : int
    {
        UNKNOWN = 0,
        ID3V1,
        ID3V2,
        VORBISCOMMENT,
        SHOUTCAST,
        ICECAST,
        ASF,
        MIDI,
        PLAYLIST,
        FMOD,
        USER,
        MAX
    }
}
