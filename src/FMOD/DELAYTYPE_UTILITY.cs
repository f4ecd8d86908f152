/*
 * Adds and subtracts 64-bit values that are held as separate high and low 32-bit halves, updating
 * the first pair in place.
 */
namespace FMOD
{
    public class DELAYTYPE_UTILITY
    {
        //  FMOD 64 bit delay support utils

        private void FMOD_64BIT_ADD(ref uint hi1, ref uint lo1, uint hi2, uint lo2)
        {
            // The carry is tested before lo1 changes: 0xFFFFFFFF + 1 wraps to 0, which is below
            // lo1, so hi1 gains 1.
            hi1 += hi2 + (lo1 + lo2 < lo1 ? (uint)1 : (uint)0);
            lo1 += lo2;
        }

        private void FMOD_64BIT_SUB(ref uint hi1, ref uint lo1, uint hi2, uint lo2)
        {
            hi1 -= hi2 + (lo1 - lo2 > lo1 ? (uint)1 : (uint)0);
            lo1 -= lo2;
        }
    }
}
