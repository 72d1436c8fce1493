using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace SOD2ModTool
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Static, so it is shared by every Form1 instance.
        /// </summary>
        public static string newCommunityText;
        public DaytonSaveGame saveGame;
        // Set while the controls are filled from the save, so their change events edit nothing.
        private bool loading;

        public Form1()
        {
            InitializeComponent();
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                OpenSave(openFileDialog1.FileName);
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (saveGame == null)
                return;
            // Starts the dialog at the name of the loaded save.
            saveFileDialog1.FileName = saveGame.FileName;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                SaveAs(saveFileDialog1.FileName);
        }

        public void OpenSave(string fileName)
        {
            Utils.ShowLoadingScreen("Loading save...");
            try
            {
                // If the constructor throws, the previous saveGame stays assigned, the loading
                // screen is still hidden, and none of the controls below are refilled.
                saveGame = new DaytonSaveGame(fileName);
            }
            finally
            {
                Utils.HideLoadingScreen();
            }
            // Set before the controls are filled, because the text box handler ignores changes
            // while loading is true.
            newCommunityText = saveGame.CommunityName.Text;

            loading = true;
            textBoxCommunityName.Text = saveGame.CommunityName.Text;
            textBoxDaysSurvived.Text = saveGame.DaysSurvived.Value.ToString();
            numericUpDownTimeOfDay.Value = (decimal)saveGame.TimeOfDay.Value;
            checkBoxRevealMap.Checked = saveGame.RevealedMap;
            listBoxEnclaves.Items.Clear();
            foreach (var enclave in saveGame.Enclaves)
                listBoxEnclaves.Items.Add(enclave.Name);
            dataGridViewResources.Rows.Clear();
            // Each row index equals the resource index that dataGridViewResources_CellValueChanged
            // writes back to. ResourceTypes needs at least as many entries as Values.
            for (int i = 0; i < saveGame.CommunityResources.Values.Count; i++)
                dataGridViewResources.Rows.Add(saveGame.CommunityResources.ResourceTypes[i], saveGame.CommunityResources.Values[i]);

            LoadLookup(comboBoxHumanDefinition.Items, "Resources/HumanDefinitions.txt");
            LoadLookup(comboBoxVoice.Items, "Resources/Voices.txt");
            LoadLookup(comboBoxHeroBonus.Items, "Resources/HeroBonusIDs.txt");
            LoadLookup(columnSkillName.Items, "Resources/SkillResourceIDs.txt");
            LoadLookup(columnTraitName.Items, "Resources/TraitResourceIDs.txt");
            listBoxSurvivors.Items.Clear();
            foreach (var survivor in saveGame.NewSurvivors)
                listBoxSurvivors.Items.Add(survivor.FirstName + " " + survivor.LastName);

            LoadLookup(columnVehicleName.Items, "Resources/VehicleIDs.txt");
            dataGridViewVehicles.Rows.Clear();
            foreach (var vehicle in saveGame.NewVehicles)
                dataGridViewVehicles.Rows.Add(vehicle.Name);
            LoadLookup(columnItemName.Items, "Resources/ItemIDs.txt");
            dataGridViewItems.Rows.Clear();
            foreach (var item in saveGame.NewItems)
                dataGridViewItems.Rows.Add(item.Name);
            LoadLookup(columnFacilityName.Items, "Resources/FacilityIDs.txt");
            dataGridViewFacilities.Rows.Clear();
            foreach (var facility in saveGame.NewFacilities)
                dataGridViewFacilities.Rows.Add(facility.Name);
            dataGridViewStackCounts.Rows.Clear();
            foreach (var value in saveGame.StackCounts.NewValues)
                dataGridViewStackCounts.Rows.Add(new object[] { value });
            loading = false;

            // Selecting the first survivor fires listBoxSurvivors_SelectedIndexChanged, which sets
            // loading itself and clears it when done. Doing this inside the block above would
            // clear the flag early, so it only comes after loading is false.
            if (listBoxSurvivors.Items.Count > 0)
                listBoxSurvivors.SelectedIndex = 0;
        }

        public void SaveAs(string fileName)
        {
            Utils.ShowLoadingScreen("Saving...");
            try
            {
                // The loading screen is hidden even when Save throws. The exception still reaches
                // the caller.
                saveGame.Save(fileName);
            }
            finally
            {
                Utils.HideLoadingScreen();
            }
        }

        /// <summary>
        /// Each line of the file becomes one entry, and earlier entries are dropped. The relative
        /// path resolves against the working directory. File.ReadAllLines throws if the file is
        /// missing, which stops OpenSave partway while loading is still true.
        /// </summary>
        private static void LoadLookup(IList items, string fileName)
        {
            items.Clear();
            foreach (var line in File.ReadAllLines(fileName))
                items.Add(line);
        }

        private void textBoxCommunityName_TextChanged(object sender, EventArgs e)
        {
            if (!loading)
                newCommunityText = textBoxCommunityName.Text;
        }

        private void numericUpDownTimeOfDay_ValueChanged(object sender, EventArgs e)
        {
            if (!loading)
                saveGame.TimeOfDay.NewValue = (float)numericUpDownTimeOfDay.Value;
        }

        private void checkBoxRevealMap_CheckedChanged(object sender, EventArgs e)
        {
            if (!loading)
                saveGame.RevealedMap = checkBoxRevealMap.Checked;
        }

        private void dataGridViewResources_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (loading)
                return;
            // Convert.ToSingle throws on text that is not a number. The row index matches the
            // resource index only because rows keep the order they were added in.
            saveGame.CommunityResources.NewValues[e.RowIndex] = Convert.ToSingle(dataGridViewResources[e.ColumnIndex, e.RowIndex].Value);
            saveGame.CommunityResources.Edited[e.RowIndex] = true;
        }

        private void listBoxSurvivors_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBoxSurvivors.SelectedIndex < 0)
                return;
            var survivor = saveGame.NewSurvivors[listBoxSurvivors.SelectedIndex];
            loading = true;
            textBoxFirstName.Text = survivor.FirstName;
            // Fields the save marks as not editable are shown read-only rather than hidden.
            textBoxFirstName.ReadOnly = !survivor.FirstNameEditable;
            textBoxLastName.Text = survivor.LastName;
            textBoxLastName.ReadOnly = !survivor.LastNameEditable;
            textBoxNickName.Text = survivor.NickName;
            textBoxNickName.ReadOnly = !survivor.NickNameEditable;
            comboBoxHumanDefinition.Text = survivor.HumanDefinition;
            comboBoxVoice.Text = survivor.Voice;
            comboBoxHeroBonus.Text = survivor.HeroBonus;
            textBoxLeaderType.Text = survivor.LeaderType;
            textBoxCharacterStanding.Text = survivor.CharacterStanding;
            textBoxAge.Text = survivor.Age;
            textBoxPronoun.Text = survivor.Pronoun;
            textBoxGender.Text = survivor.Gender;
            checkBoxIsMale.Checked = survivor.IsMale;
            checkBoxIsDead.Checked = survivor.IsDead;
            // NumericUpDown.Value throws ArgumentOutOfRangeException for a value outside the
            // control's Minimum and Maximum. The same applies to the time of day and to the other
            // item indexes.
            numericUpDownBackpack.Value = survivor.BackpackItemIndex;
            numericUpDownMelee.Value = survivor.MeleeItemIndex;
            numericUpDownCloseCombat.Value = survivor.CloseCombatItemIndex;
            numericUpDownRanged.Value = survivor.RangedItemIndex;
            numericUpDownRucksack.Value = survivor.RucksackItemIndex;
            dataGridViewSkills.Rows.Clear();
            foreach (var skill in survivor.SkillResourceIDs)
                dataGridViewSkills.Rows.Add(skill.Name, skill.CurrentLevel);
            dataGridViewTraits.Rows.Clear();
            foreach (var trait in survivor.TraitResourceIDs)
                dataGridViewTraits.Rows.Add(trait.Name);
            loading = false;
        }

        /// <summary>
        /// Shared by every survivor field control. Each change copies all of those controls back
        /// into the selected survivor, not just the one that changed.
        /// </summary>
        private void survivor_Changed(object sender, EventArgs e)
        {
            if (loading || listBoxSurvivors.SelectedIndex < 0)
                return;
            var survivor = saveGame.NewSurvivors[listBoxSurvivors.SelectedIndex];
            survivor.FirstName = textBoxFirstName.Text;
            survivor.LastName = textBoxLastName.Text;
            survivor.NickName = textBoxNickName.Text;
            survivor.HumanDefinition = comboBoxHumanDefinition.Text;
            survivor.Voice = comboBoxVoice.Text;
            survivor.HeroBonus = comboBoxHeroBonus.Text;
            survivor.LeaderType = textBoxLeaderType.Text;
            survivor.CharacterStanding = textBoxCharacterStanding.Text;
            survivor.Age = textBoxAge.Text;
            survivor.Pronoun = textBoxPronoun.Text;
            survivor.Gender = textBoxGender.Text;
            survivor.IsMale = checkBoxIsMale.Checked;
            survivor.BackpackItemIndex = (int)numericUpDownBackpack.Value;
            survivor.MeleeItemIndex = (int)numericUpDownMelee.Value;
            survivor.CloseCombatItemIndex = (int)numericUpDownCloseCombat.Value;
            survivor.RangedItemIndex = (int)numericUpDownRanged.Value;
            survivor.RucksackItemIndex = (int)numericUpDownRucksack.Value;
            survivor.Edited = true;
        }

        private void dataGridViewSkills_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (loading)
                return;
            var survivor = saveGame.NewSurvivors[listBoxSurvivors.SelectedIndex];
            // Column 0 holds the name and column 1 the level, as added in
            // listBoxSurvivors_SelectedIndexChanged. The cast gives null for an empty cell.
            survivor.SkillResourceIDs[e.RowIndex].Name = (string)dataGridViewSkills[0, e.RowIndex].Value;
            survivor.SkillResourceIDs[e.RowIndex].CurrentLevel = Convert.ToInt32(dataGridViewSkills[1, e.RowIndex].Value);
            // Both flags are set: one marks the skill and trait lists, the other marks the
            // survivor.
            survivor.SkillsTraitsEdited = true;
            survivor.Edited = true;
        }

        private void dataGridViewTraits_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (loading)
                return;
            var survivor = saveGame.NewSurvivors[listBoxSurvivors.SelectedIndex];
            survivor.TraitResourceIDs[e.RowIndex].Name = (string)dataGridViewTraits[0, e.RowIndex].Value;
            survivor.SkillsTraitsEdited = true;
            survivor.Edited = true;
        }

        private void dataGridViewVehicles_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (loading)
                return;
            saveGame.NewVehicles[e.RowIndex].Name = (string)dataGridViewVehicles[0, e.RowIndex].Value;
            saveGame.NewVehicles[e.RowIndex].Edited = true;
        }

        private void dataGridViewItems_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (loading)
                return;
            saveGame.NewItems[e.RowIndex].Name = (string)dataGridViewItems[0, e.RowIndex].Value;
            saveGame.NewItems[e.RowIndex].Edited = true;
        }

        private void dataGridViewFacilities_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (loading)
                return;
            saveGame.NewFacilities[e.RowIndex].Name = (string)dataGridViewFacilities[0, e.RowIndex].Value;
            saveGame.NewFacilities[e.RowIndex].Edited = true;
        }

        private void dataGridViewStackCounts_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (!loading)
                saveGame.StackCounts.NewValues[e.RowIndex] = Convert.ToInt32(dataGridViewStackCounts[0, e.RowIndex].Value);
        }
    }
}
