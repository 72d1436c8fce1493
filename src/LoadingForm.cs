/*
 * Borderless, topmost splash window that shows a message next to a loading image. Its
 * always-running timer closes it on the first tick after DoAbort becomes true.
 */
using System;
using System.Windows.Forms;

namespace SOD2ModTool
{
    public partial class LoadingForm : Form
    {
        public bool DoAbort;

        public LoadingForm(string text)
        {
            InitializeComponent();
            labelText.Text = text;
        }

        private void timerAbort_Tick(object sender, EventArgs e)
        {
            if (DoAbort)
                Close();
        }
    }
}
