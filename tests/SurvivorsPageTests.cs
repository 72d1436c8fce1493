/*
 * UI tests for the survivors page. They edit names, profile fields, gear indices, skills and
 * traits, save and reparse, and check that the other survivor is unchanged. Renames change text
 * lengths, so parts of each test check data after the edit still lines up. One test uses a first
 * name stored as two-byte text, which the form shows but will not let the user edit.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SOD2ModTool.Tests
{
    public class SurvivorsPageTests
    {
        [Fact]
        public void RenamingASurvivorChangesItsNamesAndTheLaterCopy()
        {
            var form = FormDriver.Open();
            // Each list entry is the first and last name joined by a space.
            Assert.Equal(new object[] { "Alice Moore", "Bob Stone" }, form.Get<ListBox>("listBoxSurvivors").Items.Cast<object>());
            Assert.Equal("Alice", form.Get<TextBox>("textBoxFirstName").Text);

            form.Get<TextBox>("textBoxFirstName").Text = "Alicia";
            form.Get<TextBox>("textBoxLastName").Text = "Moo";
            form.Get<TextBox>("textBoxNickName").Text = "Ace of Spades";
            var game = form.SaveAndReload();

            Assert.Equal(new[] { "Alicia Moo Ace of Spades", "Bob Stone Rock" }, game.Survivors.Select(x => x.FirstName + " " + x.LastName + " " + x.NickName));
            // The trailing copy "Alice" + "Visited" from the builder must now read "Alicia" +
            // "Visited".
            Assert.Equal(1, FormDriver.Count(DaytonSaveGame.Bytes, SaveBuilder.S("Alicia").Concat(SaveBuilder.S("Visited")).ToArray()));
            // S("Alicia") starts with length 7 and S("Alice") with length 6, so this match cannot
            // come from the new name. A count of zero shows no old copy remains.
            Assert.Equal(0, FormDriver.Count(DaytonSaveGame.Bytes, SaveBuilder.S("Alice")));
            var bob = game.Survivors[1];
            // Bob follows Alice, so his fields and gear only read correctly if the length change
            // shifted everything after her.
            Assert.Equal(new object[] { "HD_Male_02", "Voice_M_01", "M", "LeaderType_Builder", true, 6, 10 },
                new object[] { bob.HumanDefinition, bob.Voice, bob.Gender, bob.LeaderType, bob.IsMale, bob.BackpackItemIndex, bob.RucksackItemIndex });
            Assert.Equal(new[] { "Skill_Fighting 7" }, bob.SkillResourceIDs.Select(x => x.Name + " " + x.CurrentLevel));
        }

        [Fact]
        public void RenamingASurvivorChangesEveryLaterCopyOfItsNames()
        {
            // Appends three extra records, "Moore", "Alice" and "Moore", each followed by
            // "Visited" and 16 zero bytes.
            var copies = new[] { "Moore", "Alice", "Moore" }.SelectMany(x => SaveBuilder.S(x).Concat(SaveBuilder.S("Visited")).Concat(new byte[16]));
            var form = FormDriver.Open(SaveBuilder.Build().Concat(copies).ToArray());

            form.Get<TextBox>("textBoxFirstName").Text = "Alicia";
            form.Get<TextBox>("textBoxLastName").Text = "Moo";
            var alicia = form.SaveAndReload().Survivors[0];
            Assert.Equal("Alicia Moo", alicia.FirstName + " " + alicia.LastName);

            var visited = SaveBuilder.S("Visited");
            // One copy is the builder's trailing record and one is the appended "Alice" record.
            Assert.Equal(2, FormDriver.Count(DaytonSaveGame.Bytes, SaveBuilder.S("Alicia").Concat(visited).ToArray()));
            // Both appended "Moore" records were renamed.
            Assert.Equal(2, FormDriver.Count(DaytonSaveGame.Bytes, SaveBuilder.S("Moo").Concat(visited).ToArray()));
        }

        [Fact]
        public void ChangingTheOtherFieldsAndTheGearIsWritten()
        {
            var form = FormDriver.Open();
            // Selecting row 1 loads Bob into the controls, so every edit below applies to him.
            form.Get<ListBox>("listBoxSurvivors").SelectedIndex = 1;
            Assert.Equal("HD_Male_02", form.Get<ComboBox>("comboBoxHumanDefinition").Text);
            Assert.True(form.Get<CheckBox>("checkBoxIsMale").Checked);

            form.Get<ComboBox>("comboBoxHumanDefinition").SelectedItem = "HD_Female_01";
            // Set through Text, so a value that need not be in the combo's list is still written
            // as typed.
            form.Get<ComboBox>("comboBoxVoice").Text = "Voice_F_0003";
            form.Get<ComboBox>("comboBoxHeroBonus").SelectedItem = "HeroBonus_Medic";
            form.Get<TextBox>("textBoxLeaderType").Text = "LeaderType_Warlord";
            form.Get<TextBox>("textBoxCharacterStanding").Text = "ECharacterStanding::Leader";
            form.Get<TextBox>("textBoxAge").Text = "ECharacterAge::Young";
            form.Get<TextBox>("textBoxPronoun").Text = "EPronoun::She";
            form.Get<TextBox>("textBoxGender").Text = "F";
            form.Get<CheckBox>("checkBoxIsMale").Checked = false;
            var gear = new[] { "Backpack", "Melee", "CloseCombat", "Ranged", "Rucksack" };
            for (int i = 0; i < gear.Length; i++)
                form.Get<NumericUpDown>("numericUpDown" + gear[i]).Value = 100 + i;
            var bob = form.SaveAndReload().Survivors[1];

            Assert.Equal(new object[] { "Bob", "HD_Female_01", "Voice_F_0003", "HeroBonus_Medic", "LeaderType_Warlord", "ECharacterStanding::Leader", "ECharacterAge::Young", "EPronoun::She", "F", false },
                new object[] { bob.FirstName, bob.HumanDefinition, bob.Voice, bob.HeroBonus, bob.LeaderType, bob.CharacterStanding, bob.Age, bob.Pronoun, bob.Gender, bob.IsMale });
            Assert.Equal(new[] { 100, 101, 102, 103, 104 }, new[] { bob.BackpackItemIndex, bob.MeleeItemIndex, bob.CloseCombatItemIndex, bob.RangedItemIndex, bob.RucksackItemIndex });
        }

        [Fact]
        public void RenamingASkillAndATraitAndChangingALevelIsWritten()
        {
            var form = FormDriver.Open();
            var skills = form.Get<DataGridView>("dataGridViewSkills");
            Assert.Equal("Skill_Cardio", skills[0, 0].Value);

            skills[0, 0].Value = "Skill_Fighting";
            // Column 1 is the level column, so this sets Skill_Wits to 9 while Skill_Cardio keeps
            // level 3.
            skills[1, 1].Value = "9";
            // Alice has one trait row, so Trait_Tough is replaced. Bob's traits must stay as they
            // were.
            form.Get<DataGridView>("dataGridViewTraits")[0, 0].Value = "Trait_Chef";
            var game = form.SaveAndReload();

            Assert.Equal(new[] { "Skill_Fighting 3", "Skill_Wits 9" }, game.Survivors[0].SkillResourceIDs.Select(x => x.Name + " " + x.CurrentLevel));
            Assert.Equal(new[] { "Trait_Chef" }, game.Survivors[0].TraitResourceIDs.Select(x => x.Name));
            Assert.Equal(new[] { "Trait_Lazy", "Trait_Chef" }, game.Survivors[1].TraitResourceIDs.Select(x => x.Name));
        }

        [Fact]
        public void ANameStoredAsTwoByteTextIsShownButNotRewritten()
        {
            // Length -4, which counts three characters and the terminator, followed by "Zoe\0" in
            // UTF-16: 8 bytes.
            var wide = SaveBuilder.Wide("Zoe");
            var form = FormDriver.Open(SaveBuilder.Build(wide));
            Assert.Equal("Zoe", form.Get<TextBox>("textBoxFirstName").Text);
            Assert.True(form.Get<TextBox>("textBoxFirstName").ReadOnly);
            Assert.False(form.Get<TextBox>("textBoxLastName").ReadOnly);

            form.Get<TextBox>("textBoxNickName").Text = "Z";
            var game = form.SaveAndReload();

            Assert.Equal("Zoe Moore Z", game.Survivors[0].FirstName + " " + game.Survivors[0].LastName + " " + game.Survivors[0].NickName);
            // The two-byte name survives unchanged exactly once, while the nickname edit after it
            // is written.
            Assert.Equal(1, FormDriver.Count(DaytonSaveGame.Bytes, wide));
        }
    }
}
