namespace MediaPush.ui
{
    partial class FrmShowMsg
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
            this.lblMsg = new System.Windows.Forms.Label();
            this.cbxNoShow = new System.Windows.Forms.CheckBox();
            this.btnSug = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMsg
            // 
            this.lblMsg.Location = new System.Drawing.Point(20, 20);
            this.lblMsg.Size = new System.Drawing.Size(360, 50);
            this.lblMsg.Text = "使用中遇到问题或有好的建议，欢迎提交给我们。";
            // 
            // cbxNoShow
            // 
            this.cbxNoShow.Location = new System.Drawing.Point(20, 80);
            this.cbxNoShow.Name = "cbxNoShow";
            this.cbxNoShow.Size = new System.Drawing.Size(200, 24);
            this.cbxNoShow.Text = "下次不再显示";
            this.cbxNoShow.CheckedChanged += new System.EventHandler(this.cbxNoShow_CheckedChanged);
            // 
            // btnSug
            // 
            this.btnSug.Location = new System.Drawing.Point(160, 120);
            this.btnSug.Name = "btnSug";
            this.btnSug.Size = new System.Drawing.Size(100, 30);
            this.btnSug.Text = "提交建议";
            this.btnSug.Click += new System.EventHandler(this.btnSug_Click);
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(280, 120);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(100, 30);
            this.btnBack.Text = "返回";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // FrmShowMsg
            // 
            this.ClientSize = new System.Drawing.Size(400, 170);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.cbxNoShow);
            this.Controls.Add(this.btnSug);
            this.Controls.Add(this.btnBack);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmShowMsg";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "提示";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.CheckBox cbxNoShow;
        private System.Windows.Forms.Button btnSug;
        private System.Windows.Forms.Button btnBack;
    }
}
