/*
 * Shown at the first close of the main window: invites feedback, opens the feedback form with its
 * exit button, and saves the "don't show again" choice.
 */
using System;
using System.Windows.Forms;
using Reptil;
using Reptil.ui;

namespace MediaPush.ui
{
    public partial class FrmShowMsg : Form
    {
        public FrmShowMsg()
        {
            InitializeComponent();
        }

        private void cbxNoShow_CheckedChanged(object sender, EventArgs e)
        {
            SysData.sugNextNoShow = cbxNoShow.Checked;
            SysData.saveIni();
        }

        private void btnSug_Click(object sender, EventArgs e)
        {
            FrmSug frm = new FrmSug();
            frm.showExitButton = true;
            frm.ShowDialog();
            frm.Dispose();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
