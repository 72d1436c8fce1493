/*
 * Reads an item name from its text offset, taking the length from the byte four bytes earlier and
 * reading NameLength - 1 bytes. The offsets are kept so the name can be rewritten in place, and
 * names from the live save array are added to Resources/ItemIDs.txt.
 */
using System;

namespace SOD2ModTool
{
    public class Item
    {
        public String Name;
        public int NameStartOffset, NameEndOffset;
        public int NameStopOffset;
        public int NameLengthOffset;
        public int NameLength;
        public bool Edited;

        public Item(int startOffset, byte[] bytes = null)
        {
            if (bytes == null)
            {
                bytes = DaytonSaveGame.Bytes;
            }

            NameLengthOffset = startOffset - 4;
            NameLength = bytes[NameLengthOffset];

            NameStartOffset = startOffset;
            NameEndOffset = NameStartOffset + (NameLength - 1);
            NameStopOffset = NameEndOffset + 1;

            Name = Utils.ReadStringBytes(bytes, NameStartOffset, NameLength - 1);

            if (bytes == DaytonSaveGame.Bytes)
            {
                Utils.AddLineIfNotInFile("Resources/ItemIDs.txt", Name, true);
            }
        }
    }
}
