namespace ns8
{
    // The data types that ClientHelpers' inflate helpers work on; no inflater is here.
    internal sealed class Class11
    {
        internal sealed class BitReader
        {
            internal byte[] Input;
            internal int InputStart;
            internal int InputEnd;
            internal uint BitBuffer;
            internal int BitsInBuffer;
        }

        internal sealed class WindowWriter
        {
            /// <summary>
            /// 32768 bytes is the size of a deflate window, the farthest that a back-reference can
            /// reach.
            /// </summary>
            internal byte[] Window = new byte[32768];
            internal int WindowEnd;
            internal int WindowFilled;
        }

        internal sealed class ByteSegment
        {
            internal readonly byte[] Data;

            internal ByteSegment(byte[] data)
            {
                Data = data;
            }
        }

        internal sealed class BufferRange
        {
            internal byte[] Data;
            internal int Offset;
            internal int Length;
        }

        internal static class NibbleLookup
        {
            // Each 4-bit value with its bits in reverse order.
            internal static readonly byte[] BitReverseTable = { 0, 8, 4, 12, 2, 10, 6, 14, 1, 9, 5, 13, 3, 11, 7, 15 };
        }

        internal sealed class ByteReader
        {
            private readonly byte[] data;
            private int position;

            internal ByteReader(byte[] data)
            {
                this.data = data;
            }

            /// <summary>
            /// Position only grows and nothing checks it, so reading past the last byte throws
            /// IndexOutOfRangeException.
            /// </summary>
            internal int ReadByte()
            {
                return data[position++];
            }
        }
    }
}
