/*
 * Loads a save file into a static byte array and finds survivor, vehicle, item, facility and
 * enclave records by scanning for fixed byte patterns. For each of the four record kinds it fills
 * two parallel lists: one describes the bytes as they stand, and the "New" list receives the
 * user's edits. Save copies the bytes into a growable list and applies edits in a fixed order:
 * community name, resources, stack counts, time of day, map reveal, survivors, vehicles, items,
 * facilities. Text fields change size, so each edit inserts or removes bytes and then rescans the
 * working bytes, keeping later offsets in line with the shifted layout.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace SOD2ModTool
{
    public class DaytonSaveGame
    {
        /// <summary>
        /// Path the save was read from; Save takes its own target path and does not use this field.
        /// </summary>
        public string FileName;
        /// <summary>
        /// Static, so every instance shares one array, and constructing another save replaces it.
        /// Save never writes back into it, so it keeps the bytes as read from disk even after a
        /// save.
        /// </summary>
        public static byte[] Bytes;
        /// <summary>
        /// The community name is stored twice in the file; Save rewrites both copies when the name
        /// changes.
        /// </summary>
        public CommunityDisplayName CommunityName;
        public CommunityResources CommunityResources;
        public StackCount StackCounts;
        public TimeOfDay TimeOfDay;
        public DaysSurvived DaysSurvived;
        /// <summary>
        /// Set once, by the first load, to the number of pattern matches. Reload passes loop to
        /// this same count, so rescans of edited bytes must still find at least this many matches.
        /// </summary>
        public int SurvivorCount;
        public int VehicleCount;
        public int ItemCount;
        public int FacilitiesCount;
        /// <summary>
        /// Survivors is rebuilt on every rescan during Save, while NewSurvivors holds the edited
        /// values and is only filled on the first load. Index i in both lists refers to the same
        /// record.
        /// </summary>
        public List<Survivor> Survivors = new List<Survivor>();
        public List<Survivor> NewSurvivors = new List<Survivor>();
        public List<Vehicle> Vehicles = new List<Vehicle>();
        public List<Vehicle> NewVehicles = new List<Vehicle>();
        public List<Item> Items = new List<Item>();
        public List<Item> NewItems = new List<Item>();
        public List<Facility> Facilities = new List<Facility>();
        public List<Facility> NewFacilities = new List<Facility>();
        public List<Enclave> Enclaves = new List<Enclave>();
        /// <summary>
        /// When set, Save switches every matching scouted-level entry to "EScoutedLevel::Advanced".
        /// </summary>
        public bool RevealedMap;

        /// <summary>
        /// Bytes must be assigned before the loaders run, because they scan it. Each loader is
        /// called once here without reload, which fills both the current list and the edit list and
        /// fixes the counts.
        /// </summary>
        public DaytonSaveGame(string fileName)
        {
            FileName = fileName;
            Bytes = File.ReadAllBytes(fileName);
            DaysSurvived = new DaysSurvived();
            CommunityName = new CommunityDisplayName();
            CommunityResources = new CommunityResources();
            StackCounts = new StackCount();
            TimeOfDay = new TimeOfDay();
            LoadSurvivorData();
            LoadVehicleData();
            LoadItemData();
            LoadFacilityData();
            // Each match of this pattern becomes one Enclave, built from the match offset alone.
            // No copy list is made for enclaves, and Save does not touch them.
            List<int> enclaveOffsets = Utils.FindOffsetPattern(Bytes, new byte[] { 0x44, 0x61, 0x79, 0x74, 0x6F, 0x6E, 0x2E, 0x45, 0x6E, 0x63, 0x6C, 0x61, 0x76, 0x65, 0x4E, 0x61, 0x6D, 0x65 });
            for (int i = 0; i < enclaveOffsets.Count; i++)
            {
                Enclaves.Add(new Enclave(enclaveOffsets[i]));
            }
        }

        /// <summary>
        /// Two modes. On the first load it clears both lists, counts the matches in Bytes and adds
        /// two separate Survivor objects per match. With reload it rebuilds only Survivors from the
        /// passed array, so offsets follow the bytes Save has already shifted, and the edits in
        /// NewSurvivors survive.
        /// </summary>
        private void LoadSurvivorData(bool reload = false, byte[] bytes = null)
        {
            if (reload)
                Survivors.Clear();
            else
            {
                Survivors.Clear();
                NewSurvivors.Clear();
            }

            byte[] pattern = new byte[] { 0x69, 0x72, 0x73, 0x74, 0x4E, 0x61, 0x6D, 0x65, 0x00, 0x0D, 0x00, 0x00, 0x00, 0x54, 0x65, 0x78, 0x74, 0x50, 0x72, 0x6F, 0x70, 0x65, 0x72, 0x74, 0x79 };
            // A reload scans the working array passed in by Save, not the static Bytes, so the
            // offsets reflect every insertion and removal made so far.
            List<int> starts = Utils.FindOffsetPattern(reload ? bytes : Bytes, pattern);

            // The count is only taken here. With reload, the loop below reuses the first count
            // even if the edited bytes now match a different number of times.
            if (!reload)
                SurvivorCount = starts.Count;

            for (int i = 0; i < SurvivorCount; i++)
            {
                if (reload)
                {
                    var survivor = new Survivor(starts[i], bytes);
                    // Skill and trait offsets are only loaded for survivors whose skills or traits
                    // were edited. That is exactly the case in which Save reads
                    // Survivors[i].SkillResourceIDs and TraitResourceIDs from a rescanned
                    // survivor.
                    if (NewSurvivors[i].SkillsTraitsEdited)
                        survivor.LoadSkillsTraits(bytes, survivor.GenderOffset);
                    Survivors.Add(survivor);
                }
                else
                {
                    Survivors.Add(new Survivor(starts[i]));
                    NewSurvivors.Add(new Survivor(starts[i]));
                }
            }
        }

        /// <summary>
        /// Same two-mode scheme as LoadSurvivorData: the first load fills Vehicles and NewVehicles
        /// from Bytes and sets VehicleCount; a reload rebuilds only Vehicles from the given array.
        /// </summary>
        private void LoadVehicleData(bool reload = false, byte[] bytes = null)
        {
            if (reload)
                Vehicles.Clear();
            else
            {
                Vehicles.Clear();
                NewVehicles.Clear();
            }

            byte[] pattern = new byte[] { 0x2F, 0x47, 0x61, 0x6D, 0x65, 0x2F, 0x41, 0x72, 0x74, 0x2F, 0x44, 0x72, 0x69, 0x76, 0x65, 0x61, 0x62, 0x6C, 0x65, 0x73, 0x2F };
            List<int> starts = Utils.FindOffsetPattern(reload ? bytes : Bytes, pattern);

            if (!reload)
                VehicleCount = starts.Count;

            for (int i = 0; i < VehicleCount; i++)
            {
                if (reload)
                {
                    Vehicles.Add(new Vehicle(starts[i], bytes));
                }
                else
                {
                    Vehicles.Add(new Vehicle(starts[i]));
                    NewVehicles.Add(new Vehicle(starts[i]));
                }
            }
        }

        /// <summary>
        /// Same two-mode scheme for items: the first load sets ItemCount and fills both lists; a
        /// reload rebuilds only Items from the given array.
        /// </summary>
        private void LoadItemData(bool reload = false, byte[] bytes = null)
        {
            if (reload)
                Items.Clear();
            else
            {
                Items.Clear();
                NewItems.Clear();
            }

            byte[] pattern = new byte[] { 0x2F, 0x47, 0x61, 0x6D, 0x65, 0x2F, 0x49, 0x74, 0x65, 0x6D, 0x73, 0x2F };
            List<int> starts = Utils.FindOffsetPattern(reload ? bytes : Bytes, pattern);

            if (!reload)
                ItemCount = starts.Count;

            for (int i = 0; i < ItemCount; i++)
            {
                if (reload)
                {
                    Items.Add(new Item(starts[i], bytes));
                }
                else
                {
                    Items.Add(new Item(starts[i]));
                    NewItems.Add(new Item(starts[i]));
                }
            }
        }

        /// <summary>
        /// Same two-mode scheme for facilities, keyed on its own byte pattern; FacilitiesCount is
        /// fixed on the first load.
        /// </summary>
        private void LoadFacilityData(bool reload = false, byte[] bytes = null)
        {
            if (reload)
                Facilities.Clear();
            else
            {
                Facilities.Clear();
                NewFacilities.Clear();
            }

            byte[] pattern = new byte[] { 0x2F, 0x47, 0x61, 0x6D, 0x65, 0x2F, 0x47, 0x61, 0x6D, 0x65, 0x53, 0x79, 0x73, 0x74, 0x65, 0x6D, 0x73, 0x2F, 0x46, 0x61, 0x63, 0x69, 0x6C, 0x69, 0x74, 0x79, 0x2F };
            List<int> starts = Utils.FindOffsetPattern(reload ? bytes : Bytes, pattern);

            if (!reload)
                FacilitiesCount = starts.Count;

            for (int i = 0; i < FacilitiesCount; i++)
            {
                if (reload)
                {
                    Facilities.Add(new Facility(starts[i], bytes));
                }
                else
                {
                    Facilities.Add(new Facility(starts[i]));
                    NewFacilities.Add(new Facility(starts[i]));
                }
            }
        }

        /// <summary>
        /// Works on a List&lt;byte&gt; copy so fields can grow or shrink in place. Any insertion or
        /// removal moves every later byte, so each section rescans offsets from the current list
        /// before it writes. The sections run in file-edit order, and the result goes to fileName
        /// without changing the static Bytes.
        /// </summary>
        public void Save(string fileName)
        {
            // Bytes itself stays untouched. Calling Save again starts once more from the file as
            // it was first read and reapplies every pending edit.
            var bytes = Bytes.ToList();
            byte[] newBytes = new byte[0];
            int offset = 0;

            // The new name comes from a static field on the form. Both copies of the name are only
            // rewritten when it differs from the loaded text.
            if (Form1.newCommunityText != CommunityName.Text)
            {
                // Stored lengths count one terminator byte, so the field needs the text length
                // plus 1 bytes. For example, replacing a 6-byte field holding 5 letters with "Camp
                // Z" (6 letters, 7 bytes) inserts 1 zero byte at the old end.
                if (Form1.newCommunityText.Length + 1 > CommunityName.TextLength)
                {
                    var newByte = new byte[Form1.newCommunityText.Length + 1 - CommunityName.TextLength];
                    bytes.InsertRange(CommunityName.TextEndOffset, newByte);
                }
                else if (Form1.newCommunityText.Length + 1 < CommunityName.TextLength)
                {
                    // Shrinking removes bytes from the start of the old text; the tail, including
                    // the terminator, slides left. For example, old "Alice" (6 bytes) and new
                    // "Bob" leave c = 2, and "ice" plus terminator become "Bob" plus terminator
                    // after the overwrite below.
                    int c = CommunityName.TextLength - Form1.newCommunityText.Length - 1;
                    for (int i = 0; i < c; i++)
                        bytes.RemoveAt(CommunityName.TextStartOffset);
                }
                // Only one byte of the length field is written. Convert.ToByte throws
                // OverflowException for values above 255, so names longer than 254 characters
                // abort the save.
                bytes[CommunityName.TextLengthOffset] = Convert.ToByte(Form1.newCommunityText.Length + 1);
                // Encoding.ASCII yields one byte per character and turns non-ASCII characters into
                // '?'. The loop therefore writes exactly Length bytes, and the last byte of the
                // resized field stays as the terminator.
                newBytes = Encoding.ASCII.GetBytes(Form1.newCommunityText);
                offset = CommunityName.TextStartOffset;
                for (int i = 0; i < Form1.newCommunityText.Length; i++)
                {
                    bytes[offset] = newBytes[i];
                    offset++;
                }

                // The duplicate is searched for in the already-edited bytes, so its offset already
                // includes the shift from resizing the first copy.
                CommunityName.LoadDuplicateOffset(bytes.ToArray());
                // The length field sits 4 bytes before the duplicate's text here. TextLength still
                // holds the old size, so e is the last byte of the old duplicate field, and growth
                // is inserted in front of it.
                int lengthOffset = CommunityName.DuplicateTextStartOffset - 4;
                int startOffset = CommunityName.DuplicateTextStartOffset;
                int e = startOffset + CommunityName.TextLength - 1;
                if (Form1.newCommunityText.Length + 1 > CommunityName.TextLength)
                {
                    var newByte = new byte[Form1.newCommunityText.Length + 1 - CommunityName.TextLength];
                    bytes.InsertRange(e, newByte);
                }
                else if (Form1.newCommunityText.Length + 1 < CommunityName.TextLength)
                {
                    int c = CommunityName.TextLength - Form1.newCommunityText.Length - 1;
                    for (int i = 0; i < c; i++)
                        bytes.RemoveAt(startOffset);
                }
                // This write uses lengthOffset from before the resize; it stays valid because
                // bytes are only inserted or removed at or after the text start.
                bytes[lengthOffset] = Convert.ToByte(Form1.newCommunityText.Length + 1);
                newBytes = Encoding.ASCII.GetBytes(Form1.newCommunityText);
                offset = startOffset;
                for (int i = 0; i < Form1.newCommunityText.Length; i++)
                {
                    bytes[offset] = newBytes[i];
                    offset++;
                }
            }

            // Offsets are reloaded from the current list, because a changed community name may
            // have moved every resource value.
            CommunityResources.LoadOffsets(bytes.ToArray());
            for (int i = 0; i < CommunityResources.Offsets.Count; i++)
            {
                // A value is written only when it was marked edited and actually differs. Each
                // write is 4 bytes from BitConverter, in the machine's byte order, and overwrites
                // in place without resizing.
                if (CommunityResources.Edited[i])
                {
                    if (CommunityResources.NewValues[i] != CommunityResources.Values[i])
                    {
                        newBytes = BitConverter.GetBytes(CommunityResources.NewValues[i]);
                        offset = CommunityResources.Offsets[i];
                        for (int j = 0; j < 4; j++)
                        {
                            bytes[offset] = newBytes[j];
                            offset++;
                        }
                    }
                }
            }

            // Unlike resources, stack counts have no edited flag; any entry whose new value
            // differs is written. NewValues and Values must have at least as many entries as the
            // rescanned Offsets.
            StackCounts.LoadOffsets(bytes.ToArray());
            for (int i = 0; i < StackCounts.Offsets.Count; i++)
            {
                if (StackCounts.NewValues[i] != StackCounts.Values[i])
                {
                    newBytes = BitConverter.GetBytes(StackCounts.NewValues[i]);
                    offset = StackCounts.Offsets[i];
                    for (int j = 0; j < 4; j++)
                    {
                        bytes[offset] = newBytes[j];
                        offset++;
                    }
                }
            }

            // The offset is only looked up when the value changed, and it is taken from the
            // current list so earlier resizes are accounted for.
            if (TimeOfDay.NewValue != TimeOfDay.Value)
            {
                TimeOfDay.LoadOffset(bytes.ToArray());
                newBytes = BitConverter.GetBytes(TimeOfDay.NewValue);
                offset = TimeOfDay.Offset;
                for (int j = 0; j < 4; j++)
                {
                    bytes[offset] = newBytes[j];
                    offset++;
                }
            }

            if (RevealedMap)
            {
                // Matches are found once, in the bytes before any of them is changed; the loop
                // below compensates for its own insertions.
                List<int> levels = Utils.FindOffsetPattern(bytes.ToArray(), new byte[] { 0x16, 0x00, 0x00, 0x00, 0x45, 0x53, 0x63, 0x6F, 0x75, 0x74, 0x65, 0x64, 0x4C, 0x65, 0x76, 0x65, 0x6C, 0x3A, 0x3A, 0x48, 0x69, 0x64, 0x64, 0x65, 0x6E, 0x00 });
                for (int i = 0; i < levels.Count; i++)
                {
                    // Each earlier match grew the list by two bytes, so match i has moved by 2 * i
                    // bytes. For example, the third match (i = 2) now starts 4 bytes after its
                    // scanned offset.
                    int lengthOffset = levels[i] + (i * 2);
                    int startOffset = lengthOffset + 4;
                    // The two zero bytes go in 26 bytes after the length field. The new text is 23
                    // ASCII bytes written from lengthOffset + 4, so it ends at lengthOffset + 26,
                    // on the first inserted zero, and the second inserted zero remains as its
                    // terminator.
                    int endOffset = lengthOffset + 26;
                    // 24 is the 23 characters of the new text plus one terminator byte.
                    bytes[lengthOffset] = Convert.ToByte(24);
                    bytes.Insert(endOffset, 0x00);
                    bytes.Insert(endOffset, 0x00);

                    newBytes = Encoding.ASCII.GetBytes("EScoutedLevel::Advanced");
                    offset = startOffset;
                    for (int j = 0; j < newBytes.Length; j++)
                    {
                        bytes[offset] = newBytes[j];
                        offset++;
                    }
                }
            }

            // Survivors come after the community, resource, stack, time and map edits, so every
            // survivor offset must come from a rescan of the current list, never from the first
            // load.
            for (int i = 0; i < SurvivorCount; i++)
            {
                if (NewSurvivors[i].Edited)
                {
                    // Refreshes Survivors from the current bytes before any resize, since earlier
                    // survivors or sections may have shifted this record.
                    LoadSurvivorData(true, bytes.ToArray());
                    // First, last and nick names are only rewritten when the loaded survivor marks
                    // them editable. The fields after nickname are rewritten for every edited
                    // survivor, even when unchanged; equal lengths skip both resize branches and
                    // the text is simply overwritten.
                    if (Survivors[i].FirstNameEditable)
                    {
                        if (NewSurvivors[i].FirstName.Length + 1 > Survivors[i].FirstNameLength)
                        {
                            var newByte = new byte[NewSurvivors[i].FirstName.Length + 1 - Survivors[i].FirstNameLength];
                            bytes.InsertRange(Survivors[i].FirstNameEndOffset, newByte);
                        }
                        else if (NewSurvivors[i].FirstName.Length + 1 < Survivors[i].FirstNameLength)
                        {
                            int c = Survivors[i].FirstNameLength - NewSurvivors[i].FirstName.Length - 1;
                            for (int j = 0; j < c; j++)
                                bytes.RemoveAt(Survivors[i].FirstNameStartOffset);
                        }

                        // Taken before the rescan, from the object built before the resize, so it
                        // still holds the name now being replaced. The duplicate search needs that
                        // old text.
                        string oldFirstName = Survivors[i].FirstName;
                        // The resize moved everything after the name, so the length and start
                        // offsets are read again before writing.
                        LoadSurvivorData(true, bytes.ToArray());
                        bytes[Survivors[i].FirstNameLengthOffset] = Convert.ToByte(NewSurvivors[i].FirstName.Length + 1);
                        newBytes = Encoding.ASCII.GetBytes(NewSurvivors[i].FirstName);
                        offset = Survivors[i].FirstNameStartOffset;
                        for (int j = 0; j < NewSurvivors[i].FirstName.Length; j++)
                        {
                            bytes[offset] = newBytes[j];
                            offset++;
                        }

                        // Copies are searched for in the bytes after the primary name is
                        // rewritten. Their offsets therefore already include that shift, but not
                        // the shifts of the copies resized in the loop below.
                        Survivors[i].LoadFirstNameDuplicateOffsets(bytes.ToArray(), oldFirstName);
                        // The rescans below replace Survivors[i], so its copies and old length are
                        // kept here. Each resized copy moves the later ones by the same amount.
                        Survivor survivor = Survivors[i];
                        if (survivor.FirstNameStartOffsetDuplicates.Count > 0)
                        {
                            for (int j = 0; j < survivor.FirstNameStartOffsetDuplicates.Count; j++)
                            {
                                // Delta is new length + 1 - old length. For example, "Bob" (4
                                // bytes) renamed to "Alice" (6 bytes) gives delta 2, so copy j = 1
                                // is read at its found offset + 2 and copy j = 2 at + 4. A shrink
                                // gives a negative delta and moves later copies back.
                                int startOffset = survivor.FirstNameStartOffsetDuplicates[j] + j * (NewSurvivors[i].FirstName.Length + 1 - survivor.FirstNameLength);
                                int lengthOffset = startOffset - 4;
                                // Uses the old length from the saved survivor, so e is the last
                                // byte of the old copy and growth is inserted in front of it.
                                int e = startOffset + survivor.FirstNameLength - 1;
                                if (NewSurvivors[i].FirstName.Length + 1 > survivor.FirstNameLength)
                                {
                                    var newByte = new byte[NewSurvivors[i].FirstName.Length + 1 - survivor.FirstNameLength];
                                    bytes.InsertRange(e, newByte);
                                }
                                else if (NewSurvivors[i].FirstName.Length + 1 < survivor.FirstNameLength)
                                {
                                    int c = survivor.FirstNameLength - NewSurvivors[i].FirstName.Length - 1;
                                    for (int k = 0; k < c; k++)
                                        bytes.RemoveAt(startOffset);
                                }

                                // Keeps Survivors current for the fields after the copies. The
                                // write itself uses startOffset and lengthOffset computed from the
                                // saved copy list.
                                LoadSurvivorData(true, bytes.ToArray());
                                bytes[lengthOffset] = Convert.ToByte(NewSurvivors[i].FirstName.Length + 1);
                                newBytes = Encoding.ASCII.GetBytes(NewSurvivors[i].FirstName);
                                offset = startOffset;
                                for (int k = 0; k < NewSurvivors[i].FirstName.Length; k++)
                                {
                                    bytes[offset] = newBytes[k];
                                    offset++;
                                }
                            }
                        }
                    }

                    // Same steps as the first name: resize the main field, rescan, write, then
                    // find and rewrite copies of the old last name with the same cumulative shift.
                    if (Survivors[i].LastNameEditable)
                    {
                        if (NewSurvivors[i].LastName.Length + 1 > Survivors[i].LastNameLength)
                        {
                            var newByte = new byte[NewSurvivors[i].LastName.Length + 1 - Survivors[i].LastNameLength];
                            bytes.InsertRange(Survivors[i].LastNameEndOffset, newByte);
                        }
                        else if (NewSurvivors[i].LastName.Length + 1 < Survivors[i].LastNameLength)
                        {
                            int c = Survivors[i].LastNameLength - NewSurvivors[i].LastName.Length - 1;
                            for (int j = 0; j < c; j++)
                                bytes.RemoveAt(Survivors[i].LastNameStartOffset);
                        }

                        // Read before the rescan, while Survivors[i] still describes the bytes
                        // before the last name was rewritten.
                        string oldLastName = Survivors[i].LastName;
                        LoadSurvivorData(true, bytes.ToArray());
                        bytes[Survivors[i].LastNameLengthOffset] = Convert.ToByte(NewSurvivors[i].LastName.Length + 1);
                        newBytes = Encoding.ASCII.GetBytes(NewSurvivors[i].LastName);
                        offset = Survivors[i].LastNameStartOffset;
                        for (int j = 0; j < NewSurvivors[i].LastName.Length; j++)
                        {
                            bytes[offset] = newBytes[j];
                            offset++;
                        }

                        Survivors[i].LoadLastNameDuplicateOffsets(bytes.ToArray(), oldLastName);
                        Survivor survivor = Survivors[i];
                        if (survivor.LastNameStartOffsetDuplicates.Count > 0)
                        {
                            for (int j = 0; j < survivor.LastNameStartOffsetDuplicates.Count; j++)
                            {
                                int startOffset = survivor.LastNameStartOffsetDuplicates[j] + j * (NewSurvivors[i].LastName.Length + 1 - survivor.LastNameLength);
                                int lengthOffset = startOffset - 4;
                                int e = startOffset + survivor.LastNameLength - 1;
                                if (NewSurvivors[i].LastName.Length + 1 > survivor.LastNameLength)
                                {
                                    var newByte = new byte[NewSurvivors[i].LastName.Length + 1 - survivor.LastNameLength];
                                    bytes.InsertRange(e, newByte);
                                }
                                else if (NewSurvivors[i].LastName.Length + 1 < survivor.LastNameLength)
                                {
                                    int c = survivor.LastNameLength - NewSurvivors[i].LastName.Length - 1;
                                    for (int k = 0; k < c; k++)
                                        bytes.RemoveAt(startOffset);
                                }

                                LoadSurvivorData(true, bytes.ToArray());
                                bytes[lengthOffset] = Convert.ToByte(NewSurvivors[i].LastName.Length + 1);
                                newBytes = Encoding.ASCII.GetBytes(NewSurvivors[i].LastName);
                                offset = startOffset;
                                for (int k = 0; k < NewSurvivors[i].LastName.Length; k++)
                                {
                                    bytes[offset] = newBytes[k];
                                    offset++;
                                }
                            }
                        }
                    }

                    // The nickname has no duplicate handling; only its main field is resized and
                    // rewritten.
                    if (Survivors[i].NickNameEditable)
                    {
                        if (NewSurvivors[i].NickName.Length + 1 > Survivors[i].NickNameLength)
                        {
                            var newByte = new byte[NewSurvivors[i].NickName.Length + 1 - Survivors[i].NickNameLength];
                            bytes.InsertRange(Survivors[i].NickNameEndOffset, newByte);
                        }
                        else if (NewSurvivors[i].NickName.Length + 1 < Survivors[i].NickNameLength)
                        {
                            int c = Survivors[i].NickNameLength - NewSurvivors[i].NickName.Length - 1;
                            for (int j = 0; j < c; j++)
                                bytes.RemoveAt(Survivors[i].NickNameStartOffset);
                        }

                        // Rescans after the resize so the length and start offsets match the new
                        // layout before writing.
                        LoadSurvivorData(true, bytes.ToArray());
                        bytes[Survivors[i].NickNameLengthOffset] = Convert.ToByte(NewSurvivors[i].NickName.Length + 1);
                        newBytes = Encoding.ASCII.GetBytes(NewSurvivors[i].NickName);
                        offset = Survivors[i].NickNameStartOffset;
                        for (int j = 0; j < NewSurvivors[i].NickName.Length; j++)
                        {
                            bytes[offset] = newBytes[j];
                            offset++;
                        }
                    }

                    // The resize uses offsets from the last rescan. Every earlier block ends with
                    // a rescan after its last insertion or removal, so these offsets are current.
                    if (NewSurvivors[i].HumanDefinition.Length + 1 > Survivors[i].HumanDefinitionLength)
                    {
                        var newByte = new byte[NewSurvivors[i].HumanDefinition.Length + 1 - Survivors[i].HumanDefinitionLength];
                        bytes.InsertRange(Survivors[i].HumanDefinitionEndOffset, newByte);
                    }
                    else if (NewSurvivors[i].HumanDefinition.Length + 1 < Survivors[i].HumanDefinitionLength)
                    {
                        int c = Survivors[i].HumanDefinitionLength - NewSurvivors[i].HumanDefinition.Length - 1;
                        for (int j = 0; j < c; j++)
                            bytes.RemoveAt(Survivors[i].HumanDefinitionStartOffset);
                    }

                    // Each text field below follows the same order: resize with current offsets,
                    // rescan, then write the length byte and the characters. Skipping the rescan
                    // would write into shifted positions.
                    LoadSurvivorData(true, bytes.ToArray());
                    bytes[Survivors[i].HumanDefinitionLengthOffset] = Convert.ToByte(NewSurvivors[i].HumanDefinition.Length + 1);
                    newBytes = Encoding.ASCII.GetBytes(NewSurvivors[i].HumanDefinition);
                    offset = Survivors[i].HumanDefinitionStartOffset;
                    for (int j = 0; j < NewSurvivors[i].HumanDefinition.Length; j++)
                    {
                        bytes[offset] = newBytes[j];
                        offset++;
                    }

                    if (NewSurvivors[i].Voice.Length + 1 > Survivors[i].VoiceLength)
                    {
                        var newByte = new byte[NewSurvivors[i].Voice.Length + 1 - Survivors[i].VoiceLength];
                        bytes.InsertRange(Survivors[i].VoiceEndOffset, newByte);
                    }
                    else if (NewSurvivors[i].Voice.Length + 1 < Survivors[i].VoiceLength)
                    {
                        int c = Survivors[i].VoiceLength - NewSurvivors[i].Voice.Length - 1;
                        for (int j = 0; j < c; j++)
                            bytes.RemoveAt(Survivors[i].VoiceStartOffset);
                    }

                    LoadSurvivorData(true, bytes.ToArray());
                    bytes[Survivors[i].VoiceLengthOffset] = Convert.ToByte(NewSurvivors[i].Voice.Length + 1);
                    newBytes = Encoding.ASCII.GetBytes(NewSurvivors[i].Voice);
                    offset = Survivors[i].VoiceStartOffset;
                    for (int j = 0; j < NewSurvivors[i].Voice.Length; j++)
                    {
                        bytes[offset] = newBytes[j];
                        offset++;
                    }

                    // Only the first ASCII byte of Gender is stored, so Gender must be non-empty.
                    // IsMale is written as a single byte, 1 for true and 0 for false.
                    bytes[Survivors[i].GenderOffset] = Encoding.ASCII.GetBytes(NewSurvivors[i].Gender)[0];
                    bytes[Survivors[i].IsMaleOffset] = Convert.ToByte(NewSurvivors[i].IsMale);

                    if (NewSurvivors[i].Pronoun.Length + 1 > Survivors[i].PronounLength)
                    {
                        var newByte = new byte[NewSurvivors[i].Pronoun.Length + 1 - Survivors[i].PronounLength];
                        bytes.InsertRange(Survivors[i].PronounEndOffset, newByte);
                    }
                    else if (NewSurvivors[i].Pronoun.Length + 1 < Survivors[i].PronounLength)
                    {
                        int c = Survivors[i].PronounLength - NewSurvivors[i].Pronoun.Length - 1;
                        for (int j = 0; j < c; j++)
                            bytes.RemoveAt(Survivors[i].PronounStartOffset);
                    }

                    LoadSurvivorData(true, bytes.ToArray());
                    bytes[Survivors[i].PronounLengthOffset] = Convert.ToByte(NewSurvivors[i].Pronoun.Length + 1);
                    newBytes = Encoding.ASCII.GetBytes(NewSurvivors[i].Pronoun);
                    offset = Survivors[i].PronounStartOffset;
                    for (int j = 0; j < NewSurvivors[i].Pronoun.Length; j++)
                    {
                        bytes[offset] = newBytes[j];
                        offset++;
                    }

                    if (NewSurvivors[i].Age.Length + 1 > Survivors[i].AgeLength)
                    {
                        var newByte = new byte[NewSurvivors[i].Age.Length + 1 - Survivors[i].AgeLength];
                        bytes.InsertRange(Survivors[i].AgeEndOffset, newByte);
                    }
                    else if (NewSurvivors[i].Age.Length + 1 < Survivors[i].AgeLength)
                    {
                        int c = Survivors[i].AgeLength - NewSurvivors[i].Age.Length - 1;
                        for (int j = 0; j < c; j++)
                            bytes.RemoveAt(Survivors[i].AgeStartOffset);
                    }

                    LoadSurvivorData(true, bytes.ToArray());
                    bytes[Survivors[i].AgeLengthOffset] = Convert.ToByte(NewSurvivors[i].Age.Length + 1);
                    newBytes = Encoding.ASCII.GetBytes(NewSurvivors[i].Age);
                    offset = Survivors[i].AgeStartOffset;
                    for (int j = 0; j < NewSurvivors[i].Age.Length; j++)
                    {
                        bytes[offset] = newBytes[j];
                        offset++;
                    }

                    if (NewSurvivors[i].CharacterStanding.Length + 1 > Survivors[i].CharacterStandingLength)
                    {
                        var newByte = new byte[NewSurvivors[i].CharacterStanding.Length + 1 - Survivors[i].CharacterStandingLength];
                        bytes.InsertRange(Survivors[i].CharacterStandingEndOffset, newByte);
                    }
                    else if (NewSurvivors[i].CharacterStanding.Length + 1 < Survivors[i].CharacterStandingLength)
                    {
                        int c = Survivors[i].CharacterStandingLength - NewSurvivors[i].CharacterStanding.Length - 1;
                        for (int j = 0; j < c; j++)
                            bytes.RemoveAt(Survivors[i].CharacterStandingStartOffset);
                    }

                    LoadSurvivorData(true, bytes.ToArray());
                    bytes[Survivors[i].CharacterStandingLengthOffset] = Convert.ToByte(NewSurvivors[i].CharacterStanding.Length + 1);
                    newBytes = Encoding.ASCII.GetBytes(NewSurvivors[i].CharacterStanding);
                    offset = Survivors[i].CharacterStandingStartOffset;
                    for (int j = 0; j < NewSurvivors[i].CharacterStanding.Length; j++)
                    {
                        bytes[offset] = newBytes[j];
                        offset++;
                    }

                    if (NewSurvivors[i].HeroBonus.Length + 1 > Survivors[i].HeroBonusLength)
                    {
                        var newByte = new byte[NewSurvivors[i].HeroBonus.Length + 1 - Survivors[i].HeroBonusLength];
                        bytes.InsertRange(Survivors[i].HeroBonusEndOffset, newByte);
                    }
                    else if (NewSurvivors[i].HeroBonus.Length + 1 < Survivors[i].HeroBonusLength)
                    {
                        int c = Survivors[i].HeroBonusLength - NewSurvivors[i].HeroBonus.Length - 1;
                        for (int j = 0; j < c; j++)
                            bytes.RemoveAt(Survivors[i].HeroBonusStartOffset);
                    }

                    LoadSurvivorData(true, bytes.ToArray());
                    bytes[Survivors[i].HeroBonusLengthOffset] = Convert.ToByte(NewSurvivors[i].HeroBonus.Length + 1);
                    newBytes = Encoding.ASCII.GetBytes(NewSurvivors[i].HeroBonus);
                    offset = Survivors[i].HeroBonusStartOffset;
                    for (int j = 0; j < NewSurvivors[i].HeroBonus.Length; j++)
                    {
                        bytes[offset] = newBytes[j];
                        offset++;
                    }

                    if (NewSurvivors[i].LeaderType.Length + 1 > Survivors[i].LeaderTypeLength)
                    {
                        var newByte = new byte[NewSurvivors[i].LeaderType.Length + 1 - Survivors[i].LeaderTypeLength];
                        bytes.InsertRange(Survivors[i].LeaderTypeEndOffset, newByte);
                    }
                    else if (NewSurvivors[i].LeaderType.Length + 1 < Survivors[i].LeaderTypeLength)
                    {
                        int c = Survivors[i].LeaderTypeLength - NewSurvivors[i].LeaderType.Length - 1;
                        for (int j = 0; j < c; j++)
                            bytes.RemoveAt(Survivors[i].LeaderTypeStartOffset);
                    }

                    LoadSurvivorData(true, bytes.ToArray());
                    bytes[Survivors[i].LeaderTypeLengthOffset] = Convert.ToByte(NewSurvivors[i].LeaderType.Length + 1);
                    newBytes = Encoding.ASCII.GetBytes(NewSurvivors[i].LeaderType);
                    offset = Survivors[i].LeaderTypeStartOffset;
                    for (int j = 0; j < NewSurvivors[i].LeaderType.Length; j++)
                    {
                        bytes[offset] = newBytes[j];
                        offset++;
                    }

                    // The five equipment indices are written as 4 bytes each, in place, for every
                    // edited survivor. No resize is needed, so the offsets from the last rescan
                    // still hold.
                    newBytes = BitConverter.GetBytes(NewSurvivors[i].BackpackItemIndex);
                    offset = Survivors[i].BackpackItemOffset;
                    for (int j = 0; j < 4; j++)
                    {
                        bytes[offset] = newBytes[j];
                        offset++;
                    }

                    newBytes = BitConverter.GetBytes(NewSurvivors[i].MeleeItemIndex);
                    offset = Survivors[i].MeleeItemOffset;
                    for (int j = 0; j < 4; j++)
                    {
                        bytes[offset] = newBytes[j];
                        offset++;
                    }

                    newBytes = BitConverter.GetBytes(NewSurvivors[i].CloseCombatItemIndex);
                    offset = Survivors[i].CloseCombatItemOffset;
                    for (int j = 0; j < 4; j++)
                    {
                        bytes[offset] = newBytes[j];
                        offset++;
                    }

                    newBytes = BitConverter.GetBytes(NewSurvivors[i].RangedItemIndex);
                    offset = Survivors[i].RangedItemOffset;
                    for (int j = 0; j < 4; j++)
                    {
                        bytes[offset] = newBytes[j];
                        offset++;
                    }

                    newBytes = BitConverter.GetBytes(NewSurvivors[i].RucksackItemIndex);
                    offset = Survivors[i].RucksackItemOffset;
                    for (int j = 0; j < 4; j++)
                    {
                        bytes[offset] = newBytes[j];
                        offset++;
                    }

                    // Skill and trait names are only rewritten when flagged. The reload path has
                    // already loaded their offsets for this survivor, because it checks the same
                    // flag.
                    if (NewSurvivors[i].SkillsTraitsEdited)
                    {
                        LoadSurvivorData(true, bytes.ToArray());
                        // Entry j in NewSurvivors is matched to entry j of the rescanned survivor,
                        // so both lists must have at least as many entries as NewSurvivors.
                        for (int j = 0; j < NewSurvivors[i].TraitResourceIDs.Count; j++)
                        {
                            if (NewSurvivors[i].TraitResourceIDs[j].Name.Length + 1 > Survivors[i].TraitResourceIDs[j].NameLength)
                            {
                                var newByte = new byte[NewSurvivors[i].TraitResourceIDs[j].Name.Length + 1 - Survivors[i].TraitResourceIDs[j].NameLength];
                                bytes.InsertRange(Survivors[i].TraitResourceIDs[j].NameEndOffset, newByte);
                            }
                            else if (NewSurvivors[i].TraitResourceIDs[j].Name.Length + 1 < Survivors[i].TraitResourceIDs[j].NameLength)
                            {
                                int c = Survivors[i].TraitResourceIDs[j].NameLength - NewSurvivors[i].TraitResourceIDs[j].Name.Length - 1;
                                for (int k = 0; k < c; k++)
                                    bytes.RemoveAt(Survivors[i].TraitResourceIDs[j].NameStartOffset);
                            }

                            LoadSurvivorData(true, bytes.ToArray());
                            bytes[Survivors[i].TraitResourceIDs[j].NameLengthOffset] = Convert.ToByte(NewSurvivors[i].TraitResourceIDs[j].Name.Length + 1);
                            newBytes = Encoding.ASCII.GetBytes(NewSurvivors[i].TraitResourceIDs[j].Name);
                            offset = Survivors[i].TraitResourceIDs[j].NameStartOffset;
                            for (int k = 0; k < NewSurvivors[i].TraitResourceIDs[j].Name.Length; k++)
                            {
                                bytes[offset] = newBytes[k];
                                offset++;
                            }
                        }

                        // Skill names follow the trait names and are resized the same way, each
                        // one using offsets from the rescan after the previous change.
                        for (int j = 0; j < NewSurvivors[i].SkillResourceIDs.Count; j++)
                        {
                            if (NewSurvivors[i].SkillResourceIDs[j].Name.Length + 1 > Survivors[i].SkillResourceIDs[j].NameLength)
                            {
                                var newByte = new byte[NewSurvivors[i].SkillResourceIDs[j].Name.Length + 1 - Survivors[i].SkillResourceIDs[j].NameLength];
                                bytes.InsertRange(Survivors[i].SkillResourceIDs[j].NameEndOffset, newByte);
                            }
                            else if (NewSurvivors[i].SkillResourceIDs[j].Name.Length + 1 < Survivors[i].SkillResourceIDs[j].NameLength)
                            {
                                int c = Survivors[i].SkillResourceIDs[j].NameLength - NewSurvivors[i].SkillResourceIDs[j].Name.Length - 1;
                                for (int k = 0; k < c; k++)
                                    bytes.RemoveAt(Survivors[i].SkillResourceIDs[j].NameStartOffset);
                            }

                            // Here the length byte is written before the rescan, using offsets
                            // taken before the resize; the text is written after the rescan.
                            bytes[Survivors[i].SkillResourceIDs[j].NameLengthOffset] = Convert.ToByte(NewSurvivors[i].SkillResourceIDs[j].Name.Length + 1);
                            LoadSurvivorData(true, bytes.ToArray());
                            newBytes = Encoding.ASCII.GetBytes(NewSurvivors[i].SkillResourceIDs[j].Name);
                            offset = Survivors[i].SkillResourceIDs[j].NameStartOffset;
                            for (int k = 0; k < NewSurvivors[i].SkillResourceIDs[j].Name.Length; k++)
                            {
                                bytes[offset] = newBytes[k];
                                offset++;
                            }
                            // Only the first byte of the level's BitConverter encoding is stored,
                            // so the level is kept as a single byte.
                            bytes[Survivors[i].SkillResourceIDs[j].CurrentLevelOffset] = BitConverter.GetBytes(NewSurvivors[i].SkillResourceIDs[j].CurrentLevel)[0];
                        }
                    }
                }
            }

            // Vehicles are processed after all survivor changes. The rescan at the start of each
            // edited vehicle picks up every earlier shift, and the length and text are then
            // written from that same scan.
            for (int i = 0; i < VehicleCount; i++)
            {
                if (NewVehicles[i].Edited)
                {
                    // One rescan per edited entry is enough, because writing the length and text
                    // after the resize does not move any bytes.
                    LoadVehicleData(true, bytes.ToArray());
                    if (NewVehicles[i].Name.Length + 1 > Vehicles[i].NameLength)
                    {
                        var newByte = new byte[NewVehicles[i].Name.Length + 1 - Vehicles[i].NameLength];
                        bytes.InsertRange(Vehicles[i].NameEndOffset, newByte);
                    }
                    else if (NewVehicles[i].Name.Length + 1 < Vehicles[i].NameLength)
                    {
                        int c = Vehicles[i].NameLength - NewVehicles[i].Name.Length - 1;
                        for (int j = 0; j < c; j++)
                            bytes.RemoveAt(Vehicles[i].NameStartOffset);
                    }
                    bytes[Vehicles[i].NameLengthOffset] = Convert.ToByte(NewVehicles[i].Name.Length + 1);
                    newBytes = Encoding.ASCII.GetBytes(NewVehicles[i].Name);
                    offset = Vehicles[i].NameStartOffset;
                    for (int j = 0; j < NewVehicles[i].Name.Length; j++)
                    {
                        bytes[offset] = newBytes[j];
                        offset++;
                    }
                }
            }

            // Same steps as vehicles: rescan, resize the name field, then write the length byte
            // and the ASCII text.
            for (int i = 0; i < ItemCount; i++)
            {
                if (NewItems[i].Edited)
                {
                    LoadItemData(true, bytes.ToArray());
                    if (NewItems[i].Name.Length + 1 > Items[i].NameLength)
                    {
                        var newByte = new byte[NewItems[i].Name.Length + 1 - Items[i].NameLength];
                        bytes.InsertRange(Items[i].NameEndOffset, newByte);
                    }
                    else if (NewItems[i].Name.Length + 1 < Items[i].NameLength)
                    {
                        int c = Items[i].NameLength - NewItems[i].Name.Length - 1;
                        for (int j = 0; j < c; j++)
                            bytes.RemoveAt(Items[i].NameStartOffset);
                    }
                    bytes[Items[i].NameLengthOffset] = Convert.ToByte(NewItems[i].Name.Length + 1);
                    newBytes = Encoding.ASCII.GetBytes(NewItems[i].Name);
                    offset = Items[i].NameStartOffset;
                    for (int j = 0; j < NewItems[i].Name.Length; j++)
                    {
                        bytes[offset] = newBytes[j];
                        offset++;
                    }
                }
            }

            // Facilities are handled last, with the same rescan, resize and write steps as
            // vehicles and items.
            for (int i = 0; i < FacilitiesCount; i++)
            {
                if (NewFacilities[i].Edited)
                {
                    LoadFacilityData(true, bytes.ToArray());
                    if (NewFacilities[i].Name.Length + 1 > Facilities[i].NameLength)
                    {
                        var newByte = new byte[NewFacilities[i].Name.Length + 1 - Facilities[i].NameLength];
                        bytes.InsertRange(Facilities[i].NameEndOffset, newByte);
                    }
                    else if (NewFacilities[i].Name.Length + 1 < Facilities[i].NameLength)
                    {
                        int c = Facilities[i].NameLength - NewFacilities[i].Name.Length - 1;
                        for (int j = 0; j < c; j++)
                            bytes.RemoveAt(Facilities[i].NameStartOffset);
                    }
                    bytes[Facilities[i].NameLengthOffset] = Convert.ToByte(NewFacilities[i].Name.Length + 1);
                    newBytes = Encoding.ASCII.GetBytes(NewFacilities[i].Name);
                    offset = Facilities[i].NameStartOffset;
                    for (int j = 0; j < NewFacilities[i].Name.Length; j++)
                    {
                        bytes[offset] = newBytes[j];
                        offset++;
                    }
                }
            }

            // The whole edited list is written to the given path, replacing any file already
            // there; the instance's lists and the static Bytes are not reset.
            File.WriteAllBytes(fileName, bytes.ToArray());
        }
    }
}
