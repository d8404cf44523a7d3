/*
 * Runs FrmMain's private handlers as clicks would, through VendorFixture's Call and Field and
 * through Ui, which answers the dialogs a handler opens, while chromedriver drives chromium
 * against the vendor server's /mp/ pages. The constructor points SysData's four page addresses
 * there, saves into a fresh temp folder, zeroes the waits and sets a logged-in user, and Dispose
 * quits the driver and clears that user. Tests that need the browser call StartBrowser first.
 * Results are read from the form's queue and grid, from pgData, from /mp/posts and from the
 * vendor's recorded state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using MediaPush.enty;
using MediaPush.ui;
using Newtonsoft.Json.Linq;
using OpenQA.Selenium;
using Ralnetro.ui;
using Ralnetro.util;
using Reptil;
using Reptil.enty;
using Xunit;

namespace CaltaRia.Tests
{
    /// <summary>
    /// The accounts and the queue through the main window's own handlers, with chromium driven by
    /// chromedriver against the platform's stand-in pages that the vendor stand-in serves.
    /// </summary>
    [Collection("SysData")]
    public class BrowserTests : IDisposable
    {
        private const string Mp = "http://127.0.0.1:8080/mp/";
        /// <summary>
        /// A folder per test, since xUnit builds a new instance for each test; as SysData.savePath
        /// it receives the saved cookie files.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "browser-test-" + Guid.NewGuid().ToString("N"));
        private readonly FrmMain frm = new FrmMain();
        private readonly VendorFixture vendor;
        private IWebDriver driver;

        public BrowserTests(VendorFixture vendor)
        {
            this.vendor = vendor;
            Directory.CreateDirectory(dir);
            // Reading Handle makes WinForms create the form's window before any handler runs.
            IntPtr handle = frm.Handle;
            SysData.touTiaoLoginPage = Mp + "login";
            SysData.touTiaoSendArcPage = Mp + "article";
            SysData.touTiaoSendVideoPage = Mp + "video";
            SysData.touTiaoSmallVideoPage = Mp + "short";
            SysData.savePath = dir;
            // Zero waits and a send gap of one keep a queued run short; txtGooglePath stays unset
            // until StartBrowser.
            SysData.pgData = new DownPic.PgData { txtLoadCookieAfter = 0, txtSetTitleAfter = 0, txtSetContentAfter = 0, txtSendJianGe = 1 };
            // These take the place of a server login, so the handlers run as for a logged-in user.
            SysData.user = new MyTzmVo { status = 1, useNum = 0 };
            SysData.loginSuccess = true;
        }

        public void Dispose()
        {
            driver?.Quit();
            frm.Dispose();
            SysData.user = null;
            SysData.loginSuccess = false;
        }

        private void StartBrowser()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // Climbs parent folders until one holds stubs/chromium.sh; trimming a trailing '/'
            // lets GetDirectoryName step up from a folder path.
            while (!File.Exists(Path.Combine(root, "stubs", "chromium.sh")))
            {
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            }
            // The dialog's filter, as the start script sets it.
            Environment.SetEnvironmentVariable("f_209", "f_209|*");
            string chromium = Path.Combine(root, "stubs", "chromium.sh");
            // The path dialog is answered with the script, and the assertion checks that the
            // handler stored it in pgData.
            Run("btnSetGooglePath_Click", form => Ui.ChooseFile(form, chromium));
            Assert.Equal(chromium, SysData.pgData.txtGooglePath);
            // Called with no dialog answered; the driver it creates is then read from the form's
            // private driver field.
            VendorFixture.Call(frm, "btnInitChore_Click", null, EventArgs.Empty);
            driver = VendorFixture.Field<IWebDriver>(frm, "driver");
        }

        /// <summary>Runs a handler as a click would, answering the dialogs it opens.</summary>
        private void Run(string handler, Action<Form> answer, Func<bool> done = null, params object[] args)
        {
            // With no extra arguments the handler gets (null, EventArgs.Empty) like a click; in
            // Add's call (null, type) the null fills done and type becomes the only argument.
            Ui.Run(frm, () => VendorFixture.Call(frm, handler, args.Length > 0 ? args : new object[] { null, EventArgs.Empty }), answer, done);
        }

        private static void Yes(Form form)
        {
            Ui.Click(form, "Yes");
        }

        private void SignIn(string name)
        {
            // Opens the login page with false, then signs in through its name field and login
            // button; the server shows later pages to the name kept in the cookie.
            VendorFixture.Call(frm, "openTouTiaoLogin", false);
            driver.FindElement(By.Id("name")).SendKeys(name);
            driver.FindElement(By.Id("login")).Click();
        }

        private void SaveAccount(string name)
        {
            // FrmUserInfo gets the account name and its 保存 button; any other dialog, such as a
            // message when nothing can be saved, is closed.
            Run("btnSaveCokiee_Click", form =>
            {
                if (form is FrmUserInfo info)
                {
                    info.txtUserName.Text = name;
                    Ui.Click(info, "保存");
                }
                else
                {
                    form.Close();
                }
            });
        }

        private string TextFile(string name, string text)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, text);
            return path;
        }

        private void Add(ResourceTypeEnum type, params string[] paths)
        {
            foreach (string path in paths)
            {
                // One addResource call per path, answering the file dialog with that path, so a
                // repeated path is offered again.
                Run("addResource", form => Ui.ChooseFile(form, path), null, type);
            }
        }

        private List<SendFileEnty> Queue => VendorFixture.Field<List<SendFileEnty>>(frm, "sendFiles");

        private static JArray Posts()
        {
            // The server keeps every submission for as long as it runs, so tests count this list
            // first and skip that many to see only their own posts.
            return JArray.Parse(new WebClient { Encoding = System.Text.Encoding.UTF8 }.DownloadString(Mp + "posts"));
        }

        private void Send()
        {
            Button btn = VendorFixture.Field<Button>(frm, "btnSendTouTiaoAct");
            // Closes any dialog the run opens and treats the run as done once the button's text is
            // back to the f_179 message.
            Run("btnSendTouTiaoAct_Click", form => form.Close(), () => btn.Text == SysData.getMsg("f_179"));
        }

        private string State(int row)
        {
            // Convert.ToString gives "" for an empty cell, which tests expect for a row the run
            // never reached.
            return Convert.ToString(VendorFixture.Field<DataGridView>(frm, "dgSendAct").Rows[row].Cells["sendState"].Value);
        }

        [Fact]
        public void QueueTakesEachPathOnceDeletesSelectedAndClears()
        {
            // a is added twice; the second a must be dropped, ids 1 to 3 given in order and the
            // video keep its type.
            string a = TextFile("a.txt", "a"), b = TextFile("b.txt", "b");
            Add(ResourceTypeEnum.act, a, b, a);
            Add(ResourceTypeEnum.video, TextFile("v.mp4", "v"));
            Assert.Equal(new[] { a, b, Path.Combine(dir, "v.mp4") }, Queue.Select(it => it.FileName));
            Assert.Equal(new[] { 1, 2, 3 }, Queue.Select(it => it.Id));
            Assert.Equal(ResourceTypeEnum.video, Queue[2].ResourceType);

            // The row with id 2 is marked through RowSelect; after the delete the ids stay 1 and
            // 3, not renumbered.
            Queue[1].RowSelect = true;
            Run("btnDelAct_Click", Yes);
            Assert.Equal(new[] { 1, 3 }, Queue.Select(it => it.Id));
            DataGridView grid = VendorFixture.Field<DataGridView>(frm, "dgSendAct");
            // A current cell is set before clearing, yet the clear must empty the whole queue; b
            // added afterwards must be the only grid row and no e_98 message may reach the log.
            grid.CurrentCell = grid.Rows[1].Cells["fileName"];
            Run("btnClearAct_Click", Yes);
            Assert.Empty(Queue);
            Add(ResourceTypeEnum.act, b);
            Assert.Equal(new[] { b }, grid.Rows.Cast<DataGridViewRow>().Select(it => it.Cells["fileName"].Value));
            Assert.DoesNotContain(SysData.getMsg("e_98"), VendorFixture.Field<RichTextBox>(frm, "txtLog").Text);

            // Checking the draft box alone must write the settings file, with no save click.
            VendorFixture.Field<CheckBox>(frm, "cbxSaveCaoGao").Checked = true;
            Assert.Contains("\"cbxSaveCaoGao\":true", File.ReadAllText(Application.StartupPath + MetaData.p_Reptil("PnvityBlxG")));
        }

        [Fact]
        public void LoginSavedAsAccountThenLoadedAndDeleted()
        {
            string shown = null;
            // No chromium path is set yet, so initialising must show a message holding f_672, and
            // saving an account with no browser must store nothing.
            Run("btnInitChore_Click", form => { shown = Ui.MessageText(form); form.Close(); });
            Assert.Contains("f_672", shown);
            SaveAccount("nobrowser");
            Assert.Empty(SysData.pgData.logUsers);
            StartBrowser();
            SignIn("alice");
            // With the browser open an empty name still saves nothing; bob saved twice must give
            // one entry, and the last saved account is current.
            SaveAccount("");
            Assert.Empty(SysData.pgData.logUsers);
            SaveAccount("alice");
            SignIn("bob");
            SaveAccount("bob");
            SaveAccount("bob");
            Assert.Equal(new[] { "alice", "bob" }, SysData.pgData.logUsers.Select(it => it.UserId));
            Assert.Equal(new[] { false, true }, SysData.pgData.logUsers.Select(it => it.CurUse));
            // The cookie file is named after the account in savePath; backslashes become '/' so
            // either separator compares equal.
            Assert.Equal(Path.Combine(dir, "alice.tcm"), SysData.pgData.logUsers[0].UserCokeeFilePath.Replace('\\', '/'));
            Assert.Contains("\"UserId\":\"bob\"", File.ReadAllText(Application.StartupPath + MetaData.p_Reptil("PnvityBlxG")));

            // With the browser's cookies gone, opening the login page with true for the selected
            // row must load alice's saved cookies, so the page shows her signed in and she becomes
            // current.
            driver.Manage().Cookies.DeleteAllCookies();
            DataGridView grid = VendorFixture.Field<DataGridView>(frm, "dgUser");
            grid.CurrentCell = grid.Rows[0].Cells["CodeKeyCol"];
            VendorFixture.Call(frm, "openTouTiaoLogin", true);
            Assert.Equal("已登录：alice", driver.FindElement(By.Id("who")).Text);
            Assert.Equal(new[] { true, false }, SysData.pgData.logUsers.Select(it => it.CurUse));

            grid.CurrentCell = grid.Rows[1].Cells["CodeKeyCol"];
            VendorFixture.Call(frm, "btnDelUser_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "alice" }, SysData.pgData.logUsers.Select(it => it.UserId));
            Assert.Equal(new[] { "alice" }, grid.Rows.Cast<DataGridViewRow>().Select(it => it.Cells["CodeKeyCol"].Value));
        }

        [Fact]
        public void QueueIsSentInOrderUnderAlternatingAccountsThenAsDrafts()
        {
            StartBrowser();
            SignIn("alice");
            SaveAccount("alice");
            SignIn("bob");
            SaveAccount("bob");
            Add(ResourceTypeEnum.act, TextFile("a1.txt", "first line\nsecond line"), TextFile("a2.txt", "article two"));
            Add(ResourceTypeEnum.video, TextFile("v.mp4", "video bytes"));
            Add(ResourceTypeEnum.smallVideo, TextFile("s.txt", "short text"));
            int before = Posts().Count;
            // The vendor counts uses per MacUtil.getTeZhengMa() value; 0 when it has none yet.
            int useNum = (int?)vendor.State()["useNums"][Reptil.util.MacUtil.getTeZhengMa()] ?? 0;

            Send();
            JArray posts = new JArray(Posts().Skip(before));
            // Posts follow queue order, each from its own page kind, all published while the draft
            // box is off; titles are file names without extension and article text is the whole
            // file, newline included.
            Assert.Equal(new[] { "article", "article", "video", "short" }, posts.Select(it => (string)it["kind"]));
            Assert.All(posts, it => Assert.Equal("publish", (string)it["mode"]));
            Assert.Equal(new[] { "a1", "a2", "v" }, posts.Take(3).Select(it => (string)it["title"]));
            Assert.Equal("first line\nsecond line", (string)posts[0]["text"]);
            Assert.Equal("short text", (string)posts[3]["text"]);
            Assert.Equal("f_196", (string)posts[3]["type"]);
            // The vendor stored the video's upload under the name the post records, so its bytes
            // must match the queued file.
            Assert.Equal("video bytes", File.ReadAllText(Path.Combine(Path.GetTempPath(), "vendor-stand-in-uploads", (string)posts[2]["upload"])));
            // Accounts alternate starting with bob, current after the last save, and the vendor's
            // count rises by one for the whole run, not per row.
            Assert.Equal(new[] { "bob", "alice", "bob", "alice" }, posts.Select(it => (string)it["account"]));
            Assert.All(Enumerable.Range(0, 4), row => Assert.Equal(SendActStateEnum.success.GetDescription(), State(row)));
            Assert.Equal(useNum + 1, (int)vendor.State()["useNums"][Reptil.util.MacUtil.getTeZhengMa()]);

            // Sent again with the draft box on, the first three posts must be drafts; the short
            // post's mode is not checked.
            VendorFixture.Field<CheckBox>(frm, "cbxSaveCaoGao").Checked = true;
            before = Posts().Count;
            Send();
            posts = new JArray(Posts().Skip(before));
            Assert.Equal(new[] { "a1", "a2", "v" }, posts.Take(3).Select(it => (string)it["title"]));
            Assert.Equal(new[] { "draft", "draft", "draft" }, posts.Take(3).Select(it => (string)it["mode"]));
        }

        [Fact]
        public void StopEndsTheRunBetweenRowsAndAFailedRowEndsIt()
        {
            StartBrowser();
            SignIn("alice");
            SaveAccount("alice");
            Add(ResourceTypeEnum.smallVideo, TextFile("s1.txt", "one"), TextFile("s2.txt", "two"));
            Button btn = VendorFixture.Field<Button>(frm, "btnSendTouTiaoAct");
            int before = Posts().Count;
            // While the button shows the f_536 text, this clicks it again to stop the run, then
            // reports done once the text is f_179.
            Func<bool> stopped = () =>
            {
                if (btn.Text == SysData.getMsg("f_536"))
                {
                    VendorFixture.Call(frm, "btnSendTouTiaoAct_Click", null, EventArgs.Empty);
                }
                return btn.Text == SysData.getMsg("f_179");
            };
            Run("btnSendTouTiaoAct_Click", form => form.Close(), stopped);
            // Stopped after its first row: one new post, row 0 a success and row 1 never reached.
            Assert.Equal(before + 1, Posts().Count);
            Assert.Equal(SendActStateEnum.success.GetDescription(), State(0));
            Assert.Equal("", State(1));

            // No current account, then a page without the video page's elements.
            Run("btnClearAct_Click", Yes);
            Add(ResourceTypeEnum.video, TextFile("v.mp4", "v"));
            Add(ResourceTypeEnum.smallVideo, TextFile("s3.txt", "three"));
            // With no account current, the first row fails and the row after it is never tried.
            SysData.pgData.logUsers[0].CurUse = false;
            Send();
            Assert.Equal(SendActStateEnum.fail.GetDescription(), State(0));
            Assert.Equal("", State(1));
            SysData.pgData.logUsers[0].CurUse = true;
            // The login page lacks the video page's elements, so the row fails and no post is
            // added.
            SysData.touTiaoSendVideoPage = Mp + "login";
            Send();
            Assert.Equal(SendActStateEnum.fail.GetDescription(), State(0));
            Assert.Equal("", State(1));
            Assert.Equal(before + 1, Posts().Count);

            // A stop ends the wait for an upload that never finishes, on a page without cookies.
            Run("btnClearAct_Click", Yes);
            Add(ResourceTypeEnum.video, TextFile("v2.mp4", "v"));
            // The cookie file holds an empty list and the data: page's tip only ever reads
            // uploading; stopping must leave row 0 failed.
            SysData.pgData.logUsers[0].UserCokeeFilePath = TextFile("none.tcm", "[]");
            SysData.touTiaoSendVideoPage = "data:text/html,<input type=file><div class=setting-block-article><div><div class=tip>uploading</div></div></div>";
            Run("btnSendTouTiaoAct_Click", form => form.Close(), stopped);
            Assert.Equal(SendActStateEnum.fail.GetDescription(), State(0));
        }
    }
}
