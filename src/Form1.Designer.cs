namespace SOD2ModTool
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageCommunity = new System.Windows.Forms.TabPage();
            this.tabPageSurvivors = new System.Windows.Forms.TabPage();
            this.tabPageVehicles = new System.Windows.Forms.TabPage();
            this.tabPageItems = new System.Windows.Forms.TabPage();
            this.tabPageFacilities = new System.Windows.Forms.TabPage();
            this.tabPageStackCounts = new System.Windows.Forms.TabPage();
            this.labelCommunityName = new System.Windows.Forms.Label();
            this.textBoxCommunityName = new System.Windows.Forms.TextBox();
            this.labelDaysSurvived = new System.Windows.Forms.Label();
            this.textBoxDaysSurvived = new System.Windows.Forms.TextBox();
            this.labelTimeOfDay = new System.Windows.Forms.Label();
            this.numericUpDownTimeOfDay = new System.Windows.Forms.NumericUpDown();
            this.checkBoxRevealMap = new System.Windows.Forms.CheckBox();
            this.labelEnclaves = new System.Windows.Forms.Label();
            this.listBoxEnclaves = new System.Windows.Forms.ListBox();
            this.labelResources = new System.Windows.Forms.Label();
            this.dataGridViewResources = new System.Windows.Forms.DataGridView();
            this.columnResourceType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnResourceValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.listBoxSurvivors = new System.Windows.Forms.ListBox();
            this.labelFirstName = new System.Windows.Forms.Label();
            this.textBoxFirstName = new System.Windows.Forms.TextBox();
            this.labelLastName = new System.Windows.Forms.Label();
            this.textBoxLastName = new System.Windows.Forms.TextBox();
            this.labelNickName = new System.Windows.Forms.Label();
            this.textBoxNickName = new System.Windows.Forms.TextBox();
            this.labelHumanDefinition = new System.Windows.Forms.Label();
            this.comboBoxHumanDefinition = new System.Windows.Forms.ComboBox();
            this.labelVoice = new System.Windows.Forms.Label();
            this.comboBoxVoice = new System.Windows.Forms.ComboBox();
            this.labelHeroBonus = new System.Windows.Forms.Label();
            this.comboBoxHeroBonus = new System.Windows.Forms.ComboBox();
            this.labelLeaderType = new System.Windows.Forms.Label();
            this.textBoxLeaderType = new System.Windows.Forms.TextBox();
            this.labelCharacterStanding = new System.Windows.Forms.Label();
            this.textBoxCharacterStanding = new System.Windows.Forms.TextBox();
            this.labelAge = new System.Windows.Forms.Label();
            this.textBoxAge = new System.Windows.Forms.TextBox();
            this.labelPronoun = new System.Windows.Forms.Label();
            this.textBoxPronoun = new System.Windows.Forms.TextBox();
            this.labelGender = new System.Windows.Forms.Label();
            this.textBoxGender = new System.Windows.Forms.TextBox();
            this.checkBoxIsMale = new System.Windows.Forms.CheckBox();
            this.checkBoxIsDead = new System.Windows.Forms.CheckBox();
            this.labelBackpack = new System.Windows.Forms.Label();
            this.numericUpDownBackpack = new System.Windows.Forms.NumericUpDown();
            this.labelMelee = new System.Windows.Forms.Label();
            this.numericUpDownMelee = new System.Windows.Forms.NumericUpDown();
            this.labelCloseCombat = new System.Windows.Forms.Label();
            this.numericUpDownCloseCombat = new System.Windows.Forms.NumericUpDown();
            this.labelRanged = new System.Windows.Forms.Label();
            this.numericUpDownRanged = new System.Windows.Forms.NumericUpDown();
            this.labelRucksack = new System.Windows.Forms.Label();
            this.numericUpDownRucksack = new System.Windows.Forms.NumericUpDown();
            this.dataGridViewSkills = new System.Windows.Forms.DataGridView();
            this.columnSkillName = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.columnSkillLevel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTraits = new System.Windows.Forms.DataGridView();
            this.columnTraitName = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewVehicles = new System.Windows.Forms.DataGridView();
            this.columnVehicleName = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewItems = new System.Windows.Forms.DataGridView();
            this.columnItemName = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewFacilities = new System.Windows.Forms.DataGridView();
            this.columnFacilityName = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewStackCounts = new System.Windows.Forms.DataGridView();
            this.columnStackCountValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageCommunity.SuspendLayout();
            this.tabPageSurvivors.SuspendLayout();
            this.tabPageVehicles.SuspendLayout();
            this.tabPageItems.SuspendLayout();
            this.tabPageFacilities.SuspendLayout();
            this.tabPageStackCounts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeOfDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewResources)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBackpack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMelee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCloseCombat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRanged)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRucksack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSkills)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTraits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewVehicles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFacilities)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStackCounts)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(784, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.saveAsToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.openToolStripMenuItem.Text = "&Open...";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.saveAsToolStripMenuItem.Text = "Save &As...";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageCommunity);
            this.tabControl1.Controls.Add(this.tabPageSurvivors);
            this.tabControl1.Controls.Add(this.tabPageVehicles);
            this.tabControl1.Controls.Add(this.tabPageItems);
            this.tabControl1.Controls.Add(this.tabPageFacilities);
            this.tabControl1.Controls.Add(this.tabPageStackCounts);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 24);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(784, 537);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPageCommunity
            // 
            this.tabPageCommunity.Controls.Add(this.labelCommunityName);
            this.tabPageCommunity.Controls.Add(this.textBoxCommunityName);
            this.tabPageCommunity.Controls.Add(this.labelDaysSurvived);
            this.tabPageCommunity.Controls.Add(this.textBoxDaysSurvived);
            this.tabPageCommunity.Controls.Add(this.labelTimeOfDay);
            this.tabPageCommunity.Controls.Add(this.numericUpDownTimeOfDay);
            this.tabPageCommunity.Controls.Add(this.checkBoxRevealMap);
            this.tabPageCommunity.Controls.Add(this.labelEnclaves);
            this.tabPageCommunity.Controls.Add(this.listBoxEnclaves);
            this.tabPageCommunity.Controls.Add(this.labelResources);
            this.tabPageCommunity.Controls.Add(this.dataGridViewResources);
            this.tabPageCommunity.Location = new System.Drawing.Point(4, 22);
            this.tabPageCommunity.Name = "tabPageCommunity";
            this.tabPageCommunity.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCommunity.Size = new System.Drawing.Size(768, 509);
            this.tabPageCommunity.TabIndex = 0;
            this.tabPageCommunity.Text = "Community";
            this.tabPageCommunity.UseVisualStyleBackColor = true;
            // 
            // tabPageSurvivors
            // 
            this.tabPageSurvivors.Controls.Add(this.listBoxSurvivors);
            this.tabPageSurvivors.Controls.Add(this.labelFirstName);
            this.tabPageSurvivors.Controls.Add(this.textBoxFirstName);
            this.tabPageSurvivors.Controls.Add(this.labelLastName);
            this.tabPageSurvivors.Controls.Add(this.textBoxLastName);
            this.tabPageSurvivors.Controls.Add(this.labelNickName);
            this.tabPageSurvivors.Controls.Add(this.textBoxNickName);
            this.tabPageSurvivors.Controls.Add(this.labelHumanDefinition);
            this.tabPageSurvivors.Controls.Add(this.comboBoxHumanDefinition);
            this.tabPageSurvivors.Controls.Add(this.labelVoice);
            this.tabPageSurvivors.Controls.Add(this.comboBoxVoice);
            this.tabPageSurvivors.Controls.Add(this.labelHeroBonus);
            this.tabPageSurvivors.Controls.Add(this.comboBoxHeroBonus);
            this.tabPageSurvivors.Controls.Add(this.labelLeaderType);
            this.tabPageSurvivors.Controls.Add(this.textBoxLeaderType);
            this.tabPageSurvivors.Controls.Add(this.labelCharacterStanding);
            this.tabPageSurvivors.Controls.Add(this.textBoxCharacterStanding);
            this.tabPageSurvivors.Controls.Add(this.labelAge);
            this.tabPageSurvivors.Controls.Add(this.textBoxAge);
            this.tabPageSurvivors.Controls.Add(this.labelPronoun);
            this.tabPageSurvivors.Controls.Add(this.textBoxPronoun);
            this.tabPageSurvivors.Controls.Add(this.labelGender);
            this.tabPageSurvivors.Controls.Add(this.textBoxGender);
            this.tabPageSurvivors.Controls.Add(this.checkBoxIsMale);
            this.tabPageSurvivors.Controls.Add(this.checkBoxIsDead);
            this.tabPageSurvivors.Controls.Add(this.labelBackpack);
            this.tabPageSurvivors.Controls.Add(this.numericUpDownBackpack);
            this.tabPageSurvivors.Controls.Add(this.labelMelee);
            this.tabPageSurvivors.Controls.Add(this.numericUpDownMelee);
            this.tabPageSurvivors.Controls.Add(this.labelCloseCombat);
            this.tabPageSurvivors.Controls.Add(this.numericUpDownCloseCombat);
            this.tabPageSurvivors.Controls.Add(this.labelRanged);
            this.tabPageSurvivors.Controls.Add(this.numericUpDownRanged);
            this.tabPageSurvivors.Controls.Add(this.labelRucksack);
            this.tabPageSurvivors.Controls.Add(this.numericUpDownRucksack);
            this.tabPageSurvivors.Controls.Add(this.dataGridViewSkills);
            this.tabPageSurvivors.Controls.Add(this.dataGridViewTraits);
            this.tabPageSurvivors.Location = new System.Drawing.Point(4, 22);
            this.tabPageSurvivors.Name = "tabPageSurvivors";
            this.tabPageSurvivors.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSurvivors.Size = new System.Drawing.Size(768, 509);
            this.tabPageSurvivors.TabIndex = 1;
            this.tabPageSurvivors.Text = "Survivors";
            this.tabPageSurvivors.UseVisualStyleBackColor = true;
            // 
            // tabPageVehicles
            // 
            this.tabPageVehicles.Controls.Add(this.dataGridViewVehicles);
            this.tabPageVehicles.Location = new System.Drawing.Point(4, 22);
            this.tabPageVehicles.Name = "tabPageVehicles";
            this.tabPageVehicles.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageVehicles.Size = new System.Drawing.Size(768, 509);
            this.tabPageVehicles.TabIndex = 2;
            this.tabPageVehicles.Text = "Vehicles";
            this.tabPageVehicles.UseVisualStyleBackColor = true;
            // 
            // tabPageItems
            // 
            this.tabPageItems.Controls.Add(this.dataGridViewItems);
            this.tabPageItems.Location = new System.Drawing.Point(4, 22);
            this.tabPageItems.Name = "tabPageItems";
            this.tabPageItems.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageItems.Size = new System.Drawing.Size(768, 509);
            this.tabPageItems.TabIndex = 3;
            this.tabPageItems.Text = "Items";
            this.tabPageItems.UseVisualStyleBackColor = true;
            // 
            // tabPageFacilities
            // 
            this.tabPageFacilities.Controls.Add(this.dataGridViewFacilities);
            this.tabPageFacilities.Location = new System.Drawing.Point(4, 22);
            this.tabPageFacilities.Name = "tabPageFacilities";
            this.tabPageFacilities.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFacilities.Size = new System.Drawing.Size(768, 509);
            this.tabPageFacilities.TabIndex = 4;
            this.tabPageFacilities.Text = "Facilities";
            this.tabPageFacilities.UseVisualStyleBackColor = true;
            // 
            // tabPageStackCounts
            // 
            this.tabPageStackCounts.Controls.Add(this.dataGridViewStackCounts);
            this.tabPageStackCounts.Location = new System.Drawing.Point(4, 22);
            this.tabPageStackCounts.Name = "tabPageStackCounts";
            this.tabPageStackCounts.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageStackCounts.Size = new System.Drawing.Size(768, 509);
            this.tabPageStackCounts.TabIndex = 5;
            this.tabPageStackCounts.Text = "Stack counts";
            this.tabPageStackCounts.UseVisualStyleBackColor = true;
            // 
            // labelCommunityName
            // 
            this.labelCommunityName.AutoSize = true;
            this.labelCommunityName.Location = new System.Drawing.Point(12, 15);
            this.labelCommunityName.Name = "labelCommunityName";
            this.labelCommunityName.Size = new System.Drawing.Size(98, 13);
            this.labelCommunityName.TabIndex = 0;
            this.labelCommunityName.Text = "Community name";
            // 
            // textBoxCommunityName
            // 
            this.textBoxCommunityName.Location = new System.Drawing.Point(120, 12);
            this.textBoxCommunityName.Name = "textBoxCommunityName";
            this.textBoxCommunityName.Size = new System.Drawing.Size(250, 20);
            this.textBoxCommunityName.TabIndex = 1;
            this.textBoxCommunityName.TextChanged += new System.EventHandler(this.textBoxCommunityName_TextChanged);
            // 
            // labelDaysSurvived
            // 
            this.labelDaysSurvived.AutoSize = true;
            this.labelDaysSurvived.Location = new System.Drawing.Point(12, 41);
            this.labelDaysSurvived.Name = "labelDaysSurvived";
            this.labelDaysSurvived.Size = new System.Drawing.Size(91, 13);
            this.labelDaysSurvived.TabIndex = 2;
            this.labelDaysSurvived.Text = "Days survived";
            // 
            // textBoxDaysSurvived
            // 
            this.textBoxDaysSurvived.Location = new System.Drawing.Point(120, 38);
            this.textBoxDaysSurvived.Name = "textBoxDaysSurvived";
            this.textBoxDaysSurvived.ReadOnly = true;
            this.textBoxDaysSurvived.Size = new System.Drawing.Size(100, 20);
            this.textBoxDaysSurvived.TabIndex = 3;
            // 
            // labelTimeOfDay
            // 
            this.labelTimeOfDay.AutoSize = true;
            this.labelTimeOfDay.Location = new System.Drawing.Point(12, 67);
            this.labelTimeOfDay.Name = "labelTimeOfDay";
            this.labelTimeOfDay.Size = new System.Drawing.Size(77, 13);
            this.labelTimeOfDay.TabIndex = 4;
            this.labelTimeOfDay.Text = "Time of day";
            // 
            // numericUpDownTimeOfDay
            // 
            this.numericUpDownTimeOfDay.Location = new System.Drawing.Point(120, 64);
            this.numericUpDownTimeOfDay.DecimalPlaces = 2;
            this.numericUpDownTimeOfDay.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownTimeOfDay.Name = "numericUpDownTimeOfDay";
            this.numericUpDownTimeOfDay.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownTimeOfDay.TabIndex = 5;
            this.numericUpDownTimeOfDay.ValueChanged += new System.EventHandler(this.numericUpDownTimeOfDay_ValueChanged);
            // 
            // checkBoxRevealMap
            // 
            this.checkBoxRevealMap.AutoSize = true;
            this.checkBoxRevealMap.Location = new System.Drawing.Point(120, 90);
            this.checkBoxRevealMap.Name = "checkBoxRevealMap";
            this.checkBoxRevealMap.Size = new System.Drawing.Size(81, 17);
            this.checkBoxRevealMap.TabIndex = 6;
            this.checkBoxRevealMap.Text = "Reveal map";
            this.checkBoxRevealMap.UseVisualStyleBackColor = true;
            this.checkBoxRevealMap.CheckedChanged += new System.EventHandler(this.checkBoxRevealMap_CheckedChanged);
            // 
            // labelEnclaves
            // 
            this.labelEnclaves.AutoSize = true;
            this.labelEnclaves.Location = new System.Drawing.Point(12, 120);
            this.labelEnclaves.Name = "labelEnclaves";
            this.labelEnclaves.Size = new System.Drawing.Size(56, 13);
            this.labelEnclaves.TabIndex = 7;
            this.labelEnclaves.Text = "Enclaves";
            // 
            // listBoxEnclaves
            // 
            this.listBoxEnclaves.FormattingEnabled = true;
            this.listBoxEnclaves.Location = new System.Drawing.Point(12, 136);
            this.listBoxEnclaves.Name = "listBoxEnclaves";
            this.listBoxEnclaves.Size = new System.Drawing.Size(358, 368);
            this.listBoxEnclaves.TabIndex = 8;
            // 
            // labelResources
            // 
            this.labelResources.AutoSize = true;
            this.labelResources.Location = new System.Drawing.Point(390, 15);
            this.labelResources.Name = "labelResources";
            this.labelResources.Size = new System.Drawing.Size(63, 13);
            this.labelResources.TabIndex = 9;
            this.labelResources.Text = "Resources";
            // 
            // dataGridViewResources
            // 
            this.dataGridViewResources.AllowUserToAddRows = false;
            this.dataGridViewResources.AllowUserToDeleteRows = false;
            this.dataGridViewResources.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewResources.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewResources.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnResourceType,
            this.columnResourceValue});
            this.dataGridViewResources.Location = new System.Drawing.Point(390, 31);
            this.dataGridViewResources.Name = "dataGridViewResources";
            this.dataGridViewResources.RowHeadersVisible = false;
            this.dataGridViewResources.Size = new System.Drawing.Size(370, 473);
            this.dataGridViewResources.TabIndex = 10;
            this.dataGridViewResources.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewResources_CellValueChanged);
            // 
            // columnResourceType
            // 
            this.columnResourceType.HeaderText = "Resource";
            this.columnResourceType.Name = "columnResourceType";
            this.columnResourceType.ReadOnly = true;
            // 
            // columnResourceValue
            // 
            this.columnResourceValue.HeaderText = "Value";
            this.columnResourceValue.Name = "columnResourceValue";
            // 
            // listBoxSurvivors
            // 
            this.listBoxSurvivors.FormattingEnabled = true;
            this.listBoxSurvivors.Location = new System.Drawing.Point(6, 6);
            this.listBoxSurvivors.Name = "listBoxSurvivors";
            this.listBoxSurvivors.Size = new System.Drawing.Size(180, 498);
            this.listBoxSurvivors.TabIndex = 0;
            this.listBoxSurvivors.SelectedIndexChanged += new System.EventHandler(this.listBoxSurvivors_SelectedIndexChanged);
            // 
            // labelFirstName
            // 
            this.labelFirstName.AutoSize = true;
            this.labelFirstName.Location = new System.Drawing.Point(200, 12);
            this.labelFirstName.Name = "labelFirstName";
            this.labelFirstName.Size = new System.Drawing.Size(70, 13);
            this.labelFirstName.TabIndex = 1;
            this.labelFirstName.Text = "First name";
            // 
            // textBoxFirstName
            // 
            this.textBoxFirstName.Location = new System.Drawing.Point(290, 9);
            this.textBoxFirstName.Name = "textBoxFirstName";
            this.textBoxFirstName.Size = new System.Drawing.Size(220, 20);
            this.textBoxFirstName.TabIndex = 2;
            this.textBoxFirstName.TextChanged += new System.EventHandler(this.survivor_Changed);
            // 
            // labelLastName
            // 
            this.labelLastName.AutoSize = true;
            this.labelLastName.Location = new System.Drawing.Point(200, 38);
            this.labelLastName.Name = "labelLastName";
            this.labelLastName.Size = new System.Drawing.Size(63, 13);
            this.labelLastName.TabIndex = 3;
            this.labelLastName.Text = "Last name";
            // 
            // textBoxLastName
            // 
            this.textBoxLastName.Location = new System.Drawing.Point(290, 35);
            this.textBoxLastName.Name = "textBoxLastName";
            this.textBoxLastName.Size = new System.Drawing.Size(220, 20);
            this.textBoxLastName.TabIndex = 4;
            this.textBoxLastName.TextChanged += new System.EventHandler(this.survivor_Changed);
            // 
            // labelNickName
            // 
            this.labelNickName.AutoSize = true;
            this.labelNickName.Location = new System.Drawing.Point(200, 64);
            this.labelNickName.Name = "labelNickName";
            this.labelNickName.Size = new System.Drawing.Size(63, 13);
            this.labelNickName.TabIndex = 5;
            this.labelNickName.Text = "Nick name";
            // 
            // textBoxNickName
            // 
            this.textBoxNickName.Location = new System.Drawing.Point(290, 61);
            this.textBoxNickName.Name = "textBoxNickName";
            this.textBoxNickName.Size = new System.Drawing.Size(220, 20);
            this.textBoxNickName.TabIndex = 6;
            this.textBoxNickName.TextChanged += new System.EventHandler(this.survivor_Changed);
            // 
            // labelHumanDefinition
            // 
            this.labelHumanDefinition.AutoSize = true;
            this.labelHumanDefinition.Location = new System.Drawing.Point(200, 90);
            this.labelHumanDefinition.Name = "labelHumanDefinition";
            this.labelHumanDefinition.Size = new System.Drawing.Size(70, 13);
            this.labelHumanDefinition.TabIndex = 7;
            this.labelHumanDefinition.Text = "Appearance";
            // 
            // comboBoxHumanDefinition
            // 
            this.comboBoxHumanDefinition.FormattingEnabled = true;
            this.comboBoxHumanDefinition.Location = new System.Drawing.Point(290, 87);
            this.comboBoxHumanDefinition.Name = "comboBoxHumanDefinition";
            this.comboBoxHumanDefinition.Size = new System.Drawing.Size(220, 21);
            this.comboBoxHumanDefinition.TabIndex = 8;
            this.comboBoxHumanDefinition.TextChanged += new System.EventHandler(this.survivor_Changed);
            // 
            // labelVoice
            // 
            this.labelVoice.AutoSize = true;
            this.labelVoice.Location = new System.Drawing.Point(200, 116);
            this.labelVoice.Name = "labelVoice";
            this.labelVoice.Size = new System.Drawing.Size(35, 13);
            this.labelVoice.TabIndex = 9;
            this.labelVoice.Text = "Voice";
            // 
            // comboBoxVoice
            // 
            this.comboBoxVoice.FormattingEnabled = true;
            this.comboBoxVoice.Location = new System.Drawing.Point(290, 113);
            this.comboBoxVoice.Name = "comboBoxVoice";
            this.comboBoxVoice.Size = new System.Drawing.Size(220, 21);
            this.comboBoxVoice.TabIndex = 10;
            this.comboBoxVoice.TextChanged += new System.EventHandler(this.survivor_Changed);
            // 
            // labelHeroBonus
            // 
            this.labelHeroBonus.AutoSize = true;
            this.labelHeroBonus.Location = new System.Drawing.Point(200, 142);
            this.labelHeroBonus.Name = "labelHeroBonus";
            this.labelHeroBonus.Size = new System.Drawing.Size(70, 13);
            this.labelHeroBonus.TabIndex = 11;
            this.labelHeroBonus.Text = "Hero bonus";
            // 
            // comboBoxHeroBonus
            // 
            this.comboBoxHeroBonus.FormattingEnabled = true;
            this.comboBoxHeroBonus.Location = new System.Drawing.Point(290, 139);
            this.comboBoxHeroBonus.Name = "comboBoxHeroBonus";
            this.comboBoxHeroBonus.Size = new System.Drawing.Size(220, 21);
            this.comboBoxHeroBonus.TabIndex = 12;
            this.comboBoxHeroBonus.TextChanged += new System.EventHandler(this.survivor_Changed);
            // 
            // labelLeaderType
            // 
            this.labelLeaderType.AutoSize = true;
            this.labelLeaderType.Location = new System.Drawing.Point(200, 168);
            this.labelLeaderType.Name = "labelLeaderType";
            this.labelLeaderType.Size = new System.Drawing.Size(77, 13);
            this.labelLeaderType.TabIndex = 13;
            this.labelLeaderType.Text = "Leader type";
            // 
            // textBoxLeaderType
            // 
            this.textBoxLeaderType.Location = new System.Drawing.Point(290, 165);
            this.textBoxLeaderType.Name = "textBoxLeaderType";
            this.textBoxLeaderType.Size = new System.Drawing.Size(220, 20);
            this.textBoxLeaderType.TabIndex = 14;
            this.textBoxLeaderType.TextChanged += new System.EventHandler(this.survivor_Changed);
            // 
            // labelCharacterStanding
            // 
            this.labelCharacterStanding.AutoSize = true;
            this.labelCharacterStanding.Location = new System.Drawing.Point(200, 194);
            this.labelCharacterStanding.Name = "labelCharacterStanding";
            this.labelCharacterStanding.Size = new System.Drawing.Size(56, 13);
            this.labelCharacterStanding.TabIndex = 15;
            this.labelCharacterStanding.Text = "Standing";
            // 
            // textBoxCharacterStanding
            // 
            this.textBoxCharacterStanding.Location = new System.Drawing.Point(290, 191);
            this.textBoxCharacterStanding.Name = "textBoxCharacterStanding";
            this.textBoxCharacterStanding.Size = new System.Drawing.Size(220, 20);
            this.textBoxCharacterStanding.TabIndex = 16;
            this.textBoxCharacterStanding.TextChanged += new System.EventHandler(this.survivor_Changed);
            // 
            // labelAge
            // 
            this.labelAge.AutoSize = true;
            this.labelAge.Location = new System.Drawing.Point(200, 220);
            this.labelAge.Name = "labelAge";
            this.labelAge.Size = new System.Drawing.Size(21, 13);
            this.labelAge.TabIndex = 17;
            this.labelAge.Text = "Age";
            // 
            // textBoxAge
            // 
            this.textBoxAge.Location = new System.Drawing.Point(290, 217);
            this.textBoxAge.Name = "textBoxAge";
            this.textBoxAge.Size = new System.Drawing.Size(220, 20);
            this.textBoxAge.TabIndex = 18;
            this.textBoxAge.TextChanged += new System.EventHandler(this.survivor_Changed);
            // 
            // labelPronoun
            // 
            this.labelPronoun.AutoSize = true;
            this.labelPronoun.Location = new System.Drawing.Point(200, 246);
            this.labelPronoun.Name = "labelPronoun";
            this.labelPronoun.Size = new System.Drawing.Size(49, 13);
            this.labelPronoun.TabIndex = 19;
            this.labelPronoun.Text = "Pronoun";
            // 
            // textBoxPronoun
            // 
            this.textBoxPronoun.Location = new System.Drawing.Point(290, 243);
            this.textBoxPronoun.Name = "textBoxPronoun";
            this.textBoxPronoun.Size = new System.Drawing.Size(220, 20);
            this.textBoxPronoun.TabIndex = 20;
            this.textBoxPronoun.TextChanged += new System.EventHandler(this.survivor_Changed);
            // 
            // labelGender
            // 
            this.labelGender.AutoSize = true;
            this.labelGender.Location = new System.Drawing.Point(200, 272);
            this.labelGender.Name = "labelGender";
            this.labelGender.Size = new System.Drawing.Size(42, 13);
            this.labelGender.TabIndex = 21;
            this.labelGender.Text = "Gender";
            // 
            // textBoxGender
            // 
            this.textBoxGender.Location = new System.Drawing.Point(290, 269);
            this.textBoxGender.Name = "textBoxGender";
            this.textBoxGender.MaxLength = 1;
            this.textBoxGender.Size = new System.Drawing.Size(220, 20);
            this.textBoxGender.TabIndex = 22;
            this.textBoxGender.TextChanged += new System.EventHandler(this.survivor_Changed);
            // 
            // checkBoxIsMale
            // 
            this.checkBoxIsMale.AutoSize = true;
            this.checkBoxIsMale.Location = new System.Drawing.Point(290, 295);
            this.checkBoxIsMale.Name = "checkBoxIsMale";
            this.checkBoxIsMale.Size = new System.Drawing.Size(49, 17);
            this.checkBoxIsMale.TabIndex = 23;
            this.checkBoxIsMale.Text = "Male";
            this.checkBoxIsMale.UseVisualStyleBackColor = true;
            this.checkBoxIsMale.CheckedChanged += new System.EventHandler(this.survivor_Changed);
            // 
            // checkBoxIsDead
            // 
            this.checkBoxIsDead.AutoSize = true;
            this.checkBoxIsDead.Enabled = false;
            this.checkBoxIsDead.Location = new System.Drawing.Point(380, 295);
            this.checkBoxIsDead.Name = "checkBoxIsDead";
            this.checkBoxIsDead.Size = new System.Drawing.Size(49, 17);
            this.checkBoxIsDead.TabIndex = 24;
            this.checkBoxIsDead.Text = "Dead";
            this.checkBoxIsDead.UseVisualStyleBackColor = true;
            // 
            // labelBackpack
            // 
            this.labelBackpack.AutoSize = true;
            this.labelBackpack.Location = new System.Drawing.Point(530, 12);
            this.labelBackpack.Name = "labelBackpack";
            this.labelBackpack.Size = new System.Drawing.Size(56, 13);
            this.labelBackpack.TabIndex = 25;
            this.labelBackpack.Text = "Backpack";
            // 
            // numericUpDownBackpack
            // 
            this.numericUpDownBackpack.Location = new System.Drawing.Point(620, 9);
            this.numericUpDownBackpack.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.numericUpDownBackpack.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.numericUpDownBackpack.Name = "numericUpDownBackpack";
            this.numericUpDownBackpack.Size = new System.Drawing.Size(140, 20);
            this.numericUpDownBackpack.TabIndex = 26;
            this.numericUpDownBackpack.ValueChanged += new System.EventHandler(this.survivor_Changed);
            // 
            // labelMelee
            // 
            this.labelMelee.AutoSize = true;
            this.labelMelee.Location = new System.Drawing.Point(530, 38);
            this.labelMelee.Name = "labelMelee";
            this.labelMelee.Size = new System.Drawing.Size(35, 13);
            this.labelMelee.TabIndex = 27;
            this.labelMelee.Text = "Melee";
            // 
            // numericUpDownMelee
            // 
            this.numericUpDownMelee.Location = new System.Drawing.Point(620, 35);
            this.numericUpDownMelee.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.numericUpDownMelee.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.numericUpDownMelee.Name = "numericUpDownMelee";
            this.numericUpDownMelee.Size = new System.Drawing.Size(140, 20);
            this.numericUpDownMelee.TabIndex = 28;
            this.numericUpDownMelee.ValueChanged += new System.EventHandler(this.survivor_Changed);
            // 
            // labelCloseCombat
            // 
            this.labelCloseCombat.AutoSize = true;
            this.labelCloseCombat.Location = new System.Drawing.Point(530, 64);
            this.labelCloseCombat.Name = "labelCloseCombat";
            this.labelCloseCombat.Size = new System.Drawing.Size(84, 13);
            this.labelCloseCombat.TabIndex = 29;
            this.labelCloseCombat.Text = "Close combat";
            // 
            // numericUpDownCloseCombat
            // 
            this.numericUpDownCloseCombat.Location = new System.Drawing.Point(620, 61);
            this.numericUpDownCloseCombat.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.numericUpDownCloseCombat.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.numericUpDownCloseCombat.Name = "numericUpDownCloseCombat";
            this.numericUpDownCloseCombat.Size = new System.Drawing.Size(140, 20);
            this.numericUpDownCloseCombat.TabIndex = 30;
            this.numericUpDownCloseCombat.ValueChanged += new System.EventHandler(this.survivor_Changed);
            // 
            // labelRanged
            // 
            this.labelRanged.AutoSize = true;
            this.labelRanged.Location = new System.Drawing.Point(530, 90);
            this.labelRanged.Name = "labelRanged";
            this.labelRanged.Size = new System.Drawing.Size(42, 13);
            this.labelRanged.TabIndex = 31;
            this.labelRanged.Text = "Ranged";
            // 
            // numericUpDownRanged
            // 
            this.numericUpDownRanged.Location = new System.Drawing.Point(620, 87);
            this.numericUpDownRanged.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.numericUpDownRanged.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.numericUpDownRanged.Name = "numericUpDownRanged";
            this.numericUpDownRanged.Size = new System.Drawing.Size(140, 20);
            this.numericUpDownRanged.TabIndex = 32;
            this.numericUpDownRanged.ValueChanged += new System.EventHandler(this.survivor_Changed);
            // 
            // labelRucksack
            // 
            this.labelRucksack.AutoSize = true;
            this.labelRucksack.Location = new System.Drawing.Point(530, 116);
            this.labelRucksack.Name = "labelRucksack";
            this.labelRucksack.Size = new System.Drawing.Size(56, 13);
            this.labelRucksack.TabIndex = 33;
            this.labelRucksack.Text = "Rucksack";
            // 
            // numericUpDownRucksack
            // 
            this.numericUpDownRucksack.Location = new System.Drawing.Point(620, 113);
            this.numericUpDownRucksack.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.numericUpDownRucksack.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.numericUpDownRucksack.Name = "numericUpDownRucksack";
            this.numericUpDownRucksack.Size = new System.Drawing.Size(140, 20);
            this.numericUpDownRucksack.TabIndex = 34;
            this.numericUpDownRucksack.ValueChanged += new System.EventHandler(this.survivor_Changed);
            // 
            // dataGridViewSkills
            // 
            this.dataGridViewSkills.AllowUserToAddRows = false;
            this.dataGridViewSkills.AllowUserToDeleteRows = false;
            this.dataGridViewSkills.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewSkills.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSkills.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnSkillName,
            this.columnSkillLevel});
            this.dataGridViewSkills.Location = new System.Drawing.Point(530, 140);
            this.dataGridViewSkills.Name = "dataGridViewSkills";
            this.dataGridViewSkills.RowHeadersVisible = false;
            this.dataGridViewSkills.Size = new System.Drawing.Size(230, 180);
            this.dataGridViewSkills.TabIndex = 35;
            this.dataGridViewSkills.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSkills_CellValueChanged);
            // 
            // columnSkillName
            // 
            this.columnSkillName.HeaderText = "Skill";
            this.columnSkillName.Name = "columnSkillName";
            // 
            // columnSkillLevel
            // 
            this.columnSkillLevel.HeaderText = "Level";
            this.columnSkillLevel.Name = "columnSkillLevel";
            // 
            // dataGridViewTraits
            // 
            this.dataGridViewTraits.AllowUserToAddRows = false;
            this.dataGridViewTraits.AllowUserToDeleteRows = false;
            this.dataGridViewTraits.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewTraits.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewTraits.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnTraitName});
            this.dataGridViewTraits.Location = new System.Drawing.Point(530, 330);
            this.dataGridViewTraits.Name = "dataGridViewTraits";
            this.dataGridViewTraits.RowHeadersVisible = false;
            this.dataGridViewTraits.Size = new System.Drawing.Size(230, 174);
            this.dataGridViewTraits.TabIndex = 36;
            this.dataGridViewTraits.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewTraits_CellValueChanged);
            // 
            // columnTraitName
            // 
            this.columnTraitName.HeaderText = "Trait";
            this.columnTraitName.Name = "columnTraitName";
            // 
            // dataGridViewVehicles
            // 
            this.dataGridViewVehicles.AllowUserToAddRows = false;
            this.dataGridViewVehicles.AllowUserToDeleteRows = false;
            this.dataGridViewVehicles.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewVehicles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewVehicles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnVehicleName});
            this.dataGridViewVehicles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewVehicles.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewVehicles.Name = "dataGridViewVehicles";
            this.dataGridViewVehicles.RowHeadersVisible = false;
            this.dataGridViewVehicles.Size = new System.Drawing.Size(762, 503);
            this.dataGridViewVehicles.TabIndex = 0;
            this.dataGridViewVehicles.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewVehicles_CellValueChanged);
            // 
            // columnVehicleName
            // 
            this.columnVehicleName.HeaderText = "Name";
            this.columnVehicleName.Name = "columnVehicleName";
            // 
            // dataGridViewItems
            // 
            this.dataGridViewItems.AllowUserToAddRows = false;
            this.dataGridViewItems.AllowUserToDeleteRows = false;
            this.dataGridViewItems.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnItemName});
            this.dataGridViewItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewItems.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewItems.Name = "dataGridViewItems";
            this.dataGridViewItems.RowHeadersVisible = false;
            this.dataGridViewItems.Size = new System.Drawing.Size(762, 503);
            this.dataGridViewItems.TabIndex = 0;
            this.dataGridViewItems.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewItems_CellValueChanged);
            // 
            // columnItemName
            // 
            this.columnItemName.HeaderText = "Name";
            this.columnItemName.Name = "columnItemName";
            // 
            // dataGridViewFacilities
            // 
            this.dataGridViewFacilities.AllowUserToAddRows = false;
            this.dataGridViewFacilities.AllowUserToDeleteRows = false;
            this.dataGridViewFacilities.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewFacilities.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewFacilities.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnFacilityName});
            this.dataGridViewFacilities.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewFacilities.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewFacilities.Name = "dataGridViewFacilities";
            this.dataGridViewFacilities.RowHeadersVisible = false;
            this.dataGridViewFacilities.Size = new System.Drawing.Size(762, 503);
            this.dataGridViewFacilities.TabIndex = 0;
            this.dataGridViewFacilities.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewFacilities_CellValueChanged);
            // 
            // columnFacilityName
            // 
            this.columnFacilityName.HeaderText = "Name";
            this.columnFacilityName.Name = "columnFacilityName";
            // 
            // dataGridViewStackCounts
            // 
            this.dataGridViewStackCounts.AllowUserToAddRows = false;
            this.dataGridViewStackCounts.AllowUserToDeleteRows = false;
            this.dataGridViewStackCounts.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewStackCounts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewStackCounts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnStackCountValue});
            this.dataGridViewStackCounts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewStackCounts.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewStackCounts.Name = "dataGridViewStackCounts";
            this.dataGridViewStackCounts.RowHeadersVisible = false;
            this.dataGridViewStackCounts.Size = new System.Drawing.Size(762, 503);
            this.dataGridViewStackCounts.TabIndex = 0;
            this.dataGridViewStackCounts.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewStackCounts_CellValueChanged);
            // 
            // columnStackCountValue
            // 
            this.columnStackCountValue.HeaderText = "Count";
            this.columnStackCountValue.Name = "columnStackCountValue";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Save files (*.sav)|*.sav";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "Save files (*.sav)|*.sav";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "SOD2ModTool";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPageCommunity.ResumeLayout(false);
            this.tabPageCommunity.PerformLayout();
            this.tabPageSurvivors.ResumeLayout(false);
            this.tabPageSurvivors.PerformLayout();
            this.tabPageVehicles.ResumeLayout(false);
            this.tabPageItems.ResumeLayout(false);
            this.tabPageFacilities.ResumeLayout(false);
            this.tabPageStackCounts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeOfDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewResources)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBackpack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMelee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCloseCombat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRanged)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRucksack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSkills)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTraits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewVehicles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFacilities)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStackCounts)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageCommunity;
        private System.Windows.Forms.TabPage tabPageSurvivors;
        private System.Windows.Forms.TabPage tabPageVehicles;
        private System.Windows.Forms.TabPage tabPageItems;
        private System.Windows.Forms.TabPage tabPageFacilities;
        private System.Windows.Forms.TabPage tabPageStackCounts;
        private System.Windows.Forms.Label labelCommunityName;
        private System.Windows.Forms.TextBox textBoxCommunityName;
        private System.Windows.Forms.Label labelDaysSurvived;
        private System.Windows.Forms.TextBox textBoxDaysSurvived;
        private System.Windows.Forms.Label labelTimeOfDay;
        private System.Windows.Forms.NumericUpDown numericUpDownTimeOfDay;
        private System.Windows.Forms.CheckBox checkBoxRevealMap;
        private System.Windows.Forms.Label labelEnclaves;
        private System.Windows.Forms.ListBox listBoxEnclaves;
        private System.Windows.Forms.Label labelResources;
        private System.Windows.Forms.DataGridView dataGridViewResources;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnResourceType;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnResourceValue;
        private System.Windows.Forms.ListBox listBoxSurvivors;
        private System.Windows.Forms.Label labelFirstName;
        private System.Windows.Forms.TextBox textBoxFirstName;
        private System.Windows.Forms.Label labelLastName;
        private System.Windows.Forms.TextBox textBoxLastName;
        private System.Windows.Forms.Label labelNickName;
        private System.Windows.Forms.TextBox textBoxNickName;
        private System.Windows.Forms.Label labelHumanDefinition;
        private System.Windows.Forms.ComboBox comboBoxHumanDefinition;
        private System.Windows.Forms.Label labelVoice;
        private System.Windows.Forms.ComboBox comboBoxVoice;
        private System.Windows.Forms.Label labelHeroBonus;
        private System.Windows.Forms.ComboBox comboBoxHeroBonus;
        private System.Windows.Forms.Label labelLeaderType;
        private System.Windows.Forms.TextBox textBoxLeaderType;
        private System.Windows.Forms.Label labelCharacterStanding;
        private System.Windows.Forms.TextBox textBoxCharacterStanding;
        private System.Windows.Forms.Label labelAge;
        private System.Windows.Forms.TextBox textBoxAge;
        private System.Windows.Forms.Label labelPronoun;
        private System.Windows.Forms.TextBox textBoxPronoun;
        private System.Windows.Forms.Label labelGender;
        private System.Windows.Forms.TextBox textBoxGender;
        private System.Windows.Forms.CheckBox checkBoxIsMale;
        private System.Windows.Forms.CheckBox checkBoxIsDead;
        private System.Windows.Forms.Label labelBackpack;
        private System.Windows.Forms.NumericUpDown numericUpDownBackpack;
        private System.Windows.Forms.Label labelMelee;
        private System.Windows.Forms.NumericUpDown numericUpDownMelee;
        private System.Windows.Forms.Label labelCloseCombat;
        private System.Windows.Forms.NumericUpDown numericUpDownCloseCombat;
        private System.Windows.Forms.Label labelRanged;
        private System.Windows.Forms.NumericUpDown numericUpDownRanged;
        private System.Windows.Forms.Label labelRucksack;
        private System.Windows.Forms.NumericUpDown numericUpDownRucksack;
        private System.Windows.Forms.DataGridView dataGridViewSkills;
        private System.Windows.Forms.DataGridViewComboBoxColumn columnSkillName;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnSkillLevel;
        private System.Windows.Forms.DataGridView dataGridViewTraits;
        private System.Windows.Forms.DataGridViewComboBoxColumn columnTraitName;
        private System.Windows.Forms.DataGridView dataGridViewVehicles;
        private System.Windows.Forms.DataGridViewComboBoxColumn columnVehicleName;
        private System.Windows.Forms.DataGridView dataGridViewItems;
        private System.Windows.Forms.DataGridViewComboBoxColumn columnItemName;
        private System.Windows.Forms.DataGridView dataGridViewFacilities;
        private System.Windows.Forms.DataGridViewComboBoxColumn columnFacilityName;
        private System.Windows.Forms.DataGridView dataGridViewStackCounts;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnStackCountValue;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}
