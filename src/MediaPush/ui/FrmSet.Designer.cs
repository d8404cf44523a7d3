namespace MediaPush.ui
{
    partial class FrmSet
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSendJianGe = new System.Windows.Forms.TextBox();
            this.txtLoadCookieAfter = new System.Windows.Forms.TextBox();
            this.txtSetTitleAfter = new System.Windows.Forms.TextBox();
            this.txtSetContentAfter = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(20, 23);
            this.label1.Size = new System.Drawing.Size(190, 20);
            this.label1.Text = "发送间隔(秒)";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(20, 63);
            this.label2.Size = new System.Drawing.Size(190, 20);
            this.label2.Text = "加载登录信息后等待(秒)";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(20, 103);
            this.label3.Size = new System.Drawing.Size(190, 20);
            this.label3.Text = "设置标题后等待(秒)";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(20, 143);
            this.label4.Size = new System.Drawing.Size(190, 20);
            this.label4.Text = "插入内容后等待(秒)";
            // 
            // txtSendJianGe
            // 
            this.txtSendJianGe.Location = new System.Drawing.Point(220, 20);
            this.txtSendJianGe.Name = "txtSendJianGe";
            this.txtSendJianGe.Size = new System.Drawing.Size(100, 25);
            // 
            // txtLoadCookieAfter
            // 
            this.txtLoadCookieAfter.Location = new System.Drawing.Point(220, 60);
            this.txtLoadCookieAfter.Name = "txtLoadCookieAfter";
            this.txtLoadCookieAfter.Size = new System.Drawing.Size(100, 25);
            // 
            // txtSetTitleAfter
            // 
            this.txtSetTitleAfter.Location = new System.Drawing.Point(220, 100);
            this.txtSetTitleAfter.Name = "txtSetTitleAfter";
            this.txtSetTitleAfter.Size = new System.Drawing.Size(100, 25);
            // 
            // txtSetContentAfter
            // 
            this.txtSetContentAfter.Location = new System.Drawing.Point(220, 140);
            this.txtSetContentAfter.Name = "txtSetContentAfter";
            this.txtSetContentAfter.Size = new System.Drawing.Size(100, 25);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(220, 185);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 30);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // FrmSet
            // 
            this.ClientSize = new System.Drawing.Size(350, 235);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtSendJianGe);
            this.Controls.Add(this.txtLoadCookieAfter);
            this.Controls.Add(this.txtSetTitleAfter);
            this.Controls.Add(this.txtSetContentAfter);
            this.Controls.Add(this.btnSave);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSet";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "参数设置";
            this.Load += new System.EventHandler(this.FrmSet_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtSendJianGe;
        private System.Windows.Forms.TextBox txtLoadCookieAfter;
        private System.Windows.Forms.TextBox txtSetTitleAfter;
        private System.Windows.Forms.TextBox txtSetContentAfter;
        private System.Windows.Forms.Button btnSave;
    }
}
