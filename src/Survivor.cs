/*
 * Parses one survivor record starting at startOffset into strings, flags and item indexes, keeping
 * each field's byte offsets so edits can be written back in place. Each field is found by a
 * pattern search that starts from an offset an earlier field produced, so the reads must stay in
 * the order shown. Names whose length byte is followed by 255 are scanned to a double zero,
 * stripped of zero bytes and marked not editable. When the array is DaytonSaveGame.Bytes itself,
 * IDs are logged to resource files and skills and traits are loaded. The two duplicate methods
 * later collect extra copies of an editable name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SOD2ModTool
{
    public class Survivor
    {
        public String FirstName { get; set; }
        /// <summary>
        /// Set to false when the first name is read through the 255 branch.
        /// LoadFirstNameDuplicateOffsets then returns without doing anything.
        /// </summary>
        public Boolean FirstNameEditable = true;
        public int FirstNameStartOffset { get; set; }
        /// <summary>
        /// Start offsets of further copies of the first name, added by
        /// LoadFirstNameDuplicateOffsets. Nothing in this class clears the list.
        /// </summary>
        public List<int> FirstNameStartOffsetDuplicates = new List<int>();
        public int FirstNameEndOffset { get; set; }
        public int FirstNameStopOffset { get; set; }
        public int FirstNameLengthOffset { get; set; }
        public int FirstNameLength { get; set; }

        public String LastName { get; set; }
        public Boolean LastNameEditable = true;
        public int LastNameStartOffset { get; set; }
        public List<int> LastNameStartOffsetDuplicates = new List<int>();
        public int LastNameEndOffset { get; set; }
        public int LastNameStopOffset { get; set; }
        public int LastNameLengthOffset { get; set; }
        public int LastNameLength { get; set; }

        public String NickName { get; set; }
        public Boolean NickNameEditable = true;
        public int NickNameStartOffset { get; set; }
        public int NickNameEndOffset { get; set; }
        public int NickNameStopOffset { get; set; }
        public int NickNameLengthOffset { get; set; }
        public int NickNameLength { get; set; }

        public String HumanDefinition { get; set; }
        public int HumanDefinitionStartOffset { get; set; }
        public int HumanDefinitionEndOffset { get; set; }
        public int HumanDefinitionStopOffset { get; set; }
        public int HumanDefinitionLengthOffset { get; set; }
        public int HumanDefinitionLength { get; set; }

        public String Voice { get; set; }
        public int VoiceStartOffset { get; set; }
        public int VoiceEndOffset { get; set; }
        public int VoiceStopOffset { get; set; }
        public int VoiceLengthOffset { get; set; }
        public int VoiceLength { get; set; }

        public String Gender { get; set; }
        /// <summary>
        /// GenderOffset also serves as the starting point for the CharacterStanding search and for
        /// LoadSkillsTraits.
        /// </summary>
        public int GenderOffset { get; set; }

        public String CharacterStanding { get; set; }
        public int CharacterStandingStartOffset { get; set; }
        public int CharacterStandingEndOffset { get; set; }
        public int CharacterStandingStopOffset { get; set; }
        public int CharacterStandingLengthOffset { get; set; }
        public int CharacterStandingLength { get; set; }

        public String HeroBonus { get; set; }
        public int HeroBonusStartOffset { get; set; }
        public int HeroBonusEndOffset { get; set; }
        public int HeroBonusStopOffset { get; set; }
        public int HeroBonusLengthOffset { get; set; }
        public int HeroBonusLength { get; set; }

        public String LeaderType { get; set; }
        public int LeaderTypeStartOffset { get; set; }
        public int LeaderTypeEndOffset { get; set; }
        public int LeaderTypeStopOffset { get; set; }
        public int LeaderTypeLengthOffset { get; set; }
        public int LeaderTypeLength { get; set; }

        /// <summary>
        /// IsDead and IsMale each come from a single byte passed to Convert.ToBoolean, so any
        /// nonzero byte reads as true.
        /// </summary>
        public Boolean IsDead;
        public int IsDeadOffset;

        public Boolean IsMale;
        public int IsMaleOffset;

        public List<SkillResourceID> SkillResourceIDs = new List<SkillResourceID>();

        public List<TraitResourceID> TraitResourceIDs = new List<TraitResourceID>();

        public String Age { get; set; }
        public int AgeStartOffset { get; set; }
        public int AgeEndOffset { get; set; }
        public int AgeStopOffset { get; set; }
        public int AgeLengthOffset { get; set; }
        public int AgeLength { get; set; }

        public String Pronoun { get; set; }
        public int PronounStartOffset { get; set; }
        public int PronounEndOffset { get; set; }
        public int PronounStopOffset { get; set; }
        public int PronounLengthOffset { get; set; }
        public int PronounLength { get; set; }

        /// <summary>
        /// Each slot pairs the offset of a 32-bit value with the integer read there.
        /// </summary>
        public int BackpackItemOffset;
        public int BackpackItemIndex;

        public int MeleeItemOffset;
        public int MeleeItemIndex;

        public int CloseCombatItemOffset;
        public int CloseCombatItemIndex;

        public int RangedItemOffset;
        public int RangedItemIndex;

        public int RucksackItemOffset;
        public int RucksackItemIndex;

        public Boolean SkillsTraitsEdited = false;
        public Boolean Edited;

        public Survivor(int startOffset, byte[] bytes = null)
        {
            if (bytes == null)
            {
                bytes = DaytonSaveGame.Bytes;
            }

            // Scratch position, used only by the nickname search.
            int offset = 0;

            // --- First Name
            FirstNameLengthOffset = Utils.FindOffsetPattern2(bytes, "2E 4E 61 6D 65 00 05 00 00 00 4E 61 6D 65 00", startOffset);
            FirstNameLength = bytes[FirstNameLengthOffset];

            // A 255 in the byte after the length selects the scanned form. The end is two bytes
            // before the double-zero search result, the stop is three bytes past the end, and
            // FirstNameLength is recomputed as end minus start. For a start of 1000 and a search
            // result of 1012, that gives an end of 1010, a stop of 1013 and a length of 10.
            if (bytes[FirstNameLengthOffset + 1] == 255)
            {
                FirstNameStartOffset = FirstNameLengthOffset + 4;
                FirstNameEndOffset = Utils.FindOffsetPattern2(bytes, "00 00", FirstNameStartOffset) - 2;
                FirstNameStopOffset = FirstNameEndOffset + 3;
                FirstNameLength = FirstNameEndOffset - FirstNameStartOffset;

                List<byte> subbytes = Utils.ReadBytesUntilOffset(bytes, FirstNameStartOffset, FirstNameEndOffset).ToList();

                // The loop walks a copy because Remove changes the list. Each Remove drops the
                // first zero still present, so every zero byte is gone before Encoding.Default
                // decodes the rest.
                foreach (byte v in subbytes.ToList())
                {
                    if (v == 0)
                    {
                        subbytes.Remove(v);
                    }
                }

                FirstName = Encoding.Default.GetString(subbytes.ToArray());
                FirstNameEditable = false;
            }
            else
            {
                // In the plain form, the text starts four bytes after the length byte and
                // FirstNameLength - 1 bytes are read. The end offset comes from a separate scan
                // for a zero byte, not from the length, and the stop is the byte after it.
                FirstNameStartOffset = FirstNameLengthOffset + 4;
                FirstNameEndOffset = Utils.ReadBytesUntilFindOffset(bytes, FirstNameStartOffset, 0);
                FirstNameStopOffset = FirstNameEndOffset + 1;
                FirstName = Utils.ReadStringBytes(bytes, FirstNameStartOffset, FirstNameLength - 1);
            }
            // ---

            // --- Last Name
            LastNameLengthOffset = Utils.FindOffsetPattern2(bytes, "2E 4E 61 6D 65 00 05 00 00 00 4E 61 6D 65 00", FirstNameStopOffset);
            // The search starts at FirstNameStopOffset, past the first name, so the same pattern
            // moves on to the next name field.
            LastNameLength = bytes[LastNameLengthOffset];

            // The same two forms as the first name apply here, and the 255 branch clears
            // LastNameEditable.
            if (bytes[LastNameLengthOffset + 1] == 255)
            {
                LastNameStartOffset = LastNameLengthOffset + 4;
                LastNameEndOffset = Utils.FindOffsetPattern2(bytes, "00 00", LastNameStartOffset) - 2;
                LastNameStopOffset = LastNameEndOffset + 3;
                LastNameLength = LastNameEndOffset - LastNameStartOffset;

                List<byte> subbytes = Utils.ReadBytesUntilOffset(bytes, LastNameStartOffset, LastNameEndOffset).ToList();

                foreach (byte v in subbytes.ToList())
                {
                    if (v == 0)
                    {
                        subbytes.Remove(v);
                    }
                }

                LastName = Encoding.Default.GetString(subbytes.ToArray());
                LastNameEditable = false;
            }
            else
            {
                LastNameStartOffset = LastNameLengthOffset + 4;
                LastNameEndOffset = Utils.ReadBytesUntilFindOffset(bytes, LastNameStartOffset, 0);
                LastNameStopOffset = LastNameEndOffset + 1;
                LastName = Utils.ReadStringBytes(bytes, LastNameStartOffset, LastNameLength - 1);
            }
            // ---

            // --- Nick Name
            offset = Utils.FindOffsetPattern2(bytes, "4E 69 63 6B 4E 61 6D 65 00 0D 00 00 00 54 65 78 74 50 72 6F 70 65 72 74 79", LastNameStopOffset);
            // The length byte is found by a second, shorter search that starts at the nickname
            // marker's match.
            NickNameLengthOffset = Utils.FindOffsetPattern2(bytes, "00 4E 61 6D 65 00", offset);
            NickNameLength = bytes[NickNameLengthOffset];

            if (bytes[NickNameLengthOffset + 1] == 255)
            {
                NickNameStartOffset = NickNameLengthOffset + 4;
                NickNameEndOffset = Utils.FindOffsetPattern2(bytes, "00 00", NickNameStartOffset) - 2;
                NickNameStopOffset = NickNameEndOffset + 3;
                NickNameLength = NickNameEndOffset - NickNameStartOffset;

                List<byte> subbytes = Utils.ReadBytesUntilOffset(bytes, NickNameStartOffset, NickNameEndOffset).ToList();

                foreach (byte v in subbytes.ToList())
                {
                    if (v == 0)
                    {
                        subbytes.Remove(v);
                    }
                }

                NickName = Encoding.Default.GetString(subbytes.ToArray());
                NickNameEditable = false;
            }
            else
            {
                NickNameStartOffset = NickNameLengthOffset + 4;
                NickNameEndOffset = Utils.ReadBytesUntilFindOffset(bytes, NickNameStartOffset, 0);
                NickNameStopOffset = NickNameEndOffset + 1;
                NickName = Utils.ReadStringBytes(bytes, NickNameStartOffset, NickNameLength - 1);
            }
            // ---

            // --- Human Definition
            HumanDefinitionLengthOffset = Utils.FindOffsetPattern2(bytes, "48 75 6D 61 6E 44 65 66 69 6E 69 74 69 6F 6E", NickNameStopOffset) + 27;
            // The length byte sits 27 bytes past the match. This search starts at
            // NickNameStopOffset, as do the Voice and Gender searches, so none of the three
            // depends on the others.
            HumanDefinitionLength = bytes[HumanDefinitionLengthOffset];
            HumanDefinitionStartOffset = HumanDefinitionLengthOffset + 4;
            // Unlike the other plain fields, one is subtracted from the scan result here, so the
            // end and stop sit one byte earlier than they would for Voice.
            HumanDefinitionEndOffset = Utils.ReadBytesUntilFindOffset(bytes, HumanDefinitionStartOffset, 0) - 1;
            HumanDefinitionStopOffset = HumanDefinitionEndOffset + 1;
            HumanDefinition = Utils.ReadStringBytes(bytes, HumanDefinitionStartOffset, HumanDefinitionLength - 1);

            // Because this compares references, only the live save array writes to the resource
            // files; a copy, even with equal content, writes nothing.
            if (bytes == DaytonSaveGame.Bytes)
            {
                Utils.AddLineIfNotInFile("Resources/HumanDefinitions.txt", HumanDefinition, true);
            }
            // ---

            // --- Voice
            VoiceLengthOffset = Utils.FindOffsetPattern2(bytes, "56 6F 69 63 65 49 44", NickNameStopOffset) + 27;
            VoiceLength = bytes[VoiceLengthOffset];
            VoiceStartOffset = VoiceLengthOffset + 4;
            VoiceEndOffset = Utils.ReadBytesUntilFindOffset(bytes, VoiceStartOffset, 0);
            VoiceStopOffset = VoiceEndOffset + 1;
            Voice = Utils.ReadStringBytes(bytes, VoiceStartOffset, VoiceLength - 1);

            if (bytes == DaytonSaveGame.Bytes)
            {
                Utils.AddLineIfNotInFile("Resources/Voices.txt", Voice, true);
            }
            // ---

            // --- Gender
            GenderOffset = Utils.FindOffsetPattern2(bytes, "43 68 61 72 61 63 74 65 72 2E 47 65 6E 64 65 72", NickNameStopOffset) + 22;
            // Gender is one byte, read as a string, 22 bytes past its marker.
            Gender = Utils.ReadStringBytes(bytes, GenderOffset, 1);
            // ---

            // --- CharacterStanding
            CharacterStandingLengthOffset = Utils.FindOffsetPattern2(bytes, "45 43 68 61 72 61 63 74 65 72 53 74 61 6E 64 69 6E 67", GenderOffset) + 2;
            // The length byte is 2 bytes past the match. HeroBonus then searches from
            // CharacterStandingLengthOffset and LeaderType from HeroBonusLengthOffset, so these
            // three reads form a chain.
            CharacterStandingLength = bytes[CharacterStandingLengthOffset];
            CharacterStandingStartOffset = CharacterStandingLengthOffset + 4;
            CharacterStandingEndOffset = Utils.ReadBytesUntilFindOffset(bytes, CharacterStandingStartOffset, 0);
            CharacterStandingStopOffset = CharacterStandingEndOffset + 1;
            CharacterStanding = Utils.ReadStringBytes(bytes, CharacterStandingStartOffset, CharacterStandingLength - 1);
            // ---

            // --- HeroBonus
            HeroBonusLengthOffset = Utils.FindOffsetPattern2(bytes, "48 65 72 6F 42 6F 6E 75 73 49 44", CharacterStandingLengthOffset) + 27;
            HeroBonusLength = bytes[HeroBonusLengthOffset];
            HeroBonusStartOffset = HeroBonusLengthOffset + 4;
            HeroBonusEndOffset = Utils.ReadBytesUntilFindOffset(bytes, HeroBonusStartOffset, 0);
            HeroBonusStopOffset = HeroBonusEndOffset + 1;
            HeroBonus = Utils.ReadStringBytes(bytes, HeroBonusStartOffset, HeroBonusLength - 1);

            if (bytes == DaytonSaveGame.Bytes)
            {
                Utils.AddLineIfNotInFile("Resources/HeroBonusIDs.txt", HeroBonus, true);
            }
            // ---

            // --- LeaderType
            LeaderTypeLengthOffset = Utils.FindOffsetPattern2(bytes, "4C 65 61 64 65 72 54 79 70 65 49 44", HeroBonusLengthOffset) + 27;
            LeaderTypeLength = bytes[LeaderTypeLengthOffset];
            LeaderTypeStartOffset = LeaderTypeLengthOffset + 4;
            LeaderTypeEndOffset = Utils.ReadBytesUntilFindOffset(bytes, LeaderTypeStartOffset, 0);
            LeaderTypeStopOffset = LeaderTypeEndOffset + 1;
            LeaderType = Utils.ReadStringBytes(bytes, LeaderTypeStartOffset, LeaderTypeLength - 1);
            // ---

            IsDeadOffset = Utils.FindOffsetPattern2(bytes, "62 49 73 44 65 61 64", HumanDefinitionEndOffset) + 26; // is dead
            // The search starts at HumanDefinitionEndOffset, and IsMale is then searched from
            // IsDeadOffset. Each value byte is 26 bytes past its match.
            IsDead = Convert.ToBoolean(bytes[IsDeadOffset]);

            IsMaleOffset = Utils.FindOffsetPattern2(bytes, "49 73 4D 61 6C 65", IsDeadOffset) + 26; // is male
            IsMale = Convert.ToBoolean(bytes[IsMaleOffset]);

            // --- Age
            AgeLengthOffset = Utils.FindOffsetPattern2(bytes, "45 43 68 61 72 61 63 74 65 72 41 67 65", IsMaleOffset) + 2;
            // Age is kept as a string. Its search starts at IsMaleOffset, and the Pronoun search
            // starts at AgeStopOffset.
            AgeLength = bytes[AgeLengthOffset];
            AgeStartOffset = AgeLengthOffset + 4;
            AgeEndOffset = Utils.ReadBytesUntilFindOffset(bytes, AgeStartOffset, 0);
            AgeStopOffset = AgeEndOffset + 1;
            Age = Utils.ReadStringBytes(bytes, AgeStartOffset, AgeLength - 1);
            // ---

            // --- Pronoun
            PronounLengthOffset = Utils.FindOffsetPattern2(bytes, "45 50 72 6F 6E 6F 75 6E", AgeStopOffset) + 2; // Pronoun
            PronounLength = bytes[PronounLengthOffset];
            PronounStartOffset = PronounLengthOffset + 4;
            PronounEndOffset = Utils.ReadBytesUntilFindOffset(bytes, PronounStartOffset, 0);
            PronounStopOffset = PronounEndOffset + 1;
            Pronoun = Utils.ReadStringBytes(bytes, PronounStartOffset, PronounLength - 1);
            // ---

            // --- Backpack
            BackpackItemOffset = Utils.FindOffsetPattern2(bytes, "42 61 63 6B 70 61 63 6B 49 74 65 6D", LeaderTypeStopOffset) + 101;
            // The item chain starts at LeaderTypeStopOffset, and each later slot searches from the
            // previous slot's value offset, so the five slots must keep this order. Each value is
            // 101 bytes past its match.
            BackpackItemIndex = Utils.ReadInt32(bytes, BackpackItemOffset);
            // ---

            // --- Melee
            MeleeItemOffset = Utils.FindOffsetPattern2(bytes, "4D 65 6C 65 65 49 74 65 6D", BackpackItemOffset) + 101;
            MeleeItemIndex = Utils.ReadInt32(bytes, MeleeItemOffset);
            // ---

            // --- Close Combat
            CloseCombatItemOffset = Utils.FindOffsetPattern2(bytes, "43 6C 6F 73 65 43 6F 6D 62 61 74 49 74 65 6D", MeleeItemOffset) + 101;
            CloseCombatItemIndex = Utils.ReadInt32(bytes, CloseCombatItemOffset);
            // ---

            // --- Ranged
            RangedItemOffset = Utils.FindOffsetPattern2(bytes, "52 61 6E 67 65 64 49 74 65 6D", CloseCombatItemOffset) + 101;
            RangedItemIndex = Utils.ReadInt32(bytes, RangedItemOffset);
            // ---

            // --- Rucksack
            RucksackItemOffset = Utils.FindOffsetPattern2(bytes, "52 75 63 6B 73 61 63 6B 49 74 65 6D", RangedItemOffset) + 101;
            RucksackItemIndex = Utils.ReadInt32(bytes, RucksackItemOffset);
            // ---

            if (bytes == DaytonSaveGame.Bytes)
            {
                // Skills and traits are searched from GenderOffset, and only for the live save, so
                // a survivor read from any other array keeps empty lists.
                LoadSkillsTraits(bytes, GenderOffset);
            }
        }

        /// <summary>
        /// Collects skill and trait entries between the first Skills marker at or after startOffset
        /// and the Equipment marker after it, at endOffset. The lists are appended to, not cleared.
        /// </summary>
        public void LoadSkillsTraits(byte[] bytes, int startOffset)
        {
            int offset = Utils.FindOffsetPattern2(bytes, "53 6B 69 6C 6C 73", startOffset);
            int endOffset = Utils.FindOffsetPattern2(bytes, "45 71 75 69 70 6D 65 6E 74", offset);

            List<int> offsets;
            // endOffset bounds the search. The check below also drops entries whose length byte
            // lies at or past it.
            offsets = Utils.FindOffsetPattern(bytes, new byte[] { 0x53, 0x6B, 0x69, 0x6C, 0x6C, 0x52, 0x65, 0x73, 0x6F, 0x75, 0x72, 0x63, 0x65, 0x49, 0x44 }, offset, -1, endOffset); // SkillResourceID

            for (int i = 0; i < offsets.Count; i++)
            {
                SkillResourceID skill = new SkillResourceID();

                // The name's length byte is 42 bytes past the match, and the text starts four
                // bytes after that. The level byte is 43 bytes past NameEndOffset. For a match at
                // 2000 with a length of 8, the length byte is at 2042, the start at 2046, the end
                // at 2053 and the level at 2096.
                skill.NameLengthOffset = offsets[i] + 42;
                skill.NameLength = bytes[skill.NameLengthOffset];

                skill.NameStartOffset = skill.NameLengthOffset + 4;
                skill.NameEndOffset = skill.NameStartOffset + skill.NameLength - 1;
                skill.NameStopOffset = skill.NameEndOffset + 1;

                skill.Name = Utils.ReadStringBytes(bytes, skill.NameStartOffset, skill.NameLength - 1);

                skill.CurrentLevelOffset = skill.NameEndOffset + 43;
                skill.CurrentLevel = bytes[skill.CurrentLevelOffset];

                // A match just before endOffset can have its length byte past it; such entries are
                // skipped.
                if (skill.NameLengthOffset < endOffset)
                {
                    if (bytes == DaytonSaveGame.Bytes)
                    {
                        Utils.AddLineIfNotInFile("Resources/SkillResourceIDs.txt", skill.Name, true);
                    }
                    SkillResourceIDs.Add(skill);
                }
            }

            // Traits
            offsets = Utils.FindOffsetPattern(bytes, new byte[] { 0x54, 0x72, 0x61, 0x69, 0x74, 0x52, 0x65, 0x73, 0x6F, 0x75, 0x72, 0x63, 0x65, 0x49, 0x44 }, offset, -1, endOffset); // TraitResourceID

            for (int i = 0; i < offsets.Count; i++)
            {
                TraitResourceID trait = new TraitResourceID();

                // Traits use the same 42-byte step and name layout but have no level byte.
                trait.NameLengthOffset = offsets[i] + 42;
                trait.NameLength = bytes[trait.NameLengthOffset];

                trait.NameStartOffset = trait.NameLengthOffset + 4;
                trait.NameEndOffset = trait.NameStartOffset + trait.NameLength - 1;
                trait.NameStopOffset = trait.NameEndOffset + 1;

                trait.Name = Utils.ReadStringBytes(bytes, trait.NameStartOffset, trait.NameLength - 1);

                if (trait.NameLengthOffset < endOffset)
                {
                    if (bytes == DaytonSaveGame.Bytes)
                    {
                        Utils.AddLineIfNotInFile("Resources/TraitResourceIDs.txt", trait.Name, true);
                    }
                    TraitResourceIDs.Add(trait);
                }
            }
        }

        /// <summary>
        /// Searches from FirstNameStopOffset to the end for the ASCII bytes of oldName. A match is
        /// kept only when the byte FirstNameLength + 4 past it equals 86; for example, with a
        /// length of 4 and a match at 3000, the byte at 3008 is checked. The caller must pass the
        /// name as it was before editing, because the bytes are matched literally.
        /// </summary>
        public void LoadFirstNameDuplicateOffsets(byte[] bytes, string oldName)
        {
            if (!FirstNameEditable)
            {
                return;
            }

            List<int> nameOffsets = Utils.FindOffsetPattern(bytes, Encoding.ASCII.GetBytes(oldName), FirstNameStopOffset, -1, -1);

            if (nameOffsets.Count > 0)
            {
                foreach (int nameOffset in nameOffsets)
                {
                    if (bytes[nameOffset + FirstNameLength + 4] == 86)
                    {
                        FirstNameStartOffsetDuplicates.Add(nameOffset);
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors the first-name version, using LastNameEditable, LastNameStopOffset and
        /// LastNameLength.
        /// </summary>
        public void LoadLastNameDuplicateOffsets(byte[] bytes, string oldName)
        {
            if (!LastNameEditable)
            {
                return;
            }

            List<int> nameOffsets = Utils.FindOffsetPattern(bytes, Encoding.ASCII.GetBytes(oldName), LastNameStopOffset, -1, -1);

            if (nameOffsets.Count > 0)
            {
                foreach (int nameOffset in nameOffsets)
                {
                    if (bytes[nameOffset + LastNameLength + 4] == 86)
                    {
                        LastNameStartOffsetDuplicates.Add(nameOffset);
                    }
                }
            }
        }
    }
}
