/*
 * Holds one trait entry's name text and the offsets of its length byte, start, end and stop,
 * filled by Survivor.LoadSkillsTraits.
 */
using System;

namespace SOD2ModTool
{
    public class TraitResourceID
    {
        public String Name;
        public int NameStartOffset, NameEndOffset;
        public int NameStopOffset;
        public int NameLengthOffset;
        public int NameLength;
    }
}
