namespace PelneMex
{
    /// <summary>
    /// Bit helpers: index i of a bool array is bit i of the value, so index 0 is the lowest bit.
    /// </summary>
    class Function
    {
        public static void IntToBinArr(int value, bool[] bits)
        {
            IntToBinArr(value, bits, bits.Length);
        }

        public static void IntToBinArr(int value, bool[] bits, int count)
        {
            for (int i = 0; i < count; i++)
            {
                bits[i] = ((value >> i) & 1) == 1;
            }
        }

        public static int BinArrToInt(bool[] bits)
        {
            return BinArrToInt(bits, bits.Length);
        }

        public static int BinArrToInt(bool[] bits, int count)
        {
            int value = 0;
            for (int i = 0; i < count; i++)
            {
                if (bits[i]) value |= 1 << i;
            }
            return value;
        }
    }
}
