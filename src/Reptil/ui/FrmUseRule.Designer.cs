namespace Reptil.ui
{
    partial class FrmUseRule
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUseRule));
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.btnTongYi = new System.Windows.Forms.Button();
            this.btnBuTongYi = new System.Windows.Forms.Button();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(22, 624);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(164, 19);
            this.checkBox1.TabIndex = 1;
            this.checkBox1.Text = "我已阅读并同意以上协议";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // btnTongYi
            // 
            this.btnTongYi.Location = new System.Drawing.Point(315, 646);
            this.btnTongYi.Name = "btnTongYi";
            this.btnTongYi.Size = new System.Drawing.Size(75, 23);
            this.btnTongYi.TabIndex = 2;
            this.btnTongYi.Text = "同意";
            this.btnTongYi.UseVisualStyleBackColor = true;
            this.btnTongYi.Click += new System.EventHandler(this.btnTongYi_Click);
            // 
            // btnBuTongYi
            // 
            this.btnBuTongYi.Location = new System.Drawing.Point(468, 646);
            this.btnBuTongYi.Name = "btnBuTongYi";
            this.btnBuTongYi.Size = new System.Drawing.Size(75, 23);
            this.btnBuTongYi.TabIndex = 3;
            this.btnBuTongYi.Text = "不同意";
            this.btnBuTongYi.UseVisualStyleBackColor = true;
            this.btnBuTongYi.Click += new System.EventHandler(this.btnBuTongYi_Click);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new System.Drawing.Point(12, 12);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(863, 596);
            this.webBrowser1.TabIndex = 4;
            this.webBrowser1.Url = new System.Uri("", System.UriKind.Relative);
            // 
            // FrmUseRule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(887, 701);
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.btnBuTongYi);
            this.Controls.Add(this.btnTongYi);
            this.Controls.Add(this.checkBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmUseRule";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "用户协议";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmUseRule_FormClosing);
            this.Load += new System.EventHandler(this.FrmUseRule_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Button btnTongYi;
        private System.Windows.Forms.Button btnBuTongYi;
        private System.Windows.Forms.WebBrowser webBrowser1;
    }
}
