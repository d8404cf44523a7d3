namespace Reptil.ui
{
    partial class FrmBuy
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
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPwd = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtNewPwd = new System.Windows.Forms.TextBox();
            this.btnLogin = new System.Windows.Forms.Button();
            this.btnRegister = new System.Windows.Forms.Button();
            this.btnSendYzm = new System.Windows.Forms.Button();
            this.btnSetRePwd = new System.Windows.Forms.Button();
            this.btnModifyPwd = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(20, 23);
            this.label1.Size = new System.Drawing.Size(80, 20);
            this.label1.Text = "邮箱";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(110, 20);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(240, 25);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(20, 63);
            this.label2.Size = new System.Drawing.Size(80, 20);
            this.label2.Text = "密码";
            // 
            // txtPwd
            // 
            this.txtPwd.Location = new System.Drawing.Point(110, 60);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.Size = new System.Drawing.Size(240, 25);
            this.txtPwd.PasswordChar = '*';
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(20, 103);
            this.label3.Size = new System.Drawing.Size(80, 20);
            this.label3.Text = "验证码";
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(110, 100);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(240, 25);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(20, 143);
            this.label4.Size = new System.Drawing.Size(80, 20);
            this.label4.Text = "新密码";
            // 
            // txtNewPwd
            // 
            this.txtNewPwd.Location = new System.Drawing.Point(110, 140);
            this.txtNewPwd.Name = "txtNewPwd";
            this.txtNewPwd.Size = new System.Drawing.Size(240, 25);
            this.txtNewPwd.PasswordChar = '*';
            // 
            // btnLogin
            // 
            this.btnLogin.Location = new System.Drawing.Point(20, 190);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(105, 32);
            this.btnLogin.Text = "登录";
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // btnRegister
            // 
            this.btnRegister.Location = new System.Drawing.Point(135, 190);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(105, 32);
            this.btnRegister.Text = "注册";
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // btnSendYzm
            // 
            this.btnSendYzm.Location = new System.Drawing.Point(250, 190);
            this.btnSendYzm.Name = "btnSendYzm";
            this.btnSendYzm.Size = new System.Drawing.Size(105, 32);
            this.btnSendYzm.Text = "发送验证码";
            this.btnSendYzm.Click += new System.EventHandler(this.btnSendYzm_Click);
            // 
            // btnSetRePwd
            // 
            this.btnSetRePwd.Location = new System.Drawing.Point(20, 235);
            this.btnSetRePwd.Name = "btnSetRePwd";
            this.btnSetRePwd.Size = new System.Drawing.Size(105, 32);
            this.btnSetRePwd.Text = "重置密码";
            this.btnSetRePwd.Click += new System.EventHandler(this.btnSetRePwd_Click);
            // 
            // btnModifyPwd
            // 
            this.btnModifyPwd.Location = new System.Drawing.Point(135, 235);
            this.btnModifyPwd.Name = "btnModifyPwd";
            this.btnModifyPwd.Size = new System.Drawing.Size(105, 32);
            this.btnModifyPwd.Text = "修改密码";
            this.btnModifyPwd.Click += new System.EventHandler(this.btnModifyPwd_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(250, 235);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(105, 32);
            this.btnRefresh.Text = "刷新授权";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // FrmBuy
            // 
            this.ClientSize = new System.Drawing.Size(370, 290);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtPwd);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtNewPwd);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.btnSendYzm);
            this.Controls.Add(this.btnSetRePwd);
            this.Controls.Add(this.btnModifyPwd);
            this.Controls.Add(this.btnRefresh);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBuy";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "软件购买";
            this.Load += new System.EventHandler(this.FrmBuy_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtPwd;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtNewPwd;
        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.Button btnRegister;
        private System.Windows.Forms.Button btnSendYzm;
        private System.Windows.Forms.Button btnSetRePwd;
        private System.Windows.Forms.Button btnModifyPwd;
        private System.Windows.Forms.Button btnRefresh;
    }
}
