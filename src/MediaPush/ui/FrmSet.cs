/*
 * Edits the waits and the send interval of the page data, in whole seconds. Text that is not a
 * whole number keeps the value it had; saving writes the page data and closes.
 */
using System;
using System.Windows.Forms;
using Ralnetro.util;
using Reptil;

namespace MediaPush.ui
{
    public partial class FrmSet : Form
    {
        public FrmSet()
        {
            InitializeComponent();
        }

        private void FrmSet_Load(object sender, EventArgs e)
        {
            txtSendJianGe.Text = SysData.pgData.txtSendJianGe.ToString();
            txtLoadCookieAfter.Text = SysData.pgData.txtLoadCookieAfter.ToString();
            txtSetTitleAfter.Text = SysData.pgData.txtSetTitleAfter.ToString();
            txtSetContentAfter.Text = SysData.pgData.txtSetContentAfter.ToString();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SysData.pgData.txtSendJianGe = NumUtil.getInt(txtSendJianGe.Text, SysData.pgData.txtSendJianGe);
            SysData.pgData.txtLoadCookieAfter = NumUtil.getInt(txtLoadCookieAfter.Text, SysData.pgData.txtLoadCookieAfter);
            SysData.pgData.txtSetTitleAfter = NumUtil.getInt(txtSetTitleAfter.Text, SysData.pgData.txtSetTitleAfter);
            SysData.pgData.txtSetContentAfter = NumUtil.getInt(txtSetContentAfter.Text, SysData.pgData.txtSetContentAfter);
            SysData.savePgData();
            this.Close();
        }
    }
}
