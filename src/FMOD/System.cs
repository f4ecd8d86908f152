using System;

namespace FMOD
{
    /// <summary>
    /// Managed handle of a native FMOD system.
    /// </summary>
    public class System
    {
        private IntPtr systemraw;

        public void setRaw(IntPtr system)
        {
            systemraw = system;
        }
    }
}
