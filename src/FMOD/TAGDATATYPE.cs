namespace FMOD
{
    /// <summary>
    /// Int-sized, as TAG's sequential layout needs.
    /// </summary>
    public enum TAGDATATYPE : int
    {
        BINARY = 0,
        INT,
        FLOAT,
        STRING,
        STRING_UTF16,
        STRING_UTF16BE,
        STRING_UTF8,
        CDTOC,
        MAX
    }
}
