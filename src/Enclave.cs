/*
 * Reads a name string for the entry at startOffset by hopping over two length-prefixed fields. It
 * stores the offsets of the name's length byte, its start and end, and the byte after it.
 */
using System;

namespace SOD2ModTool
{
    public class Enclave
    {
        public String Name;
        public int NameStartOffset, NameEndOffset;
        public int NameStopOffset;
        public int NameLengthOffset;
        public int NameLength;

        public Enclave(int startOffset, byte[] bytes = null)
        {
            if (bytes == null)
            {
                bytes = DaytonSaveGame.Bytes;
            }

            int offset = startOffset - 4;
            // Each hop adds the byte at the current position plus 4. From startOffset 500, with
            // bytes of 10 and then 6, the offset goes 496, 510, 520.
            offset += bytes[offset] + 4;
            offset += bytes[offset] + 4;

            NameLengthOffset = offset;
            NameLength = bytes[NameLengthOffset];

            NameStartOffset = NameLengthOffset + 4;
            NameEndOffset = NameStartOffset + (NameLength - 1);
            NameStopOffset = NameEndOffset + 1;

            Name = Utils.ReadStringBytes(bytes, NameStartOffset, NameLength - 1);
        }
    }
}
