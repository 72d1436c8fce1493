/*
 * Reads a count as the single byte 38 bytes past the first match of its marker, in the given array
 * or in DaytonSaveGame.Bytes. With no match, Value stays 0.
 */
using System.Collections.Generic;


namespace SOD2ModTool
{
    public class DaysSurvived
    {
        public int Value;

        public DaysSurvived(byte[] bytes = null)
        {
            if (bytes == null)
            {
                bytes = DaytonSaveGame.Bytes;
            }

            List<int> offsets;

            offsets = Utils.FindOffsetPattern(bytes, new byte[] { 0x44, 0x61, 0x79, 0x73, 0x53, 0x75, 0x72, 0x76, 0x69, 0x76, 0x65, 0x64 }, 0, -1, -1); // DaysSurvived

            if (offsets.Count > 0)
            {
                Value = bytes[offsets[0] + 38];
            }
        }
    }
}
