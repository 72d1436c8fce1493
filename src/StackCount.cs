/*
 * Finds every stack-count field by its marker and keeps parallel lists: each field's offset, the
 * 32-bit integer read there from DaytonSaveGame.Bytes, and a pending new value that starts equal
 * to it. LoadOffsets can be rerun on another array, but it refreshes only Offsets.
 */
using System.Collections.Generic;


namespace SOD2ModTool
{
    public class StackCount
    {
        public List<int> Offsets = new List<int>();
        public List<int> Values = new List<int>();
        public List<int> NewValues = new List<int>();

        public StackCount()
        {
            LoadOffsets();

            for (int i = 0; i < Offsets.Count; i++)
            {
                Values.Add(Utils.ReadInt32(DaytonSaveGame.Bytes, Offsets[i]));
                NewValues.Add(Values[i]);
            }
        }

        public void LoadOffsets(byte[] bytes = null)
        {
            if (bytes == null)
            {
                bytes = DaytonSaveGame.Bytes;
            }

            Offsets.Clear();

            List<int> offsets;
            offsets = Utils.FindOffsetPattern(bytes, new byte[] { 0x53, 0x74, 0x61, 0x63, 0x6B, 0x43, 0x6F, 0x75, 0x6E, 0x74 }, 0, -1, -1); // StackCount

            for (int i = 0; i < offsets.Count; i++)
            {
                // The integer lies 36 bytes after the start of each match.
                Offsets.Add(offsets[i] + 36);
            }
        }
    }
}
