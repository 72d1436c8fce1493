/*
 * Finds the player community's name string in the loaded save and records where its length byte,
 * text, last byte and following byte lie, so other code can read or rewrite the name in place. The
 * constructor works on DaytonSaveGame.Bytes and starts from the second match of the marker.
 * LoadDuplicateOffset applies the same two-hop walk to any array, starting from the first match,
 * and stores only where that copy's text begins.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOD2ModTool
{
    public class CommunityDisplayName
    {
        public int TextLengthOffset { get; set; }
        public int TextStartOffset { get; set; }
        public int TextEndOffset { get; set; }
        public int TextStopOffset { get; set; }
        public int TextLength { get; set; }
        public String Text { get; set; }
        public int DuplicateTextStartOffset = 0;

        public CommunityDisplayName()
        {
            byte[] bytes = DaytonSaveGame.Bytes;

            int offset;

            List<int> offsets;
            offsets = Utils.FindOffsetPattern(bytes, new byte[] { 0x44, 0x61, 0x79, 0x74, 0x6F, 0x6E, 0x2E, 0x45, 0x6E, 0x63, 0x6C, 0x61, 0x76, 0x65, 0x4E, 0x61, 0x6D, 0x65, 0x2E, 0x50, 0x6C, 0x61, 0x79, 0x65, 0x72, 0x43, 0x6F, 0x6D, 0x6D, 0x75, 0x6E, 0x69, 0x74, 0x79 }, 0, -1, -1); // PlayerCommunity

            // With fewer than two matches the constructor returns at once, so every offset stays 0
            // and Text stays null.
            if (offsets.Count < 2)
            {
                return;
            }

            offset = offsets[1];
            // Each hop reads one byte as a length and skips past it. For a match at 100 with
            // bytes[96] = 34, the first hop gives 134; if bytes[134] = 9, the second gives 147.
            offset += bytes[offset - 4];
            offset += bytes[offset] + 4;

            TextLengthOffset = offset;
            TextLength = bytes[TextLengthOffset];

            TextStartOffset = TextLengthOffset + 4;
            // Only TextLength - 1 bytes are read as text. A length of 6 starting at 200 gives an
            // end of 205 and a stop of 206.
            TextEndOffset = TextStartOffset + (TextLength - 1);
            TextStopOffset = TextEndOffset + 1;

            Text = Utils.ReadStringBytes(bytes, TextStartOffset, TextLength - 1);
        }

        public void LoadDuplicateOffset(byte[] bytes)
        {
            int offset;

            // PlayerCommunity
            offset = Utils.FindOffsetPattern(bytes, new byte[] { 0x44, 0x61, 0x79, 0x74, 0x6F, 0x6E, 0x2E, 0x45, 0x6E, 0x63, 0x6C, 0x61, 0x76, 0x65, 0x4E, 0x61, 0x6D, 0x65, 0x2E, 0x50, 0x6C, 0x61, 0x79, 0x65, 0x72, 0x43, 0x6F, 0x6D, 0x6D, 0x75, 0x6E, 0x69, 0x74, 0x79 }, 0, -1, -1)[0];
            offset += bytes[offset - 4];
            offset += bytes[offset] + 4;

            DuplicateTextStartOffset = offset + 4;
        }
    }
}
