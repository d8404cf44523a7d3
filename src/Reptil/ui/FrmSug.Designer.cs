namespace Reptil.ui
{
    partial class FrmSug
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // The previews' images keep their files open until they are disposed.
                foreach (System.Windows.Forms.Control item in flowLayoutPanel.Controls)
                {
                    ((System.Windows.Forms.PictureBox)item).Image.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSug));
            this.btnComit = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.txtSugContent = new System.Windows.Forms.RichTextBox();
            this.subType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnAddImg = new System.Windows.Forms.Button();
            this.lblMsg = new System.Windows.Forms.Label();
            this.lblLog = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnComit
            // 
            this.btnComit.Location = new System.Drawing.Point(712, 586);
            this.btnComit.Name = "btnComit";
            this.btnComit.Size = new System.Drawing.Size(75, 23);
            this.btnComit.TabIndex = 0;
            this.btnComit.Text = "提交";
            this.btnComit.UseVisualStyleBackColor = true;
            this.btnComit.Click += new System.EventHandler(this.btnComit_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.flowLayoutPanel);
            this.groupBox1.Controls.Add(this.txtSugContent);
            this.groupBox1.Location = new System.Drawing.Point(13, 68);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(921, 497);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "反馈内容";
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.AutoScroll = true;
            this.flowLayoutPanel.AutoScrollMargin = new System.Drawing.Size(10, 10);
            this.flowLayoutPanel.AutoScrollMinSize = new System.Drawing.Size(10, 10);
            this.flowLayoutPanel.Location = new System.Drawing.Point(8, 275);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new System.Drawing.Size(905, 216);
            this.flowLayoutPanel.TabIndex = 3;
            // 
            // txtSugContent
            // 
            this.txtSugContent.Location = new System.Drawing.Point(8, 24);
            this.txtSugContent.Name = "txtSugContent";
            this.txtSugContent.Size = new System.Drawing.Size(905, 245);
            this.txtSugContent.TabIndex = 2;
            this.txtSugContent.Text = "";
            // 
            // subType
            // 
            this.subType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.subType.FormattingEnabled = true;
            this.subType.Items.AddRange(new object[] {
            "导入问题",
            "视频问题",
            "功能异常",
            "其他"});
            this.subType.Location = new System.Drawing.Point(131, 25);
            this.subType.Name = "subType";
            this.subType.Size = new System.Drawing.Size(210, 23);
            this.subType.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(28, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 15);
            this.label1.TabIndex = 4;
            this.label1.Text = "问题类型：";
            // 
            // btnAddImg
            // 
            this.btnAddImg.Location = new System.Drawing.Point(576, 586);
            this.btnAddImg.Name = "btnAddImg";
            this.btnAddImg.Size = new System.Drawing.Size(90, 23);
            this.btnAddImg.TabIndex = 5;
            this.btnAddImg.Text = "添加图片";
            this.btnAddImg.UseVisualStyleBackColor = true;
            this.btnAddImg.Click += new System.EventHandler(this.btnAddImg_Click);
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.BackColor = System.Drawing.SystemColors.Control;
            this.lblMsg.ForeColor = System.Drawing.Color.Brown;
            this.lblMsg.Location = new System.Drawing.Point(18, 590);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(307, 15);
            this.lblMsg.TabIndex = 9;
            this.lblMsg.Text = "最多可上传8张图片，右键点击图片可删除";
            // 
            // lblLog
            // 
            this.lblLog.AutoSize = true;
            this.lblLog.Location = new System.Drawing.Point(332, 590);
            this.lblLog.Name = "lblLog";
            this.lblLog.Size = new System.Drawing.Size(0, 15);
            this.lblLog.TabIndex = 10;
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(823, 586);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(90, 23);
            this.btnExit.TabIndex = 11;
            this.btnExit.Text = "退出";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // FrmSug
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(939, 639);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.lblLog);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.btnAddImg);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.subType);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnComit);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSug";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "意见反馈";
            this.Load += new System.EventHandler(this.FrmSug_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnComit;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox subType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnAddImg;
        private System.Windows.Forms.RichTextBox txtSugContent;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Label lblLog;
        private System.Windows.Forms.Button btnExit;
    }
}
