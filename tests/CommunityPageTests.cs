/*
 * UI tests for the community page. Each test opens a freshly built save through Form1 and checks
 * the parsed values. It then edits one control, saves to a new file and parses that file again.
 * The tests confirm the edit landed and the surrounding data still parses.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SOD2ModTool.Tests
{
    public class CommunityPageTests
    {
        [Theory]
        [InlineData("Red Talon Riders")]
        [InlineData("Reds")]
        public void RenamingTheCommunityChangesBothCopies(string name)
        {
            var form = FormDriver.Open();
            Assert.Equal("Red Talon", form.Get<TextBox>("textBoxCommunityName").Text);

            form.Get<TextBox>("textBoxCommunityName").Text = name;
            var game = form.SaveAndReload();

            Assert.Equal(name, game.CommunityName.Text);
            // The built save stores the player community name twice and the traders' name once, so
            // a rename must change both player copies and leave the traders alone. The two inline
            // names are longer and shorter than "Red Talon", which shifts every later byte.
            Assert.Equal(new[] { name, "Trumbull Traders", name }, game.Enclaves.Select(x => x.Name));
            // Survivors come after both name copies, so they still parse only if the length change
            // was carried through.
            Assert.Equal(new[] { "Alice", "Bob" }, game.Survivors.Select(x => x.FirstName));
        }

        [Fact]
        public void AnEditedResourceIsWrittenAndTheOthersKeepTheirBytes()
        {
            var form = FormDriver.Open();
            var grid = form.Get<DataGridView>("dataGridViewResources");
            Assert.Equal("Food", grid[0, 1].Value.ToString());
            // Taken from the loaded save before editing, so it marks where Food's float sits in
            // the unchanged layout.
            var offset = form.saveGame.CommunityResources.Offsets[1];

            grid[1, 1].Value = "60.25";
            var game = form.SaveAndReload();

            Assert.Equal(new[] { 120f, 60.25f, 300f }, game.CommunityResources.Values);
            var expected = SaveBuilder.Build();
            // A float keeps its size, so the whole file must equal the original except for these
            // four bytes.
            BitConverter.GetBytes(60.25f).CopyTo(expected, offset);
            Assert.Equal(expected, DaytonSaveGame.Bytes);
        }

        [Fact]
        public void ANewTimeOfDayIsWritten()
        {
            var form = FormDriver.Open();
            Assert.Equal(9.5m, form.Get<NumericUpDown>("numericUpDownTimeOfDay").Value);
            Assert.Equal("17", form.Get<TextBox>("textBoxDaysSurvived").Text);

            form.Get<NumericUpDown>("numericUpDownTimeOfDay").Value = 18.75m;

            Assert.Equal(18.75f, form.SaveAndReload().TimeOfDay.Value);
        }

        [Fact]
        public void RevealMapTurnsEveryHiddenLevelIntoAdvanced()
        {
            var form = FormDriver.Open();
            Assert.Equal(3, form.Get<ListBox>("listBoxEnclaves").Items.Count);

            form.Get<CheckBox>("checkBoxRevealMap").Checked = true;
            var game = form.SaveAndReload();

            // The builder writes two Hidden levels and one Scouted. Revealing converts only the
            // Hidden ones, giving 2 Advanced and leaving the Scouted one as it was.
            Assert.Equal(0, FormDriver.Count(DaytonSaveGame.Bytes, SaveBuilder.S("EScoutedLevel::Hidden")));
            Assert.Equal(2, FormDriver.Count(DaytonSaveGame.Bytes, SaveBuilder.S("EScoutedLevel::Advanced")));
            Assert.Equal(1, FormDriver.Count(DaytonSaveGame.Bytes, SaveBuilder.S("EScoutedLevel::Scouted")));
            Assert.Equal(new[] { "Alice Moore", "Bob Stone" }, game.Survivors.Select(x => x.FirstName + " " + x.LastName));
            // Gear indices near the end of the file confirm the survivor blocks were not
            // disturbed.
            Assert.Equal(new[] { 1, 6 }, game.Survivors.Select(x => x.BackpackItemIndex));
        }
    }
}
