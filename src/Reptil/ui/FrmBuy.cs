/*
 * The licence and account dialog: login, register, verification code with password reset,
 * password change, and refreshing the logged-in user's licence, each through SysData.centerHttp.
 * Every call shows the server's msg, or the error text when the call throws. A login or refresh
 * whose reply succeeds with data becomes SysData.user.
 */
using System;
using System.Windows.Forms;
using log4net;
using Newtonsoft.Json;
using Reptil.enty;
using Reptil.util;

namespace Reptil.ui
{
    public partial class FrmBuy : Form
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(FrmBuy));

        public FrmBuy()
        {
            InitializeComponent();
        }

        private void FrmBuy_Load(object sender, EventArgs e)
        {
            txtEmail.Text = SysData.email;
            txtPwd.Text = SysData.pwd;
        }

        /// <summary>
        /// Runs one server call and shows its msg; a throw shows the error text and gives null.
        /// </summary>
        private CenterResponse<MyTzmVo> callCenter(Func<string> call)
        {
            try
            {
                CenterResponse<MyTzmVo> res = JsonConvert.DeserializeObject<CenterResponse<MyTzmVo>>(call());
                MessageBox.Show(this, res.msg, SysData.caption);
                return res;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                MessageBox.Show(this, ex.Message, SysData.caption);
                return null;
            }
        }

        private void setUser(CenterResponse<MyTzmVo> res)
        {
            if (res != null && res.getData() != null)
            {
                SysData.user = res.getData();
                SysData.loginSuccess = true;
            }
        }

        private MyTzmVo getVo()
        {
            MyTzmVo vo = new MyTzmVo();
            vo.email = txtEmail.Text.Trim();
            vo.pwd = txtPwd.Text;
            vo.tzm = MacUtil.getTeZhengMa();
            return vo;
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // Kept for tryLogin at the next start.
            SysData.email = txtEmail.Text.Trim();
            SysData.pwd = txtPwd.Text;
            SysData.saveIni();
            MyTzmVo vo = getVo();
            setUser(callCenter(() => SysData.centerHttp.login(vo)));
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            MyTzmVo vo = getVo();
            callCenter(() => SysData.centerHttp.register(vo));
        }

        private void btnSendYzm_Click(object sender, EventArgs e)
        {
            callCenter(() => SysData.centerHttp.sendYzm(txtEmail.Text.Trim()));
        }

        private void btnSetRePwd_Click(object sender, EventArgs e)
        {
            callCenter(() => SysData.centerHttp.setRePwd(txtEmail.Text.Trim(), txtCode.Text.Trim(), txtNewPwd.Text));
        }

        private void btnModifyPwd_Click(object sender, EventArgs e)
        {
            callCenter(() => SysData.centerHttp.modifyPwd(txtEmail.Text.Trim(), txtPwd.Text, txtNewPwd.Text));
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            setUser(callCenter(() => SysData.centerHttp.getTzmByMemUuid(SysData.user?.memUuid)));
        }
    }
}
