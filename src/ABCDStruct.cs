/*
 * Groups four public unsigned 32-bit fields into one mutable value type.
 */
namespace Console_WP7
{
    struct ABCDStruct
    {
        public uint FirstValue;
        public uint SecondValue;
        public uint ThirdValue;
        public uint FourthValue;
    }
}
