/*
 * End-to-end checks of the main form. They cover loading a built save, a byte-for-byte Save As
 * round trip, and closing the loading screen. They also call the private assembly resolver through
 * reflection. The first test empties every lookup file in Resources before opening, so any lines
 * it finds afterwards were written while the save was read.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

namespace SOD2ModTool.Tests
{
    public class Form1Tests
    {
        [Fact]
        public void OpenReadsTheWholeSaveAndFillsTheLookupFiles()
        {
            // Clearing the files first means the lookup assertions at the end can only pass if
            // opening the save wrote those lines.
            foreach (var file in Directory.GetFiles("Resources", "*.txt"))
                File.WriteAllText(file, "");

            var form = FormDriver.Open();

            var game = form.saveGame;
            Assert.Equal(17, game.DaysSurvived.Value);
            Assert.Equal("Red Talon", game.CommunityName.Text);
            // A static copy of the loaded community name, kept alongside the model's value.
            Assert.Equal("Red Talon", Form1.newCommunityText);
            Assert.Equal(new[] { "Red Talon", "Trumbull Traders", "Red Talon" }, game.Enclaves.Select(x => x.Name));
            // The builder writes type bytes 0, 1 and 4, and they read back as these three names.
            Assert.Equal(new[] { "Ammo", "Food", "Materials" }, game.CommunityResources.ResourceTypes.Select(x => x.ToString()));
            Assert.Equal(new[] { 120f, 45.5f, 300f }, game.CommunityResources.Values);
            Assert.Equal(new[] { 3, 25 }, game.StackCounts.Values);
            Assert.Equal(9.5f, game.TimeOfDay.Value);
            var alice = game.Survivors[0];
            Assert.Equal(new[] { "Alice Moore Ace", "Bob Stone Rock" }, game.Survivors.Select(x => x.FirstName + " " + x.LastName + " " + x.NickName));
            // Compared as object arrays so strings and booleans can be checked in one assertion.
            Assert.Equal(new object[] { "HD_Female_01", "Voice_F_03", "F", "ECharacterStanding::Citizen", "HeroBonus_Medic", "LeaderType_Sheriff", false, false, "ECharacterAge::Adult", "EPronoun::She" },
                new object[] { alice.HumanDefinition, alice.Voice, alice.Gender, alice.CharacterStanding, alice.HeroBonus, alice.LeaderType, alice.IsDead, alice.IsMale, alice.Age, alice.Pronoun });
            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, new[] { alice.BackpackItemIndex, alice.MeleeItemIndex, alice.CloseCombatItemIndex, alice.RangedItemIndex, alice.RucksackItemIndex });
            Assert.Equal(new[] { "Skill_Cardio 3", "Skill_Wits 5" }, alice.SkillResourceIDs.Select(x => x.Name + " " + x.CurrentLevel));
            Assert.Equal(new[] { "Trait_Lazy", "Trait_Chef" }, game.Survivors[1].TraitResourceIDs.Select(x => x.Name));
            Assert.True(game.Survivors[1].IsMale);
            Assert.Equal(new[] { "/Game/Art/Driveables/Sedan/BP_Sedan.BP_Sedan_C", "/Game/Art/Driveables/Truck/BP_Truck.BP_Truck_C" }, game.Vehicles.Select(x => x.Name));
            Assert.Equal(new[] { "/Game/Items/Ammo/Ammo_9mm.Ammo_9mm", "/Game/Items/Food/Food_Can.Food_Can" }, game.Items.Select(x => x.Name));
            Assert.Equal("/Game/GameSystems/Facility/Garden.Garden", game.Facilities.Single().Name);
            Assert.Equal(new[] { "HD_Female_01", "HD_Male_02" }, File.ReadAllLines("Resources/HumanDefinitions.txt"));
            // Alice's trait and Bob's two traits are merged into one file, sorted and without
            // duplicates.
            Assert.Equal(new[] { "Trait_Chef", "Trait_Lazy", "Trait_Tough" }, File.ReadAllLines("Resources/TraitResourceIDs.txt"));
            Assert.Equal(2, File.ReadAllLines("Resources/VehicleIDs.txt").Length);
        }

        [Fact]
        public void SaveAsOfAnUnchangedSaveWritesTheSameBytes()
        {
            var form = FormDriver.Open();
            var output = Path.GetTempFileName();

            form.SaveAs(output);

            // With no edits, Save As must reproduce the input exactly.
            Assert.Equal(SaveBuilder.Build(), File.ReadAllBytes(output));
        }

        [Fact]
        public void LoadingScreenClosesWhenHidden()
        {
            new Form1();
            Utils.ShowLoadingScreen("Loading");
            Assert.True(Utils.loadingScreenForm.Visible);

            Utils.HideLoadingScreen();

            // Join returns true only if the loading screen's thread ends within 5000 ms, which
            // requires its message loop to stop once the form closes.
            Assert.True(Utils.loadingScreenThread.Join(5000));
        }

        [Fact]
        public void AssemblyResolveAnswersOnlyNAudioAndLoadsItOnce()
        {
            // The handler is private and static, so it is reached through reflection and invoked
            // with a null sender.
            var resolve = typeof(Form1).Assembly.GetType("SOD2ModTool.Program").GetMethod("CurrentDomain_AssemblyResolve", BindingFlags.NonPublic | BindingFlags.Static);
            Func<string, Assembly> lookup = name => (Assembly)resolve.Invoke(null, new object[] { null, new ResolveEventArgs(name) });

            // A satellite resource request gets null, which lets the runtime fall back to its
            // normal lookup.
            Assert.Null(lookup("SOD2ModTool.resources, Version=1.0.0.0, Culture=de, PublicKeyToken=null"));
            var naudio = lookup("NAudio, Version=1.10.0.0, Culture=neutral, PublicKeyToken=null");
            Assert.Equal("NAudio", naudio.GetName().Name);
            // The second request for NAudio must return the very same Assembly instance, so it is
            // loaded only once.
            Assert.Same(naudio, lookup("NAudio, Version=1.10.0.0, Culture=neutral, PublicKeyToken=null"));
        }
    }
}
