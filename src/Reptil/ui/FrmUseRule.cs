/*
 * Shows the terms page and keeps the program from going on until the user accepts. Declining, or
 * confirming a close without accepting, ends the whole process through Environment.Exit.
 * Acceptance is stored in SysData.useRule and saved with saveIni. If the flag is already set on
 * load, the page is shown read-only, with the checkbox ticked and locked.
 */
using System;
using System.Windows.Forms;
using Ralnetro.util;

namespace Reptil.ui
{
    public partial class FrmUseRule : Form
    {
        public FrmUseRule()
        {
            InitializeComponent();
        }

        private void btnBuTongYi_Click(object sender, EventArgs e)
        {
            Environment.Exit(Environment.ExitCode);
        }

        private void FrmUseRule_Load(object sender, EventArgs e)
        {
            string rulePath = Application.StartupPath + "/rule.mhtml";
            webBrowser1.Navigate(rulePath);

            if (SysData.useRule)
            {
                checkBox1.Checked = true;
                checkBox1.Enabled = false;
                btnTongYi.Enabled = false;
            }

        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void btnTongYi_Click(object sender, EventArgs e)
        {
            if (!checkBox1.Checked)
            {
                MessageBox.Show(this, "使用本软件需要勾选同意", "提示");
                return;
            }

            // The flag is set before Close so that FrmUseRule_FormClosing sees the acceptance and
            // skips its prompt.
            SysData.useRule = true;
            SysData.saveIni();

            this.Close();
        }

        private void FrmUseRule_FormClosing(object sender, FormClosingEventArgs e)
        {

            if (!SysData.useRule)
            {
                if (MessageBox.Show(this, "确认不同意吗？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    Environment.Exit(Environment.ExitCode);
                }
                else
                {
                    // Answering No cancels the close and keeps the dialog open.
                    e.Cancel = true;
                }
            }

        }
    }
}
