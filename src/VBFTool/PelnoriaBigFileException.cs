/*
 * Exception type for the big-file tool, with an optional message.
 */
using System;

namespace VBFTool
{
    public class PelnoriaBigFileException : Exception
    {
        public PelnoriaBigFileException(string msg) : base(msg) { }
        public PelnoriaBigFileException() { }
    }
}
