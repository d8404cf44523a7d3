/*
 * Asks for the name of the account being saved and its switch numbers per resource type. The
 * caller reads the public text boxes after the dialog closes; saveFlag is set only by the save
 * button.
 */
using System;
using System.Windows.Forms;

namespace MediaPush.ui
{
    public partial class FrmUserInfo : Form
    {
        public bool saveFlag = false;

        public FrmUserInfo()
        {
            InitializeComponent();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            saveFlag = true;
            this.Close();
        }
    }
}
