namespace Utility
{
    /// <summary>
    /// Byte conversions with a chosen byte order; the module protocol sends its values big-endian.
    /// </summary>
    public static class BitConverterEx
    {
        public enum Endian
        {
            Little,
            Big
        }

        /// <summary>
        /// Reads two bytes from startIndex: with Big the first is the high byte, as GET_PARAMETER writes it.
        /// </summary>
        public static short ToInt16(byte[] value, int startIndex, Endian endian)
        {
            if (endian == Endian.Big)
            {
                return (short)((value[startIndex] << 8) | value[startIndex + 1]);
            }
            return (short)(value[startIndex] | (value[startIndex + 1] << 8));
        }
    }
}
