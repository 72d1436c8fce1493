/*
 * Finds every resource entry in the save by its marker and keeps parallel lists with one slot per
 * match: byte offset, type, original float value, pending new value and an edited flag. The
 * constructor fills offsets and types through LoadOffsets, then reads each value from
 * DaytonSaveGame.Bytes. Calling LoadOffsets again with another array rebuilds only Offsets and
 * ResourceTypes and leaves the value lists unchanged.
 */
using System.Collections.Generic;


namespace SOD2ModTool
{
    public class CommunityResources
    {
        public enum ResourceType
        {
            Ammo = 0,
            Food = 1,
            Fuel = 2,
            Influence = 3,
            Materials = 4,
            Medicine = 5,
            Parts = 6
        }

        public List<int> Offsets = new List<int>();
        public List<ResourceType> ResourceTypes = new List<ResourceType>();
        public List<float> Values = new List<float>();
        public List<float> NewValues = new List<float>();
        public List<bool> Edited = new List<bool>();

        public CommunityResources()
        {
            LoadOffsets();

            for (int i = 0; i < Offsets.Count; i++)
            {
                Values.Add(Utils.ReadFloatBytes(DaytonSaveGame.Bytes, Offsets[i]));
                NewValues.Add(Values[i]);
                Edited.Add(false);
            }
        }

        public void LoadOffsets(byte[] bytes = null)
        {
            if (bytes == null)
            {
                bytes = DaytonSaveGame.Bytes;
            }

            Offsets.Clear();
            ResourceTypes.Clear();

            List<int> offsets;
            offsets = Utils.FindOffsetPattern(bytes, new byte[] { 0x43, 0x6F, 0x6D, 0x6D, 0x75, 0x6E, 0x69, 0x74, 0x79, 0x52, 0x65, 0x73, 0x6F, 0x75, 0x72, 0x63, 0x65, 0x73, 0x00 }, 0, -1, -1); // CommunityResources
            
            for (int i = 0; i < offsets.Count; i++)
            {
                // The type byte sits 41 bytes after the match and the float value 46 bytes after
                // it. A byte outside 0 to 6 still casts, giving an unnamed ResourceType value.
                ResourceTypes.Add((ResourceType)bytes[offsets[i] + 41]);
                Offsets.Add(offsets[i] + 46);
            }
        }
    }
}
