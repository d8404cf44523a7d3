/*
 * Main window of a desktop publishing assistant that queues local text and video files and hands
 * each one to a Selenium-driven Chrome session, which opens the platform page, loads a saved
 * account's cookies and fills in and submits the form. Startup reads settings and saved data, then
 * starts background tasks for usage reporting, rotating notices, an update check and a licence
 * login. One shared `driver`, the `sendFiles` queue and the `send` flag tie the buttons together:
 * start Chrome, log in and save cookies, add files, then press send. Work that blocks runs off the
 * UI thread, and every control update is routed back through `Invoke` helpers.
 */
using log4net;
using Microsoft.Win32;
using MediaPush.enty;
using MediaPush.ui;
using Newtonsoft.Json;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.UI;
using Reptil;
using Reptil.enty;
using Reptil.ui;
using Reptil.util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Ralnetro.enty;
using Ralnetro.service;
using Ralnetro.ui;
using Ralnetro.util;

namespace Ralnetro.ui
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// The one Chrome session that every login, cookie and send method uses. It stays null
        /// until `initChrome` succeeds, and the handlers that need it check for null first.
        /// </summary>
        IWebDriver driver = null;

        /// <summary>
        /// Last id handed to a queued file. It only grows as files are added and is reset to 0 only
        /// when the whole queue is cleared.
        /// </summary>
        private int curCreateSendFileNo;

        /// <summary>
        /// Run flag for the send loop, set by the send button. It is checked before each row and
        /// again after each successful post, so a stop takes effect between files and never
        /// part-way through one.
        /// </summary>
        private bool send;

        //托盘对象
        NotifyIcon notifyIcon = new NotifyIcon();

        /// <summary>
        /// Holds the cookie save and load helpers and the click-script builder used by the send
        /// methods.
        /// </summary>
        MainService mainService = new MainService();

        /// <summary>
        /// Queue shown in `dgSendAct`. Rows bind to its entries through `DataPropertyName`, so
        /// ticking the select box writes `RowSelect` back to the entry.
        /// </summary>
        private List<SendFileEnty> sendFiles = new List<SendFileEnty>();

        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public FrmMain()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Load order matters here: `getSysIni` and `loadPgData` must run before any code below
        /// reads `SysData.pgData`, such as the grids, the Chrome path and the draft checkbox.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            try
            {
                // System settings load first, because the tray text and every message below come
                // from `SysData.getMsg`.
                SysData.getSysIni();

                //加载小图标托盘
                initNotifyIcon();

                // Brings in saved page data (accounts, Chrome path, delays, draft flag), which the
                // grid binding and text fields below rely on.
                SysData.loadPgData();

                // A separate thread starts the server calls so that a slow network never holds up
                // the window from appearing.
                new Thread(loadBack).Start();

                dgSendAct.AutoGenerateColumns = false;
                dgSendAct.AllowUserToAddRows = false;

                dgUser.AutoGenerateColumns = false;
                dgUser.AllowUserToAddRows = false;

                // The account grid binds straight to `SysData.pgData.logUsers`, so it has to come
                // after `loadPgData`.
                loadDgUser();

                txtGooglePath.Text = SysData.pgData.txtGooglePath;

                cbxSaveCaoGao.Checked = SysData.pgData.cbxSaveCaoGao;

                //核查是否读取过服务端的免责声明
                SysData.checkUseRule();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void handler(string msg)
        {
            try
            {
            }
            catch(Exception e)
            {

            }
        }

        /// <summary>
        /// Starts four independent tasks and returns at once. No order is set among them, so the
        /// title may be updated by `tryLogin` before or after the notices begin.
        /// </summary>
        private void loadBack()
        {
            try
            {
                // Reports a usage start to the server and keeps the returned id in
                // `SysData.useId`.
                Task.Run(upUse);
                Task.Run(loadNotice);
                Task.Run(checkUpdate);
                Task.Run(tryLogin);
            }
            catch (Exception e)
            {
                log.Error(SysData.getMsg("e_199"), e);
            }
        }

        /// <summary>
        /// Logs in to the vendor server with the stored email, password and machine code. Only on a
        /// success reply that carries data does it store the user, set `loginSuccess` and refresh
        /// the title. Any other reply is logged along with the raw body.
        /// </summary>
        private void tryLogin()
        {
            try
            {
                MyTzmVo paramVo = new MyTzmVo();
                paramVo.email = SysData.email;
                paramVo.pwd = SysData.pwd;
                paramVo.tzm = MacUtil.getTeZhengMa();
                // The request is sent as-is, and the body is parsed as `CenterResponse<MyTzmVo>`;
                // a parse failure or network error ends up in the catch below.
                string body = SysData.centerHttp.login(paramVo);
                CenterResponse<MyTzmVo> centerResponse = JsonConvert.DeserializeObject<CenterResponse<MyTzmVo>>(body);
                if (centerResponse.success())
                {
                    if (centerResponse.getData() != null)
                    {
                        // Both the `success()` check and a non-null payload are required before
                        // `SysData.user` is replaced, so a failed login keeps the previous user,
                        // which is null at startup.
                        SysData.user = centerResponse.getData();
                        SysData.loginSuccess = true;
                        this.refMainFrmTitle();
                    }
                    else
                    {
                        log.Error(SysData.getMsg("e_85") + body);
                    }
                }
                else
                {
                    log.Error(SysData.getMsg("e_85") + body);
                }
            }
            catch (Exception e)
            {
                log.Error(SysData.getMsg("e_199"), e);
            }

            // Set after the try/catch, so it becomes true whether the login worked, failed or
            // threw, and marks only that an attempt was made.
            SysData.tryLoginExe = true;
        }

        /// <summary>
        /// Sets the window title from any thread by re-entering itself on the UI thread. The result
        /// is `msg + "   v" + version`, for example "Name  status   v1.2".
        /// </summary>
        private void updateThisText(string msg)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    this.updateThisText(msg);
                }));
                return;
            }

            this.Text = msg + "   v" + CommonUtil.getSysVer();
        }

        /// <summary>
        /// Asks the server about the current version and acts on `allowUp`: 1 offers to run the
        /// updater, 2 only logs, 3 shows the server's reason. A null or unsuccessful reply is
        /// logged with its body.
        /// </summary>
        private void checkUpdate()
        {
            string curVer = CommonUtil.getSysVer();

            string body = SysData.centerHttp.getSoftVer(curVer);
            CenterResponse<MySoftPac> softVer = JsonConvert.DeserializeObject<CenterResponse<MySoftPac>>(body);
            if (softVer != null && softVer.success() && softVer.data != null)
            {
                //允许更新才更新
                if (softVer.data.allowUp == 1)
                {
                    // `Invoke` is used because this runs on a pool thread while the dialog needs
                    // the UI thread as its owner; `Invoke` also blocks this task until the user
                    // answers.
                    this.Invoke(new Action(() =>
                    {
                        if (MessageBox.Show(this, SysData.getMsg("f_154") + curVer + Environment.NewLine + Environment.NewLine
                            + SysData.getMsg("f_533") + softVer.data.softVer + Environment.NewLine + Environment.NewLine
                            + SysData.getMsg("f_155") + softVer.data.desc + Environment.NewLine + Environment.NewLine
                            + SysData.getMsg("f_156"), SysData.getMsg("caption"),
                        MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            // Starts the updater from `prog\Up` under the app folder with three
                            // space-separated arguments: the server URL, the soft type and the
                            // fixed name "Ralnetro".
                            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(AppDomain.CurrentDomain.BaseDirectory + "prog\\Up\\UpApp.exe")
                            {
                                Arguments = WebHttp.url + " " + SysData.softType + " Ralnetro"
                            });
                        }
                    }));
                    return;

                }
                else if(softVer.data.allowUp == 2)
                {
                    // Value 2 means no prompt is shown; the code only writes an info line to the
                    // log.
                    log.Info(SysData.getMsg("f_158"));
                }
                else if (softVer.data.allowUp == 3)
                {
                    // Value 3 shows the server-supplied `reason` text in a message box, on the UI
                    // thread as above.
                    this.Invoke(new Action(() => MessageBox.Show(this, softVer.data.reason, SysData.caption)));
                    
                    return;

                }
            }
            else
            {
                log.Error(SysData.getMsg("e_85") + body);
            }
        }

        /// <summary>
        /// Shows server notices in turn, one every 20 seconds, for as long as the app runs. With
        /// three notices the order is 0, 1, 2, 0, and so on. A null reply or an empty list ends the
        /// method at once.
        /// </summary>
        private void loadNotice()
        {
            try
            {
                string body = SysData.centerHttp.getNotices();
                CenterResponse<List<NoticeEnty>> res = JsonConvert.DeserializeObject<CenterResponse<List<NoticeEnty>>>(body);
                if (res == null)
                {
                    return;
                }
                List<NoticeEnty> noticeEnties = res.getData();
                // Index of the next notice to show; it wraps to 0 once it reaches the list length.
                int no = 0;
                // Runs forever on its pool task; only an exception or an empty list ends it.
                while (noticeEnties != null && noticeEnties.Count > 0)
                {
                    if (no >= noticeEnties.Count)
                    {
                        no = 0;
                    }
                    // An empty notice is passed over, and its turn still waits, so a list of empty
                    // notices doesn't spin.
                    String msg = noticeEnties[no].noticeContent;
                    if (!String.IsNullOrEmpty(msg))
                    {
                        this.updateLblNotice(msg);
                    }
                    no++;
                    Thread.Sleep(20000);

                }

            }
            catch (Exception e)
            {
                log.Error(SysData.getMsg("e_85"), e);
            }
        }

        /// <summary>
        /// Sets the notice label from any thread by re-entering through the label's `Invoke`.
        /// </summary>
        private void updateLblNotice(string msg)
        {
            if (lblNotice.InvokeRequired)
            {
                lblNotice.Invoke(new Action(() =>
                {
                    this.updateLblNotice(msg);
                }));
                return;
            }

            lblNotice.Text = msg;

        }



        /// <summary>
        /// Registers a usage start with the machine code and version. A failure, including a null
        /// reply that breaks the `.data` access, is caught and logged, and `useId` keeps its old
        /// value.
        /// </summary>
        private void upUse()
        {
            try
            {
                string useIdBody = SysData.centerHttp.useStart(MacUtil.getTeZhengMa(), CommonUtil.getSysVer());
                // The id is stored on `SysData` so later calls made elsewhere can refer to this
                // session.
                SysData.useId = JsonConvert.DeserializeObject<CenterResponse<string>>(useIdBody).data;
            }
            catch (Exception e)
            {
                log.Error(SysData.getMsg("e_199"), e);
            }
        }

        //初始化托盘
        private void initNotifyIcon()
        {
            // Adds the tray icon: a double-click restores the window, and the right-click menu has
            // show and exit items split by a separator.
            notifyIcon.DoubleClick += NotifyIcon_DoubleClick;
            notifyIcon.Icon = CaltaRia.Properties.Resources._2;
            notifyIcon.Text = SysData.getMsg("f_767");
            notifyIcon.Visible = true;

            ContextMenuStrip menu = new ContextMenuStrip();//创建右键菜单
            menu.Items.Add(SysData.getMsg("f_179"), null, ShowFromTray);
            menu.Items.Add("-");
            menu.Items.Add(SysData.getMsg("f_180"), null, ExitApplication);

            notifyIcon.ContextMenuStrip = menu;
        }

        /// <summary>
        /// 退出应用程序
        /// </summary>
        private void ExitApplication(object sender, EventArgs e)
        {

            // The icon is disposed before the shutdown routine runs so that it does not stay in
            // the tray after the process ends.
            notifyIcon.Dispose();
            CommonUtil.closeingBack();
        }

        /// <summary>
        /// 双击托盘图标时显示
        /// </summary>
        private void NotifyIcon_DoubleClick(object sender, EventArgs e)
        {
            // `Show` is needed as well as `WindowState`, in case the form was hidden rather than
            // minimised.
            this.Show();
            this.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// 从托盘打开窗体
        /// </summary>
        private void ShowFromTray(object sender, EventArgs e)
        {
            // Only restores the window state and does not call `Show`, so it differs from the
            // double-click path above.
            this.WindowState = FormWindowState.Normal;
        }

        //窗口关闭事件
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The first close in a session is cancelled and a suggestion dialog appears, unless
            // the user chose not to see it again. `curSugShowFlag` ensures it appears once, so the
            // second close reaches `closeingBack`.
            if (!SysData.sugNextNoShow && !SysData.curSugShowFlag)
            {
                // Set before the dialog opens, so closing the form again from within the dialog's
                // flow does not show it a second time.
                SysData.curSugShowFlag = true;
                //取消退出，显示建议信息
                e.Cancel = true;

                FrmShowMsg frmShowMsg = new FrmShowMsg();
                frmShowMsg.ShowDialog();
                
                return;
            }
            CommonUtil.closeingBack();
        }

        //帮助中心链接
        private void tsmHelpCenter_Click(object sender, EventArgs e)
        {
            // Opens the help address stored in `SysData`.
            CommonUtil.openNetPage(SysData.helpAddress);
        }

        //创建桌面快捷方式
        private void tsmCreatLink_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show(this, SysData.getMsg("f_181"), SysData.getMsg("f_182"),
                        MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    return;
                }

                // Stops early if a shortcut with the same fixed name is already on the desktop, so
                // an existing link is never overwritten.
                if (File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + @"\头条助手.lnk"))
                {
                    MessageBox.Show(this, SysData.getMsg("f_183"), SysData.caption);
                    return;
                }

                // Creates a shell automation object from its CLSID through late binding
                // (`dynamic`), then uses its `SpecialFolders` and `CreateShortcut` members to
                // write a `.lnk` that points at the executable in the startup folder.
                dynamic shell = Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("72C24DD5-D70A-438B-8A42-98424B88AFB8")));
                string shortcutDir = shell.SpecialFolders.Item("Desktop") + "\\头条助手.lnk";
                dynamic shortcut = shell.CreateShortcut(shortcutDir);
                shortcut.Description = SysData.getMsg("f_161");
                shortcut.TargetPath = Application.StartupPath + @"\头条助手.exe";
                shortcut.Save();

                MessageBox.Show(this, SysData.getMsg("f_159"), SysData.caption);
            }
            catch (Exception ex)
            {
                log.Error(SysData.getMsg("e_195"), ex);
                MessageBox.Show(this, SysData.getMsg("e_196"), SysData.caption);
            }
        }


        //添加建议
        private void tsmAddSub_Click(object sender, EventArgs e)
        {
            // Shows the suggestion dialog modally, then closes and disposes it once it returns.
            FrmSug frm = new Reptil.ui.FrmSug();
            frm.ShowDialog();
            frm.Close();
            frm.Dispose();
        }

        //购买
        private void btnSoftRegister_Click(object sender, EventArgs e)
        {
            showBuy();
        }

        /// <summary>
        /// After the buy dialog closes, the title is rebuilt so any licence change made there shows
        /// up right away.
        /// </summary>
        private void showBuy()
        {
            FrmBuy frm = new Reptil.ui.FrmBuy();
            frm.ShowDialog();
            frm.Close();
            frm.Dispose();

            refMainFrmTitle();
        }



        /// <summary>
        /// Sets the progress label from any thread through its own `Invoke`.
        /// </summary>
        private void upLblDownState(string msg)
        {
            if (lblDownState.InvokeRequired)
            {
                lblDownState.Invoke(new Action(() =>
                {
                    this.upLblDownState(msg);
                }));
                return;
            }
            
            lblDownState.Text = msg;
        }

        private void btnOpenPath_Click(object sender, EventArgs e)
        {
            addResource(ResourceTypeEnum.act);
        }

        /// <summary>
        /// Rebinds the queue grid on the UI thread. Setting `DataSource` to null first forces a
        /// full refresh, because a plain `List&lt;T&gt;` raises no change events and assigning the
        /// same list again would not redraw.
        /// </summary>
        private void loadDgSendAct()
        {
            if (dgSendAct.InvokeRequired)
            {
                dgSendAct.Invoke(new Action(() =>
                {
                    this.loadDgSendAct();
                }));
                return;
            }

            dgSendAct.DataSource = null;
            ((CurrencyManager)this.BindingContext[sendFiles]).Refresh();
            dgSendAct.DataSource = sendFiles;
        }

        /// <summary>
        /// Rebinds the account grid the same way, so changes to `CurUse` or to the list itself
        /// appear on screen.
        /// </summary>
        private void loadDgUser()
        {
            if (dgUser.InvokeRequired)
            {
                dgUser.Invoke(new Action(() =>
                {
                    this.loadDgUser();
                }));
                return;
            }
            dgUser.DataSource = null;
            ((CurrencyManager)this.BindingContext[SysData.pgData.logUsers]).Refresh();
            dgUser.DataSource = SysData.pgData.logUsers;
        }

        /// <summary>
        /// Saves the cookies of whoever is logged into the browser as a named account. The name and
        /// per-type switch counts come from a dialog. An account with the same id is replaced, and
        /// the new one becomes the only current account.
        /// </summary>
        private void btnSaveCokiee_Click(object sender, EventArgs e)
        {
            try
            {
                // A running browser is required, since the cookies are read from `driver`.
                if (driver == null)
                {
                    MessageBox.Show(this, SysData.getMsg("e_87"), SysData.caption);
                    return;
                }


                LoginUserEnty user = new LoginUserEnty();
                FrmUserInfo frmUserInfo = new FrmUserInfo();
                frmUserInfo.ShowDialog();
                // Values are read before `Dispose`. `NumUtil.getInt` falls back to the entity's
                // current default when the text is not a number.
                user.UserId = frmUserInfo.txtUserName.Text;
                user.SendActNumChange = NumUtil.getInt(frmUserInfo.txtActNum.Text, user.SendActNumChange);
                user.SendVideoNumChange = NumUtil.getInt(frmUserInfo.txtVideoNum.Text, user.SendVideoNumChange);
                user.SendSmallActNumChange = NumUtil.getInt(frmUserInfo.txtSmallVideoNum.Text, user.SendSmallActNumChange);
                frmUserInfo.Dispose();

                // `saveFlag` tells a confirmed dialog from a cancelled one; on cancel nothing is
                // saved even though the fields were read.
                if (!frmUserInfo.saveFlag)
                {
                    return;
                }

                if (string.IsNullOrEmpty(user.UserId))
                {
                    MessageBox.Show(this, SysData.getMsg("f_53"), SysData.caption);
                    return;
                }

                // Cookies are written to a file named `<UserId>.tcm` through `MainService`, and
                // the returned path is what the account stores.
                user.UserCokeeFilePath = mainService.SaveCookies(driver, user.UserId + ".tcm");
                user.CurUse = true;

                // Removing any old entry with the same id keeps ids unique in `logUsers`, so
                // saving "a" twice leaves one "a" holding the newest cookies.
                var oldUser = SysData.pgData.logUsers.Find(it => it.UserId == user.UserId);
                if (oldUser != null)
                {
                    SysData.pgData.logUsers.Remove(oldUser);
                }

                // Clearing `CurUse` on all the others keeps at most one account marked current
                // once the new one is added.
                SysData.pgData.logUsers.ForEach(it => it.CurUse = false);

                SysData.pgData.logUsers.Add(user);

                this.loadDgUser();

                // Saved right away so the account survives a restart.
                SysData.savePgData();

                MessageBox.Show(this, SysData.getMsg("f_162"), SysData.caption);

            }
            catch (Exception ex)
            {
                this.txtLogConsoleExc(ex.Message);
            }

        }

        //check用户信息
        private bool checkUser()
        {
            // Checks the licence through `SysData.checkUser`; on failure it shows the reason,
            // opens the buy dialog and returns false so the caller stops.
            string msg = "";
            if (!SysData.checkUser(out msg))
            {
                MessageBox.Show(this, msg, SysData.caption);

                FrmBuy frm = new Reptil.ui.FrmBuy();
                frm.ShowDialog();
                frm.Close();
                frm.Dispose();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sends every queued row in grid order on a background task, one row at a time. It stops
        /// at the first failure or when `send` is cleared. The button label acts as the state: the
        /// start label begins a run, the running label means a click requests a stop, and the stop
        /// label ignores clicks until the run ends.
        /// </summary>
        private async void btnSendTouTiaoAct_Click(object sender, EventArgs e)
        {

            try
            {
                if (!checkUser()) { return; }
                if (dgSendAct.Rows.Count == 0)
                {
                    this.txtLogConsole(SysData.getMsg("f_534"));
                    return;
                }

                if (driver == null)
                {
                    this.txtLogConsole(SysData.getMsg("f_535"));
                    return;
                }

                // The label says a stop was already requested, so the click does nothing further;
                // the loop will see `send == false` at its next check.
                if (btnSendTouTiaoAct.Text == SysData.getMsg("f_163"))
                {
                    this.send = false;
                    return;
                }
                else if (btnSendTouTiaoAct.Text == SysData.getMsg("f_179"))
                {
                    this.send = true;
                    btnSendTouTiaoAct.Text = SysData.getMsg("f_536");
                }
                else
                {
                    this.send = false;
                    btnSendTouTiaoAct.Text = SysData.getMsg("f_163");
                    return;
                }

                // `allNum` is the row count fixed at the start, used for the progress text, for
                // example "total 5, now 2".
                int allNum = dgSendAct.Rows.Count;
                int num = 0;
                bool success = false;

                // The loop runs on the UI thread, but each row's work is awaited on a pool task,
                // so the window stays responsive during the long `Thread.Sleep` waits inside the
                // send methods.
                foreach (DataGridViewRow row in dgSendAct.Rows)
                {
                    if (!this.send)
                    {
                        break;
                    }

                    // Grid values are read here on the UI thread and captured for the task below.
                    string fileName = row.Cells["fileName"].Value.ToString();
                    int id = Convert.ToInt32(row.Cells["id"].Value);
                    // `num` is incremented inside the task, so the first row logs as 1; all
                    // logging from inside the task goes through the `Invoke` helpers.
                    await Task.Run(() =>
                    {
                        num++;
                        this.txtLogConsole(SysData.getMsg("f_180") + num.ToString() + SysData.getMsg("f_167") + fileName);
                        this.upLblDownState(SysData.getMsg("f_183") + allNum.ToString() + SysData.getMsg("f_164") + num.ToString() + SysData.getMsg("f_84"));

                        // The queue entry is found by the grid's id column, which gives the
                        // resource type that picks which send method runs.
                        SendFileEnty sendFile = sendFiles.Find(it => it.Id == id);

                        if (sendFile == null)
                        {
                            this.txtLogConsole(SysData.getMsg("e_199") + id);
                            return;
                        }
                        bool sendResult = false;

                        // Each type has its own page flow: `video` uploads an mp4, `act` fills in
                        // the article editor, and `smallVideo` posts into the short-content text
                        // box.
                        if (sendFile.ResourceType == ResourceTypeEnum.video)
                        {
                            sendResult = sendVideo(fileName);
                        }
                        else if (sendFile.ResourceType == ResourceTypeEnum.act)
                        {
                            sendResult = sendAct(fileName);
                        }
                        else if (sendFile.ResourceType == ResourceTypeEnum.smallVideo)
                        {
                            sendResult = sendSmallVideo(fileName);
                        }

                        this.txtLogConsole(SysData.getMsg("f_534") + sendResult);

                        // The cell shows the enum's description text, while the entry keeps the
                        // enum value itself. The grid is written on its own thread.
                        this.Invoke(new Action(() => row.Cells["sendState"].Value = sendResult ? SendActStateEnum.success.GetDescription() : SendActStateEnum.fail.GetDescription()));
                        if (sendFile != null)
                        {
                            sendFile.SendState = sendResult ? SendActStateEnum.success : SendActStateEnum.fail;
                        }

                        // `success` carries the row result out of the task; the code after `await`
                        // reads it to decide whether to go on.
                        success = sendResult;


                        //发送成功后等待设定的间隔
                        if (sendResult)
                        {
                            // A stop requested during the send skips the interval wait, so the
                            // loop ends sooner.
                            if (!this.send)
                            {
                                return;
                            }

                            this.txtLogConsole(SysData.getMsg("f_165") + SysData.pgData.txtSendJianGe.ToString() + SysData.getMsg("f_166"));
                            // Waits the configured interval only after a success, in seconds: a
                            // setting of 30 gives a 30000 ms pause before the next row.
                            Thread.Sleep(SysData.pgData.txtSendJianGe * 1000);
                        }

                    });

                    // Back on the UI thread after `await`, the row is redrawn to show the state
                    // cell written from the task.
                    int rowNum = dgSendAct.Rows.IndexOf(row);
                    dgSendAct.InvalidateRow(rowNum);

                    // On success the next row follows; on failure the loop ends, leaving the
                    // remaining rows unsent.
                    if (success)
                    {
                        continue;
                    }

                    break;
                }

                // Final progress text uses the starting total.
                this.upLblDownState(SysData.getMsg("e_194") + allNum.ToString() + SysData.getMsg("f_84"));

                // Usage is counted once per run and only when the last row processed succeeded;
                // the local `useNum` is bumped to match the server.
                if (success)
                {
                    SysData.centerHttp.useNumAdd();
                    SysData.user.useNum = SysData.user.useNum + 1;
                }
                this.btnSendTouTiaoAct.Text = SysData.getMsg("f_179");

            }
            catch (Exception ex)
            {
                // The label is reset on error too, so the button can start a new run.
                this.btnSendTouTiaoAct.Text = SysData.getMsg("f_179");
                this.txtLogConsoleExc(ex.Message);
            }
        }

        /// <summary>
        /// 初始化google浏览器
        /// </summary>
        private void initChrome()
        {
            // Needs the Chrome path from settings, and shows a message and returns without a
            // driver if it is empty.
            if (String.IsNullOrEmpty(SysData.pgData.txtGooglePath))
            {
                MessageBox.Show(SysData.getMsg("f_672"));
                return;
            }

            ChromeOptions opts = new ChromeOptions();
            // These options remove the automation switch and infobar, turn off web security and
            // allow mixed content for the session.
            opts.AddExcludedArgument("enable-automation");
            opts.AddArgument("disable-infobars");
            opts.AddArgument("disable-web-security");
            opts.AddArgument("allow-running-insecure-content");
            opts.AddArgument("--proxy-server=" + "");

            // Uses the user-chosen Chrome binary instead of a default install.
            opts.BinaryLocation = SysData.pgData.txtGooglePath;
            ChromeDriverService driverService = ChromeDriverService.CreateDefaultService();
            driverService.HideCommandPromptWindow = true;//隐藏命令窗口
            // Hides the chromedriver console window, then stores the new session in `driver` for
            // all later calls.
            driver = new ChromeDriver(driverService, opts);//得到驱动
        }

        /// <summary>
        /// 切换到下一个账号
        /// </summary>
        /// <param name="user"></param>
        private void changeUser(LoginUserEnty user, ResourceTypeEnum type)
        {
            //切换到下一个账号
            if (type == ResourceTypeEnum.act)
            {
                // Counts one send against the account for this resource type. Once the count
                // reaches that type's switch number, it resets to 0 and `curPlantUserNo` moves on
                // by one. With `SendActNumChange` = 3, the counts go 1, 2, 3, then reset, and the
                // next article uses the next account. The count happens before the post is tried,
                // so failed tries count too.
                user.SendActNumed++;
                if (user.SendActNumed >= user.SendActNumChange)
                {
                    user.SendActNumed = 0;
                    SysData.pgData.curPlantUserNo += 1;
                }
            }
            else if (type == ResourceTypeEnum.video)
            {
                user.SendVideoNumed++;
                if (user.SendVideoNumed >= user.SendVideoNumChange)
                {
                    user.SendVideoNumed = 0;
                    SysData.pgData.curPlantUserNo += 1;
                }
            }
            else if (type == ResourceTypeEnum.smallVideo)
            {
                user.SendSmallActNumed++;
                if (user.SendSmallActNumed >= user.SendSmallActNumChange)
                {
                    user.SendSmallActNumed = 0;
                    SysData.pgData.curPlantUserNo += 1;
                }
            }
        }

        //发送文章
        private bool sendAct(string filePath)
        {
            // Article flow: open the article page, load the current account's cookies, wait, fill
            // in the title from the file name, type into the editor, wait, then either stop (draft
            // mode) or click publish and a second button. Any exception is logged and returns
            // false.
            try
            { 
                this.txtLogConsole(SysData.getMsg("f_168"));
                // The page is opened before cookies are loaded, so the browser is on the site's
                // domain when the cookies are set.
                this.driver.Navigate().GoToUrl(SysData.touTiaoSendArcPage);

                // Returns false if no account is marked current, which happens when none has been
                // saved or loaded yet.
                LoginUserEnty curUserCookie = MainService.getCurUserCookie();
                if (curUserCookie == null)
                {
                    this.txtLogConsole(SysData.getMsg("e_88"));
                    return false;
                }

                //本次发送切换用户
                this.changeUser(curUserCookie, ResourceTypeEnum.act);

                // The account's cookie file path, taken after the rotation count has been updated
                // for this send.
                string userCokeeFilePath = curUserCookie.UserCokeeFilePath;

                mainService.LoadCookies(this.driver, userCokeeFilePath);

                this.txtLogConsole(SysData.getMsg("f_169"));
                this.txtLogConsole(SysData.getMsg("f_537") + SysData.pgData.txtLoadCookieAfter.ToString() + SysData.getMsg("f_170"));

                // Waits the configured number of seconds so the page can apply the cookies before
                // the editor is looked up.
                Thread.Sleep(SysData.pgData.txtLoadCookieAfter * 1000);

                IJavaScriptExecutor js = (IJavaScriptExecutor)driver;

                WebDriverWait wait = new WebDriverWait(this.driver, TimeSpan.FromSeconds(10));
                IWebElement titleInput = null;

                try
                {
                    // Waits up to 10 seconds for the title box to become visible; a timeout is
                    // logged and the send fails.
                    titleInput = wait.Until(ExpectedConditions.ElementIsVisible(
                        By.CssSelector(".article-title-box.draft-title-box textarea")));
                }
                catch (WebDriverTimeoutException ex)
                {
                    this.txtLogConsole(SysData.getMsg("e_89") + ex.Message);
                    return false;
                }

                string fileNameWithOutExt = Path.GetFileNameWithoutExtension(filePath);
                titleInput.SendKeys(fileNameWithOutExt);

                this.txtLogConsole(SysData.getMsg("f_171"));
                this.txtLogConsole(SysData.getMsg("f_538") + SysData.pgData.txtSetTitleAfter.ToString() + SysData.getMsg("f_172"));

                Thread.Sleep(SysData.pgData.txtSetTitleAfter * 1000);

                // The editor lives in an iframe under `.syl-editor`, which is clicked twice with
                // pauses before keys are sent to it.
                IWebElement iframe = driver.FindElement(By.CssSelector(".syl-editor iframe"));

                Thread.Sleep(1000);

                this.txtLogConsole(SysData.getMsg("f_540"));
                iframe.Click();
                Thread.Sleep(1000);

                iframe.Click();
                Thread.Sleep(1000);
                iframe.SendKeys(File.ReadAllText(filePath, System.Text.Encoding.Default));
                this.txtLogConsole(SysData.getMsg("f_541"));
                this.txtLogConsole(SysData.getMsg("f_643"));
                Thread.Sleep(2000);

                IWebElement bodyIframe = driver.FindElement(By.CssSelector("body"));
                js.ExecuteScript("arguments[0].focus();", bodyIframe);//获取焦点

                //等待内容插入成功
                Thread.Sleep(SysData.pgData.txtSetContentAfter * 1000);

                //保存到草稿箱
                if (SysData.pgData.cbxSaveCaoGao)
                {
                    // In draft mode the method returns success after the content wait, without
                    // pressing any button.
                    this.txtLogConsole(SysData.getMsg("f_173"));
                    return true;
                }

                this.txtLogConsole(SysData.getMsg("f_642"));
                //直接发布
                this.txtLogConsole(SysData.getMsg("f_174"));
                // `getTargetClick` builds a script that clicks an element found by the two class
                // arguments. It runs twice with 1 s between, then waits 5 s before the next step.
                string clickScript = mainService.getTargetClick("publish-btn", "publish-btn");
                js.ExecuteScript(clickScript);
                Thread.Sleep(1000);
                js.ExecuteScript(clickScript);
                Thread.Sleep(5000);

                this.txtLogConsole(SysData.getMsg("f_542"));
                // The second step clicks an element found by the `preview` and `checkbox-text
                // checkbox-gray` classes, also twice, after which the post counts as sent.
                clickScript = mainService.getTargetClick("preview", "checkbox-text checkbox-gray");
                js.ExecuteScript(clickScript);
                Thread.Sleep(1000);
                js.ExecuteScript(clickScript);
                Thread.Sleep(1000);

                return true;

            }
            catch (Exception ex)
            {
                this.txtLogConsoleExc(ex.Message);
            }

            return false;
        }

        /// <summary>
        /// 发送视频文件
        /// </summary>
        /// <param name="filePath"></param>
        private bool sendVideo(string filePath)
        {
            // Counts the attempts of the finish-click loop below, against the limit
            // `SysData.maxTryNum`.
            int tryNum = 0;
            try
            {
                this.txtLogConsole(SysData.getMsg("f_175"));
                // Video flow: open the upload page, load cookies, upload the file, wait for the
                // transcode text, set the title, press the first button, retry the finish step,
                // choose a radio option, then save as draft or publish.
                this.driver.Navigate().GoToUrl(SysData.touTiaoSendVideoPage);


                LoginUserEnty curUserCookie = MainService.getCurUserCookie();
                if (curUserCookie == null)
                {
                    this.txtLogConsole(SysData.getMsg("e_90"));
                    return false;
                }
                //本次发送切换用户
                this.changeUser(curUserCookie, ResourceTypeEnum.video);

                string userCokeeFilePath = curUserCookie.UserCokeeFilePath;

                mainService.LoadCookies(this.driver, userCokeeFilePath);

                this.txtLogConsole(SysData.getMsg("f_176"));
                this.txtLogConsole(SysData.getMsg("f_539") + SysData.pgData.txtLoadCookieAfter.ToString() + SysData.getMsg("f_177"));
                Thread.Sleep(SysData.pgData.txtLoadCookieAfter * 1000);


                this.txtLogConsole(SysData.getMsg("f_178"));

                IJavaScriptExecutor js = (IJavaScriptExecutor)driver;

                WebDriverWait wait = new WebDriverWait(this.driver, TimeSpan.FromSeconds(10));
                IWebElement fileInput = null;

                try
                {
                    // Selenium uploads a file when its path is typed into a file input, so the
                    // first `<input>` on the page gets the full file path. With no inputs at all,
                    // the send fails.
                    fileInput = wait.Until(ExpectedConditions.PresenceOfAllElementsLocatedBy(
                            By.XPath("//input"))).FirstOrDefault();
                    if (fileInput != null)
                    {
                        fileInput.SendKeys(filePath);
                    }
                    else
                    {
                        this.txtLogConsole(SysData.getMsg("e_198"));
                        return false;
                    }
                }
                catch (WebDriverTimeoutException ex)
                {
                    this.txtLogConsole(SysData.getMsg("e_89") + ex.Message);
                    return false;
                }

                //等待上传处理
                Thread.Sleep(1000);
                IWebElement webElement;
                do
                {
                    // Polls the tip text once a second and logs it, until it contains "转码0%",
                    // before going on; a stop ends the wait and fails the send.
                    if (!this.send)
                    {
                        return false;
                    }
                    Thread.Sleep(1000);
                    webElement = driver.FindElement(By.CssSelector("div.setting-block-article div div.tip"));
                    this.txtLogConsole(webElement.Text);
                } while (webElement.Text.IndexOf("转码0%") == -1);
                this.txtLogConsole(SysData.getMsg("f_180") + SysData.pgData.txtSetContentAfter.ToString() + SysData.getMsg("f_181"));
                Thread.Sleep(SysData.pgData.txtSetContentAfter * 1000);


                this.txtLogConsole(SysData.getMsg("f_182"));
                // The title is the file name with every copy of its extension removed:
                // `C:\v\clip.mp4` becomes `clip`.
                string fileNameStr = Path.GetFileName(filePath).Replace(Path.GetExtension(filePath), "");

                // Cut to 30 characters, so a 40-character name keeps only its first 30.
                if (fileNameStr.Length > 30)
                {
                    fileNameStr = fileNameStr.Substring(0, 30);
                }

                // The title input is cleared before typing, so any value the page filled in is
                // replaced.
                webElement = driver.FindElement(By.CssSelector("div.ant-form-item-control.has-success div div div span input"));
                Thread.Sleep(1000);
                webElement.Clear();
                webElement.SendKeys(fileNameStr);

                //等待标题设置完成
                this.txtLogConsole(SysData.getMsg("f_180") + SysData.pgData.txtSetTitleAfter.ToString() + SysData.getMsg("f_183"));
                Thread.Sleep(SysData.pgData.txtSetTitleAfter * 1000);

                this.txtLogConsole(SysData.getMsg("f_184"));
                // The first button in the right menu must show the `f_185` text, or the send fails
                // before any upload step is confirmed.
                webElement = driver.FindElement(By.CssSelector("div.rightMenu div button"));
                if (webElement.Text == SysData.getMsg("f_185"))
                {
                    js.ExecuteScript("arguments[0].focus();", webElement);//获取焦点
                    webElement.Click();
                    this.txtLogConsole(SysData.getMsg("f_186"));
                }
                else
                {
                    this.txtLogConsole(SysData.getMsg("e_199"));
                    return false;
                }

                

                //点击完成
                while (SysData.maxTryNum > tryNum)
                {
                    // Each attempt waits 1 s, then first looks for a modal footer link with the
                    // `f_187` text and clicks it. Otherwise it clicks the first primary button and
                    // looks for a warning link with the `f_188` text. Either match ends the loop.
                    tryNum++;
                    Thread.Sleep(1000);
                    try
                    {
                        // `FindElement` throws when the element is missing; the catch below
                        // swallows that, so the attempt simply counts and the loop tries again.
                        webElement = driver.FindElement(By.CssSelector("body div.modal-card.modal-card-large.modal-card-medium div footer a"));
                        if (webElement.Text == SysData.getMsg("f_187"))
                        {
                            webElement.Click();
                            this.txtLogConsole(SysData.getMsg("f_184"));
                            break;
                        }

                        // This lookup mainly throws when the right-menu primary button is missing,
                        // which moves straight to the next attempt.
                        webElement = driver.FindElement(By.CssSelector("div.rightMenu div button.ant-btn.ant-btn-primary div span"));
                        IList<IWebElement> btns = driver.FindElements(By.CssSelector("button.ant-btn.ant-btn-primary div span"));
                        if (btns != null && btns.Count > 0)
                        {
                            btns[0].Click();

                            Thread.Sleep(1000);
                            webElement = driver.FindElement(By.CssSelector("div.warn-tip a"));
                            if (webElement.Text == SysData.getMsg("f_188"))
                            {
                                webElement.Click();
                                this.txtLogConsole(SysData.getMsg("f_183"));
                                break;
                            }
                        }
                    }
                    catch (System.Exception ex)
                    {
                        // Only a console line is written; after `SysData.maxTryNum` attempts the
                        // method goes on whether or not a finish link was clicked.
                        System.Console.WriteLine(SysData.getMsg("e_91"));
                    }
                }
                

                Thread.Sleep(1000);

                // The first radio label in the upload dialog must read `f_189`; if it does not,
                // the send fails.
                webElement = driver.FindElement(By.CssSelector("div.manual-upload-modal div div.ant-radio-group label.ant-radio-wrapper"));
                if (webElement.Text == SysData.getMsg("f_189"))
                {
                    webElement.Click();
                    this.txtLogConsole(SysData.getMsg("f_190"));
                }
                else
                {
                    this.txtLogConsole(SysData.getMsg("e_92"));
                    return false;
                }

                Thread.Sleep(1000);
                webElement = driver.FindElement(By.CssSelector("div.tips-content span span"));
                // This tip is clicked only when its text matches, and is otherwise skipped without
                // failing.
                if (webElement.Text == SysData.getMsg("f_191"))
                {
                    webElement.Click();
                }
                Thread.Sleep(1000);

                // Draft mode clicks the footer link with the `f_192` text; publish mode clicks the
                // default-styled footer button with the `f_185` text. In both cases a text
                // mismatch is passed over and the method still returns true.
                if (SysData.pgData.cbxSaveCaoGao)
                {
                    webElement = driver.FindElement(By.CssSelector("div.footer-l a"));
                    
                    if (webElement.Text == SysData.getMsg("f_192"))
                    {
                        this.txtLogConsole(SysData.getMsg("f_193"));
                        webElement.Click();
                    }

                }
                else
                {
                    webElement = driver.FindElement(By.CssSelector("div.footer-l a.ant-btn.ant-btn-default"));
                    if (webElement.Text == SysData.getMsg("f_185"))
                    {
                        this.txtLogConsole(SysData.getMsg("f_99"));

                        webElement.Click();
                    }
                    
                }
                // Success here means the steps ran without throwing, not that the platform
                // confirmed the post.
                return true;

            }
            catch (Exception ex)
            {
                this.txtLogConsoleExc(ex.Message);
            }

            return false;
        }

        //发送小视频
        private bool sendSmallVideo(string filePath)
        {
            try
            {
                this.txtLogConsole(SysData.getMsg("f_194"));
                // Short-content flow: open the page, load cookies, wait, pick the content-type tab
                // whose text is `f_196`, type into the text area, wait, then run the click script
                // for the right-menu button.
                this.driver.Navigate().GoToUrl(SysData.touTiaoSmallVideoPage);

                LoginUserEnty curUserCookie = MainService.getCurUserCookie();
                if (curUserCookie == null)
                {
                    this.txtLogConsole(SysData.getMsg("e_95"));
                    return false;
                }
                //本次发送切换用户
                this.changeUser(curUserCookie, ResourceTypeEnum.smallVideo);
                string userCokeeFilePath = curUserCookie.UserCokeeFilePath;

                mainService.LoadCookies(this.driver, userCokeeFilePath);

                this.txtLogConsole(SysData.getMsg("f_195"));
                this.txtLogConsole(SysData.getMsg("f_540") + SysData.pgData.txtLoadCookieAfter.ToString() + SysData.getMsg("f_166"));
                Thread.Sleep(SysData.pgData.txtLoadCookieAfter * 1000);


                // The type tabs are read before the 1 s pause; an empty result fails the send.
                var typeBtns = driver.FindElements(By.CssSelector("div.ant-radio-group div.ant-radio-button-wrapper"));

                Thread.Sleep(1000);
                if (typeBtns == null || typeBtns.Count == 0)
                {
                    this.txtLogConsole(SysData.getMsg("e_199"));
                    return false;
                }

                // Only the first tab with matching text is clicked; if none matches, the page's
                // default tab stays selected.
                for (int no = 0; no < typeBtns.Count; no++)
                {
                    if (typeBtns[no].Text == SysData.getMsg("f_196"))
                    {
                        this.txtLogConsole(SysData.getMsg("f_197"));
                        typeBtns[no].Click();
                        Thread.Sleep(1000);
                        break;
                    }
                }

                // The file's text is typed into the first text area under `div.ant-input-group`.
                IWebElement textarea = driver.FindElement(By.CssSelector("div.ant-input-group textarea"));
                textarea.SendKeys(File.ReadAllText(filePath, System.Text.Encoding.Default));
                this.txtLogConsole(SysData.getMsg("f_198"));

                this.txtLogConsole(SysData.getMsg("f_172") + SysData.pgData.txtSetContentAfter.ToString() + SysData.getMsg("f_184"));
                IJavaScriptExecutor js = (IJavaScriptExecutor)driver;


                //等待内容插入成功
                Thread.Sleep(SysData.pgData.txtSetContentAfter * 1000);

                //保存到草稿箱
                if (SysData.pgData.cbxSaveCaoGao)
                {
                    //保存草稿箱，默认是直接发布
                    string clickScript = mainService.getTargetClick("rightMenu", "btn btn-default btn-default");
                    js.ExecuteScript(clickScript);
                    this.txtLogConsole(SysData.getMsg("f_199"));
                }
                else
                {
                    string clickScript = mainService.getTargetClick("rightMenu", "btn btn-default btn-default");
                    js.ExecuteScript(clickScript);
                    this.txtLogConsole(SysData.getMsg("f_185"));
                }


                Thread.Sleep(1000);
                


                // As with video, true means every step ran without an exception.
                return true;

            }
            catch (Exception ex)
            {
                this.txtLogConsoleExc(ex.Message);
            }

            return false;

        }



        /// <summary>
        /// 打开用户登陆页面
        /// </summary>
        private void openTouTiaoLogin(bool haveCookie)
        {
            // Runs on a pool task from both login buttons. It opens the login page, and when
            // `haveCookie` is set it marks the chosen account as the only current one and loads
            // its cookies into the browser.
            try
            {
                if (driver == null)
                {
                    MessageBox.Show(SysData.getMsg("e_199"));
                    return;
                }

                // Navigation comes first so that the page is on the platform's domain when cookies
                // are loaded.
                this.driver.Navigate().GoToUrl(SysData.touTiaoLoginPage);

                if (haveCookie)
                {
                    LoginUserEnty user = null;

                    // The selected grid row wins. With no selection it falls back to the account
                    // already marked current, and with neither it logs and stops.
                    if (dgUser.CurrentCell != null)
                    {
                        string userId = dgUser.Rows[dgUser.CurrentCell.RowIndex].Cells["CodeKeyCol"].Value.ToString();
                        user = SysData.pgData.logUsers.Find(it => it.UserId == userId);
                    }
                    else
                    {
                        user = MainService.getCurUserCookie();
                    }

                    if (user == null)
                    {
                        this.txtLogConsole(SysData.getMsg("e_97"));
                        return;
                    }

                    //选中当前用户
                    SysData.pgData.logUsers.ForEach(it => it.CurUse = false);
                    // The loaded account becomes the only current one, which is the one the send
                    // methods will use next.
                    user.CurUse = true;
                    this.loadDgUser();

                    //加载文件
                    mainService.LoadCookies(driver, user.UserCokeeFilePath);
                }

            }
            catch (Exception ex)
            {
                log.Error(ex);
                this.txtLogConsoleExc(ex.Message);
            }

        }

        /// <summary>
        /// Builds the title from licence status: 1 shows the usage limit `maxUse`, 2 shows the paid
        /// text plus the expiry in local time if set. Null user or status shows the unlicensed text
        /// with `maxUse`.
        /// </summary>
        private void refMainFrmTitle()
        {
            // `status` is nullable, so it is checked before it is compared.
            if(SysData.user != null && SysData.user.status != null)
            {
                if (SysData.user.status == 1)
                {
                    this.updateThisText(SysData.formTxt + "  " + SysData.getMsg("f_200") + SysData.maxUse.ToString() + SysData.getMsg("f_201"));
                }
                else if (SysData.user.status == 2)
                {
                    String info = SysData.formTxt + "  " + SysData.getMsg("f_202");
                    if (SysData.user.limitTime != null)
                    {
                        info += SysData.getMsg("f_203") + SysData.user.limitTime.Value.ToLocalTime().ToString();

                    }
                    this.updateThisText(info);
                }
            }
            else
            {
                this.updateThisText(SysData.formTxt + "  " + SysData.getMsg("f_204") + SysData.maxUse.ToString() + SysData.getMsg("f_201"));
            }
        }

        private void btnOpenTouTiao_Click(object sender, EventArgs e)
        {
            // Runs off the UI thread because navigation and cookie loading block until the page
            // loads.
            Task.Run(() =>
            {
                openTouTiaoLogin(true);
            });
        }

        private void btnInitChore_Click(object sender, EventArgs e)
        {
            try
            {
                // Exceptions from starting Chrome, such as a bad path or a driver mismatch, are
                // shown in the log box and written to the file log.
                this.initChrome();
            }
            catch (System.Exception ex)
            {
                this.txtLogConsoleExc(ex.Message);
                log.Error(ex);
            }
        }

        private void btnClearAct_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show(this, SysData.getMsg("f_205"), SysData.caption,
                        MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Resetting the counter as well means the next added file gets id 1 again.
                    curCreateSendFileNo = 0;
                    dgSendAct.DataSource = null;
                    sendFiles.Clear();
                }
            }
            catch (Exception ex)
            {
                this.txtLogConsoleExc(ex.Message);
            }
        }

        private void btnDelAct_Click(object sender, EventArgs e)
        {
            try
            {
                // Selection comes from each entry's `RowSelect`, which the checkbox column binds
                // to.
                List<SendFileEnty> selects = sendFiles.FindAll(it => it.RowSelect);
                if (selects == null || selects.Count == 0)
                {
                    MessageBox.Show(this, SysData.getMsg("f_206"), SysData.caption);
                    return;
                }

                if (MessageBox.Show(this, SysData.getMsg("f_207") + selects.Count.ToString() + SysData.getMsg("f_208"), SysData.caption,
                        MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Builds a new list of unselected entries and assigns it. Ids are not
                    // renumbered, so deleting id 2 from 1, 2, 3 leaves 1 and 3.
                    sendFiles = sendFiles.FindAll(it => !it.RowSelect);
                    this.loadDgSendAct();
                }
            }
            catch (Exception ex)
            {
                this.txtLogConsoleExc(ex.Message);
            }
        }

        /// <summary>
        /// Prefixes the `e_98` message to exception text and writes it to the log box.
        /// </summary>
        private void txtLogConsoleExc(string str)
        {
            this.txtLogConsole(SysData.getMsg("e_98") + str);
        }


        private void txtLogConsole(string str)
        {
            // Safe to call from any thread: it re-enters on the UI thread through the text box's
            // `Invoke`.
            if (txtLog.InvokeRequired)
            {
                txtLog.Invoke(new Action(() =>
                {
                    this.txtLogConsole(str);
                }));
                return;
            }

            // Each message becomes one line, and the box scrolls so the newest line stays in view.
            str = str + Environment.NewLine;


            this.txtLog.AppendText(str);

            this.txtLog.ScrollToCaret();
        }



        private void btnDelUser_Click(object sender, EventArgs e)
        {
            // Finds the account by the id cell in the `CodeKeyCol` column, removes it and saves.
            // With no current cell, it only shows a message.
            if (dgUser.CurrentCell != null)
            {
                string userId = dgUser.Rows[dgUser.CurrentCell.RowIndex].Cells["CodeKeyCol"].Value.ToString();
                LoginUserEnty user = SysData.pgData.logUsers.Find(it => it.UserId == userId);
                if (user != null)
                {
                    SysData.pgData.logUsers.Remove(user);
                    SysData.savePgData();
                }

                this.loadDgUser();
            }
            else
            {
                MessageBox.Show(this, SysData.getMsg("e_190"), SysData.caption, MessageBoxButtons.OK);
            }
        }

        private void btnNoCookieLogin_Click(object sender, EventArgs e)
        {
            // Opens the login page without loading cookies, so the user can sign in by hand and
            // save the session afterwards.
            Task.Run(() =>
            {
                openTouTiaoLogin(false);
            });
        }

        private void btnAddVideo_Click(object sender, EventArgs e)
        {
            addResource(ResourceTypeEnum.video);
        }

        /// <summary>
        /// Adds picked files to the queue as the given type. Articles and short content take
        /// `.txt`, videos take `.mp4`. Multiple files can be picked, and each path is added only
        /// once.
        /// </summary>
        private void addResource(ResourceTypeEnum type)
        {
            try
            {
                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                // Short content uses the same text filter as articles.
                if (type == ResourceTypeEnum.act || type == ResourceTypeEnum.smallVideo)
                {
                    openFileDialog1.Filter = "文本（*.txt）|*.txt";
                }
                else if (type == ResourceTypeEnum.video)
                {
                    openFileDialog1.Filter = "视频（*.mp4）|*.mp4";
                }

                openFileDialog1.RestoreDirectory = true;//还原对话框路径  
                openFileDialog1.Multiselect = true;//可否多选,多选结果存入FileNames
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    string[] files = openFileDialog1.FileNames;
                    foreach (string file in files)
                    {
                        // Duplicates are matched by full path: picking `a.txt` twice adds one row,
                        // while the same name in two folders adds two.
                        if (!sendFiles.Exists(it => it.FileName == file))
                        {
                            // The id grows only for new files; picking a, b, then a and c again
                            // gives ids 1, 2, 3, with c as 3.
                            curCreateSendFileNo++;
                            SendFileEnty sendFileEnty = new SendFileEnty();
                            sendFileEnty.FileName = file;
                            sendFileEnty.Id = curCreateSendFileNo;
                            sendFileEnty.ResourceType = type;

                            sendFiles.Add(sendFileEnty);
                        }

                    }
                    this.loadDgSendAct();
                }
            }
            catch (Exception ex)
            {
                this.txtLogConsoleExc(ex.Message);
            }

            return;
        }

        private void btnAddSmallVideo_Click(object sender, EventArgs e)
        {
            addResource(ResourceTypeEnum.smallVideo);
        }

        private void btnSetGooglePath_Click(object sender, EventArgs e)
        {
            try
            {
                // Picks the Chrome executable, stores it on `pgData` and saves right away. An
                // empty result changes nothing.
                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                openFileDialog1.Filter = SysData.getMsg("f_209");
                openFileDialog1.FilterIndex = 1;
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    string googlePath = openFileDialog1.FileName;
                    if (!string.IsNullOrEmpty(googlePath))
                    {
                        txtGooglePath.Text = googlePath;
                        SysData.pgData.txtGooglePath = googlePath;
                        SysData.savePgData();
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void cbxSaveCaoGao_CheckedChanged(object sender, EventArgs e)
        {
            // Saves on every change. Setting `Checked` during load also raises this event when the
            // value changes, which writes the loaded value straight back.
            SysData.pgData.cbxSaveCaoGao = cbxSaveCaoGao.Checked;
            SysData.savePgData();
        }

        private void lblDownGoogle_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the address held in message `f_210`.
            CommonUtil.openNetPage(SysData.getMsg("f_210"));

        }

        private void tsmGuanWang_Click(object sender, EventArgs e)
        {
            CommonUtil.openNetPage(SysData.getMsg("f_211"));
        }

        private void tsmSetParam_Click(object sender, EventArgs e)
        {
            // Opens the settings dialog modally, then closes and disposes it.
            FrmSet frm = new FrmSet();
            frm.ShowDialog();
            frm.Close();
            frm.Dispose();
        }

        private void tsmMianZe_Click(object sender, EventArgs e)
        {
            // Shows the disclaimer dialog modally, then closes and disposes it.
            FrmUseRule frmUseRule = new FrmUseRule();
            frmUseRule.ShowDialog();
            frmUseRule.Close();
            frmUseRule.Dispose();
        }
    }
}
