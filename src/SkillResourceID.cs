/*
 * Holds one skill entry filled by Survivor.LoadSkillsTraits: the offsets and text of its name,
 * plus its level byte and that byte's offset.
 */
using System;

namespace SOD2ModTool
{
    public class SkillResourceID
    {
        public String Name;
        public int NameStartOffset, NameEndOffset;
        public int NameStopOffset;
        public int NameLengthOffset;
        public int NameLength;
        public int CurrentLevel;
        public int CurrentLevelOffset;
    }
}
