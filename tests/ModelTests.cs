/*
 * Model-level tests. One parses a save that has none of the optional markers and expects empty or
 * zero values. The other saves the same edited form twice and expects identical output.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace SOD2ModTool.Tests
{
    public class ModelTests
    {
        [Fact]
        public void ASaveWithoutTheOptionalMarkersLoadsEmpty()
        {
            // After the two strings come 13 bytes: 8 for the size, 1 separator and 4 for the
            // float, which mirrors the builder's TimeOfDay record.
            var bytes = SaveBuilder.S("TimeOfDay").Concat(SaveBuilder.S("FloatProperty")).Concat(new byte[13]).ToArray();

            var game = new DaytonSaveGame(SaveBuilder.Write(bytes));

            Assert.Equal(0, game.DaysSurvived.Value);
            Assert.Null(game.CommunityName.Text);
            Assert.Empty(game.Enclaves);
            Assert.Empty(game.CommunityResources.Values);
            Assert.Empty(game.Survivors);
        }

        [Fact]
        public void SavingTwiceAppliesTheEditsToTheLoadedBytesEachTime()
        {
            var form = FormDriver.Open();
            form.Get<System.Windows.Forms.TextBox>("textBoxFirstName").Text = "Alicia";
            form.Get<System.Windows.Forms.DataGridView>("dataGridViewVehicles")[0, 0].Value = "/Game/Art/Driveables/Truck/BP_Truck.BP_Truck_C";
            form.Get<System.Windows.Forms.TextBox>("textBoxCommunityName").Text = "Reds";
            var first = Path.GetTempFileName();
            var second = Path.GetTempFileName();

            form.SaveAs(first);
            form.SaveAs(second);

            // Identical files show the edits are applied to the bytes as loaded, not to the
            // previously written output. A second pass over that output would otherwise see the
            // renamed text.
            Assert.Equal(File.ReadAllBytes(first), File.ReadAllBytes(second));
            Assert.Equal("Alicia", new DaytonSaveGame(second).Survivors[0].FirstName);
        }
    }
}
