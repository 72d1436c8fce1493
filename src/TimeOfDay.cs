/*
 * Locates a float in the save by its marker and keeps its offset, its original value and an
 * editable copy that starts equal to it. LoadOffset can be rerun on another array and updates only
 * Offset.
 */
namespace SOD2ModTool
{
    public class TimeOfDay
    {
        public int Offset;
        public float Value;
        public float NewValue;

        public TimeOfDay()
        {
            LoadOffset();

            Value = Utils.ReadFloatBytes(DaytonSaveGame.Bytes, Offset);
            NewValue = Value;
        }

        public void LoadOffset(byte[] bytes = null)
        {
            if (bytes == null)
            {
                bytes = DaytonSaveGame.Bytes;
            }

            // The float's offset is 37 bytes past the first match returned. Unlike the other
            // searches, this one passes 1 as the fourth argument.
            Offset = Utils.FindOffsetPattern(bytes, new byte[] { 0x54, 0x69, 0x6D, 0x65, 0x4F, 0x66, 0x44, 0x61, 0x79, 0x00, 0x0E, 0x00, 0x00, 0x00, 0x46, 0x6C, 0x6F, 0x61, 0x74, 0x50, 0x72, 0x6F, 0x70, 0x65, 0x72, 0x74, 0x79 }, 0, 1, -1)[0] + 37; // TimeOfDay.FloatProperty
        }
    }
}
