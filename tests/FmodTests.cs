/*
 * Tests two interop pieces: a factory call expected to fail without replacing its ref argument,
 * and a tag name read from a native ANSI pointer.
 */
using System;
using System.Runtime.InteropServices;
using FMOD;
using Xunit;

public class FmodTests
{
    [Fact]
    public void SystemCreateIn64BitProcessFailsAndLeavesSystem()
    {
        // The expected error holds only in a 64-bit process, so elsewhere this size check fails
        // first.
        Assert.Equal( 8 , IntPtr.Size );
        var system = new FMOD.System();
        var before = system;
        Assert.Equal( RESULT.ERR_FILE_BAD , Factory.System_Create( ref system ) );
        Assert.Same( before , system );
    }

    [Fact]
    public void TagNameReadsAnsiStringOrNull()
    {
        var tag = new TAG();
        Assert.Null( tag.name );
        tag.namePtr = Marshal.StringToHGlobalAnsi( "ARTIST" );
        try
        {
            Assert.Equal( "ARTIST" , tag.name );
        }
        finally
        {
            Marshal.FreeHGlobal( tag.namePtr );
        }
    }
}
