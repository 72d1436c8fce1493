using System;
using System.Windows.Forms;

namespace SOD2ModTool
{
    public partial class Form1 : Form
    {
        public static string newCommunityText;
        public DaytonSaveGame saveGame;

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
            saveFileDialog1.FileName = saveGame.FileName;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                SaveAs(saveFileDialog1.FileName);
        }

        public void OpenSave(string fileName)
        {
            Utils.ShowLoadingScreen("Loading save...");
            try
            {
                saveGame = new DaytonSaveGame(fileName);
            }
            finally
            {
                Utils.HideLoadingScreen();
            }
            newCommunityText = saveGame.CommunityName.Text;
        }

        public void SaveAs(string fileName)
        {
            Utils.ShowLoadingScreen("Saving...");
            try
            {
                saveGame.Save(fileName);
            }
            finally
            {
                Utils.HideLoadingScreen();
            }
        }
    }
}
