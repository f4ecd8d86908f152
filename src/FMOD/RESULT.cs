namespace FMOD
{
    /// <summary>
    /// Result codes returned by the native library. Values are those of the fmodex 4.44 header.
    /// </summary>
    public enum RESULT
    {
        OK = 0,
        ERR_FILE_BAD = 19,
    }
}
