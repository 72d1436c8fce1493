/*
 * UI tests for the vehicle, item, facility and stack-count grids. New IDs are appended to the
 * lookup files before the form opens, so the combo-box cells offer them as choices. Each edit is
 * then saved and the result is parsed again.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SOD2ModTool.Tests
{
    public class InventoryPagesTests
    {
        [Theory]
        [InlineData("/Game/Art/Driveables/Pickup/BP_PickupTruck.BP_PickupTruck_C", "/Game/Items/Ammo/Ammo_556mm_Box.Ammo_556mm_Box", "/Game/GameSystems/Facility/LargeGarden.LargeGarden")]
        [InlineData("/Game/Art/Driveables/Van/BP_Van.BP_Van_C", "/Game/Items/Gas.Gas", "/Game/GameSystems/Facility/Bed.Bed")]
        public void SwappingAVehicleAnItemAndAFacilityIsWritten(string vehicle, string item, string facility)
        {
            // Appended before Open, because the grid's combo cells take their items from these
            // files when the save is loaded.
            File.AppendAllLines("Resources/VehicleIDs.txt", new[] { vehicle });
            File.AppendAllLines("Resources/ItemIDs.txt", new[] { item });
            File.AppendAllLines("Resources/FacilityIDs.txt", new[] { facility });
            var form = FormDriver.Open();
            var vehicles = form.Get<DataGridView>("dataGridViewVehicles");
            Assert.Equal("/Game/Art/Driveables/Sedan/BP_Sedan.BP_Sedan_C", vehicles[0, 0].Value);
            // A combo cell accepts only values in its item list, so this checks the appended ID
            // was picked up.
            Assert.Contains(vehicle, ((DataGridViewComboBoxCell)vehicles[0, 0]).Items.Cast<string>());

            vehicles[0, 0].Value = vehicle;
            form.Get<DataGridView>("dataGridViewItems")[0, 0].Value = item;
            form.Get<DataGridView>("dataGridViewFacilities")[0, 0].Value = facility;
            var game = form.SaveAndReload();

            // The replacement paths differ in length from the originals. The untouched second
            // entry and the survivors show the later data still lines up.
            Assert.Equal(new[] { vehicle, "/Game/Art/Driveables/Truck/BP_Truck.BP_Truck_C" }, game.Vehicles.Select(x => x.Name));
            Assert.Equal(new[] { item, "/Game/Items/Food/Food_Can.Food_Can" }, game.Items.Select(x => x.Name));
            Assert.Equal(facility, game.Facilities.Single().Name);
            Assert.Equal(new[] { "Alice", "Bob" }, game.Survivors.Select(x => x.FirstName));
        }

        [Fact]
        public void AChangedStackCountIsWritten()
        {
            var form = FormDriver.Open();
            var grid = form.Get<DataGridView>("dataGridViewStackCounts");
            Assert.Equal("25", grid[0, 1].Value.ToString());

            grid[0, 1].Value = "99";

            Assert.Equal(new[] { 3, 99 }, form.SaveAndReload().StackCounts.Values);
        }
    }
}
