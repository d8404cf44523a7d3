namespace MediaPush.ui
{
    partial class FrmUserInfo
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
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.txtActNum = new System.Windows.Forms.TextBox();
            this.txtVideoNum = new System.Windows.Forms.TextBox();
            this.txtSmallVideoNum = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(20, 23);
            this.label1.Size = new System.Drawing.Size(110, 20);
            this.label1.Text = "账号名称";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(20, 63);
            this.label2.Size = new System.Drawing.Size(110, 20);
            this.label2.Text = "文章切换数量";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(20, 103);
            this.label3.Size = new System.Drawing.Size(110, 20);
            this.label3.Text = "视频切换数量";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(20, 143);
            this.label4.Size = new System.Drawing.Size(110, 20);
            this.label4.Text = "微头条切换数量";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(140, 20);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(180, 25);
            // 
            // txtActNum
            // 
            this.txtActNum.Location = new System.Drawing.Point(140, 60);
            this.txtActNum.Name = "txtActNum";
            this.txtActNum.Size = new System.Drawing.Size(180, 25);
            // 
            // txtVideoNum
            // 
            this.txtVideoNum.Location = new System.Drawing.Point(140, 100);
            this.txtVideoNum.Name = "txtVideoNum";
            this.txtVideoNum.Size = new System.Drawing.Size(180, 25);
            // 
            // txtSmallVideoNum
            // 
            this.txtSmallVideoNum.Location = new System.Drawing.Point(140, 140);
            this.txtSmallVideoNum.Name = "txtSmallVideoNum";
            this.txtSmallVideoNum.Size = new System.Drawing.Size(180, 25);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(140, 185);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 30);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // FrmUserInfo
            // 
            this.ClientSize = new System.Drawing.Size(350, 235);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.txtActNum);
            this.Controls.Add(this.txtVideoNum);
            this.Controls.Add(this.txtSmallVideoNum);
            this.Controls.Add(this.btnSave);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmUserInfo";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "保存登录信息";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox txtUserName;
        public System.Windows.Forms.TextBox txtActNum;
        public System.Windows.Forms.TextBox txtVideoNum;
        public System.Windows.Forms.TextBox txtSmallVideoNum;
        private System.Windows.Forms.Button btnSave;
    }
}
