/*
 * Builds synthetic save bytes for the tests and drives Form1 on them. SaveBuilder composes
 * length-prefixed strings, property records, resource and gear blocks, and survivor blocks into
 * one byte array in a fixed order. It then writes that array to a uniquely named temporary file.
 * FormDriver opens such a file in a new Form1, finds controls by name, and saves to a temporary
 * path. It then parses that file into a new DaytonSaveGame.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SOD2ModTool.Tests
{
    /// <summary>
    /// Builds the same bytes as ../shared/mksave.py; the offsets the parsers read are listed there.
    /// </summary>
    public static class SaveBuilder
    {
        static byte[] I32(int v) => BitConverter.GetBytes(v);
        static byte[] I64(long v) => BitConverter.GetBytes(v);

        /// <summary>
        /// Int32 length counting the terminator, then ASCII, then a zero byte. For example, "Red"
        /// becomes 04 00 00 00 'R' 'e' 'd' 00, which is 8 bytes.
        /// </summary>
        public static byte[] S(string s) => I32(s.Length + 1).Concat(Encoding.ASCII.GetBytes(s)).Concat(new byte[1]).ToArray();

        static byte[] Cat(params byte[][] parts) => parts.SelectMany(p => p).ToArray();

        /// <summary>
        /// Name, type, an 8-byte size of 4 and one zero byte. The caller appends the value itself.
        /// </summary>
        static byte[] Prop(string name, string type) => Cat(S(name), S(type), I64(4), new byte[1]);

        /// <summary>
        /// value is written as given, so a caller can pass a wide string instead of S(...).
        /// </summary>
        static byte[] Text(string name, string key, byte[] value) => Cat(S(name), S("TextProperty"), I64(0), new byte[1], S(key), S("Name"), value);

        static byte[] NameProp(string name, string value) => Cat(Prop(name, "NameProperty"), S(value));

        static byte[] EnumProp(string name, string en, string value) => Cat(S(name), S("EnumProperty"), I64(0), S(en), new byte[1], S(value));

        static byte[] BoolProp(string name, byte v) => Cat(S(name), S("BoolProperty"), I64(0), new[] { v, (byte)0 });

        /// <summary>
        /// The slot name is raw ASCII with no length prefix. It is followed by 101 filler bytes,
        /// the Int32 index and four zero bytes, so each gear block is the name length plus 109
        /// bytes.
        /// </summary>
        static byte[] Gear(string name, int index) => Cat(Encoding.ASCII.GetBytes(name), Enumerable.Repeat((byte)0x11, 101).ToArray(), I32(index), new byte[4]);

        static byte[] Skill(string name, int level) => Cat(Prop("SkillResourceID", "NameProperty"), S(name), S("CurrentLevel"), S("IntProperty"), I64(4), new byte[1], I32(level));

        static byte[] Trait(string name) => Cat(Prop("TraitResourceID", "NameProperty"), S(name));

        /// <summary>Two-byte text: a negative length counting characters and the closing zero.</summary>
        public static byte[] Wide(string s) => Cat(I32(-(s.Length + 1)), Encoding.Unicode.GetBytes(s + "\0"));

        /// <summary>
        /// Writes the fields in a fixed order: names, definitions, gender tag, enums, flags, skills
        /// and traits, and the five gear slots. Only the first name is passed pre-encoded.
        /// </summary>
        static byte[] Survivor(byte[] first, string last, string nick, string hd, string voice, string gender, string standing, string hero, string leader, byte dead, byte male, string age, string pronoun, (string, int)[] skills, string[] traits, int[] gears)
        {
            var o = new List<byte>();
            o.AddRange(Text("FirstName", "Survivor.Name", first));
            o.AddRange(Text("LastName", "Survivor.Name", S(last)));
            o.AddRange(Text("NickName", "Survivor.NickName", S(nick)));
            o.AddRange(Cat(NameProp("HumanDefinition", hd), NameProp("VoiceID", voice)));
            // The gender tag is a raw "Character.Gender" followed by 22 filler bytes and then the
            // gender letter and a zero.
            o.AddRange(Cat(S("Tags"), Encoding.ASCII.GetBytes("Character.Gender"), Enumerable.Repeat((byte)0x22, 22).ToArray(), Encoding.ASCII.GetBytes(gender), new byte[1]));
            o.AddRange(EnumProp("Standing", "ECharacterStanding", standing));
            o.AddRange(Cat(NameProp("HeroBonusID", hero), NameProp("LeaderTypeID", leader)));
            o.AddRange(Cat(BoolProp("bIsDead", dead), BoolProp("bIsMale", male)));
            o.AddRange(Cat(EnumProp("Age", "ECharacterAge", age), EnumProp("Pronoun", "EPronoun", pronoun)));
            o.AddRange(S("Skills"));
            foreach (var s in skills) o.AddRange(Skill(s.Item1, s.Item2));
            foreach (var t in traits) o.AddRange(Trait(t));
            o.AddRange(S("Equipment"));
            var names = new[] { "BackpackItem", "MeleeItem", "CloseCombatItem", "RangedItem", "RucksackItem" };
            // gears must hold at least five indices, one per slot name.
            for (int i = 0; i < names.Length; i++) o.AddRange(Gear(names[i], gears[i]));
            return o.ToArray();
        }

        /// <param name="aliceFirstName">Alice's FirstName value as stored, S("Alice") when null.</param>
        public static byte[] Build(byte[] aliceFirstName = null)
        {
            // The header is the "GVAS" string followed by eight zero bytes.
            var o = new List<byte>(Cat(S("GVAS"), new byte[8]));
            o.AddRange(Cat(Prop("DaysSurvived", "IntProperty"), I32(17)));
            o.AddRange(Cat(S("TimeOfDay"), S("FloatProperty"), I64(4), new byte[1], BitConverter.GetBytes(9.5f)));
            o.AddRange(Cat(S("Dayton.EnclaveName.PlayerCommunity"), S("Key1"), S("Red Talon")));
            o.AddRange(Cat(S("Dayton.EnclaveName.Traders"), S("Key2"), S("Trumbull Traders")));
            foreach (var r in new[] { (0, 120.0f), (1, 45.5f), (4, 300.0f) })
            {
                var b = Encoding.ASCII.GetBytes("CommunityResources\0");
                // Each record starts with S("Pad"). Then the raw 19-byte "CommunityResources\0" is
                // padded with 0x33 to 41 bytes in total (22 filler bytes). After that come the
                // type byte, four zeros, the float and four zeros.
                o.AddRange(Cat(S("Pad"), b, Enumerable.Repeat((byte)0x33, 41 - b.Length).ToArray(), new[] { (byte)r.Item1 }, new byte[4], BitConverter.GetBytes(r.Item2), new byte[4]));
            }
            foreach (var c in new[] { 3, 25 })
                o.AddRange(Cat(Prop("StackCount", "IntProperty"), I32(c)));
            // A second copy of the player community name, which the rename tests expect to change
            // too.
            o.AddRange(Cat(S("Dayton.EnclaveName.PlayerCommunity"), S("Key1"), S("Red Talon")));
            // Vehicle, item and facility paths and the three scouted levels are bare strings with
            // no property header.
            foreach (var s in new[] { "/Game/Art/Driveables/Sedan/BP_Sedan.BP_Sedan_C", "/Game/Art/Driveables/Truck/BP_Truck.BP_Truck_C", "/Game/Items/Ammo/Ammo_9mm.Ammo_9mm", "/Game/Items/Food/Food_Can.Food_Can", "/Game/GameSystems/Facility/Garden.Garden", "EScoutedLevel::Hidden", "EScoutedLevel::Hidden", "EScoutedLevel::Scouted" })
                o.AddRange(S(s));
            o.AddRange(Survivor(aliceFirstName ?? S("Alice"), "Moore", "Ace", "HD_Female_01", "Voice_F_03", "F", "ECharacterStanding::Citizen",
                "HeroBonus_Medic", "LeaderType_Sheriff", 0, 0, "ECharacterAge::Adult", "EPronoun::She",
                new[] { ("Skill_Cardio", 3), ("Skill_Wits", 5) }, new[] { "Trait_Tough" }, new[] { 1, 2, 3, 4, 5 }));
            o.AddRange(Survivor(S("Bob"), "Stone", "Rock", "HD_Male_02", "Voice_M_01", "M", "ECharacterStanding::Hero",
                "HeroBonus_Builder", "LeaderType_Builder", 0, 1, "ECharacterAge::Old", "EPronoun::He",
                new[] { ("Skill_Fighting", 7) }, new[] { "Trait_Lazy", "Trait_Chef" }, new[] { 6, 7, 8, 9, 10 }));
            // A later copy of Alice's first name followed by "Visited", which the survivor rename
            // tests expect to be rewritten.
            o.AddRange(Cat(S("Alice"), S("Visited"), new byte[16]));
            return o.ToArray();
        }

        public static string Write(byte[] bytes = null)
        {
            // A GUID name gives each call its own file, so reads never see another test's bytes.
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".sav");
            File.WriteAllBytes(path, bytes ?? Build());
            return path;
        }
    }

    /// <summary>Drives Form1 as the program joins it: open a built save, edit controls, Save As, read back.</summary>
    public static class FormDriver
    {
        public static Form1 Open(byte[] bytes = null)
        {
            var form = new Form1();
            form.OpenSave(SaveBuilder.Write(bytes));
            return form;
        }

        /// <summary>
        /// Searches nested controls too. Single throws if the name matches no control or several.
        /// </summary>
        public static T Get<T>(this Form1 form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        /// <summary>
        /// Parses the saved file with a new model. Tests then read DaytonSaveGame.Bytes and treat
        /// it as that file's contents.
        /// </summary>
        public static DaytonSaveGame SaveAndReload(this Form1 form)
        {
            var path = Path.GetTempFileName();
            form.SaveAs(path);
            return new DaytonSaveGame(path);
        }

        /// <summary>
        /// Counts overlapping matches too, so a count of 1 rules out leftover copies.
        /// </summary>
        public static int Count(byte[] bytes, byte[] pattern) => Utils.FindOffsetPattern(bytes, pattern).Count;
    }
}
