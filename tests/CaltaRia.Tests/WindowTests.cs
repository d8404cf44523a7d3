/*
 * Exercises FrmMain and FrmSug through their private event handlers while Ui pumps messages and
 * answers each modal dialog that opens, then checks the window's controls, the ini file, SysData
 * statics, the updater's log and the server's recorded state. Each handler is started with Ui.Run,
 * whose wait ends only after the handler returns, so each answer closes every modal form it meets,
 * including a parent dialog, or the handler stays blocked and the test times out. Tests share the
 * static SysData values and the server's data files, so each one sets the statics it depends on
 * first.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DelegateCom.form;
using MediaPush.ui;
using Newtonsoft.Json.Linq;
using Ralnetro.ui;
using Reptil;
using Reptil.ui;
using Xunit;

namespace CaltaRia.Tests
{
    /// <summary>
    /// The main window's start, update prompt, feedback and first close, with their dialogs answered.
    /// </summary>
    [Collection("SysData")]
    public class WindowTests
    {
        private readonly VendorFixture vendor;

        public WindowTests(VendorFixture vendor)
        {
            this.vendor = vendor;
        }

        [Fact]
        public void MainWindowLoadsBehindTheTerms()
        {
            SysData.useRule = false;
            SysData.useId = null;
            string terms = null;
            using (FrmMain frm = new FrmMain())
            {
                // Reading Handle creates the window handle, which BeginInvoke inside Ui.Run needs
                // before the form is shown.
                IntPtr handle = frm.Handle;
                // The terms dialog is answered by ticking its only check box and clicking its
                // agree button; any other dialog is closed. The wait ends once useId is set, at
                // most 30 seconds.
                Ui.Run(frm, () => VendorFixture.Call(frm, "FrmMain_Load", null, EventArgs.Empty), form =>
                {
                    if (form is FrmUseRule rule)
                    {
                        terms = rule.Text;
                        Ui.Controls(rule).OfType<CheckBox>().Single().Checked = true;
                        Ui.Click(rule, "同意");
                    }
                    else
                    {
                        form.Close();
                    }
                }, () => SysData.useId != null, 30);
                Assert.NotNull(terms);
                Assert.Equal("True", IniOperate.IniValue(Application.StartupPath + MetaData.p_Reptil("YcrJvGrdrz"), "AiPSYQnTj", "LETquTyztnd"));
                // A key the ini file lacks reads back as an empty string.
                Assert.Equal("", IniOperate.IniValue(Application.StartupPath + MetaData.p_Reptil("YcrJvGrdrz"), "AiPSYQnTj", "absent"));
                // Same checks for reference identity: the grid must be bound to the very list held
                // in SysData.pgData.
                Assert.Same(SysData.pgData.logUsers, VendorFixture.Field<DataGridView>(frm, "dgUser").DataSource);
                Assert.True(VendorFixture.Field<NotifyIcon>(frm, "notifyIcon").Visible);
                Assert.NotNull(vendor.State()["uses"][SysData.useId]);
            }
        }

        [Fact]
        public void UpdatePromptStartsUpdaterAndWithdrawnVersionShowsReason()
        {
            // The test host's base folder has no trailing separator, so the updater is looked for
            // where the program's own path joining puts it.
            string exe = AppDomain.CurrentDomain.BaseDirectory + "prog/Up/UpApp.exe";
            Directory.CreateDirectory(Path.GetDirectoryName(exe));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "prog", "Up", "UpApp.exe"), exe, true);
            string log = Path.Combine(Path.GetDirectoryName(exe), "UpApp.log");
            // Deleted first, so the file appearing can only come from the updater this test
            // starts.
            File.Delete(log);
            using (FrmMain frm = new FrmMain())
            {
                IntPtr handle = frm.Handle;
                vendor.SetVersions("[{\"softVer\":\"1.0.0.0\"},{\"softVer\":\"9.0.0.0\",\"desc\":\"newer\"}]");
                // Started on a plain thread rather than through Ui.Run, so the pump below ends on
                // the log file alone instead of waiting for checkUpdate to return.
                new Thread(() => VendorFixture.Call(frm, "checkUpdate")) { IsBackground = true }.Start();
                Ui.Pump(() => File.Exists(log), form => Ui.Click(form, "Yes"), 30);
                // The updater's log must read the server URL, SysData.softType and Ralnetro,
                // separated by single spaces.
                Assert.Equal(WebHttp.url + " " + SysData.softType + " Ralnetro", File.ReadAllText(log).Trim());

                // A single entry carrying a reason; the message box checkUpdate shows must contain
                // that reason.
                vendor.SetVersions("[{\"softVer\":\"1.0.0.0\",\"reason\":\"withdrawn for a fault\"}]");
                string shown = null;
                Ui.Run(frm, () => VendorFixture.Call(frm, "checkUpdate"), form =>
                {
                    shown = Ui.MessageText(form);
                    form.Close();
                });
                Assert.Contains("withdrawn for a fault", shown);
            }
        }

        [Fact]
        public void BuyDialogShowsTheRefusalAndTheTitleIsRebuilt()
        {
            SysData.memType = "1";
            SysData.user = null;
            string shown = null;
            using (FrmMain frm = new FrmMain())
            {
                IntPtr handle = frm.Handle;
                // The buy dialog is filled in and its login button clicked; the refusal message
                // box that follows is read and closed, then the buy dialog is closed too so the
                // register handler can return and Ui.Run stops waiting.
                Ui.Run(frm, () => VendorFixture.Call(frm, "btnSoftRegister_Click", null, EventArgs.Empty), form =>
                {
                    if (form is FrmBuy buy)
                    {
                        VendorFixture.Field<TextBox>(buy, "txtEmail").Text = "me@example.com";
                        VendorFixture.Field<TextBox>(buy, "txtPwd").Text = "pw";
                        Ui.Click(buy, "登录");
                    }
                    else
                    {
                        shown = Ui.MessageText(form);
                        form.Close();
                        Application.OpenForms.OfType<FrmBuy>().Single().Close();
                    }
                });
                Assert.Contains("licence server stand-in: refused", shown);
                // The email typed is kept in SysData even though the login was refused, and the
                // title is rebuilt to begin with formTxt, two spaces and the f_204 message.
                Assert.Equal("me@example.com", SysData.email);
                Assert.Null(SysData.user);
                Assert.StartsWith(SysData.formTxt + "  " + SysData.getMsg("f_204"), frm.Text);
            }
        }

        [Fact]
        public void SendingWithoutALicenceOpensTheBuyDialog()
        {
            SysData.user = null;
            SysData.loginSuccess = false;
            bool buyShown = false;
            using (FrmMain frm = new FrmMain())
            {
                IntPtr handle = frm.Handle;
                Ui.Run(frm, () => VendorFixture.Call(frm, "btnSendTouTiaoAct_Click", null, EventArgs.Empty), form =>
                {
                    // Or-assigned so a later dialog that isn't FrmBuy can't clear the flag.
                    buyShown |= form is FrmBuy;
                    form.Close();
                });
                Assert.True(buyShown);
                // After the refusal the send button's caption is back to the f_179 message.
                Assert.Equal(SysData.getMsg("f_179"), VendorFixture.Field<Button>(frm, "btnSendTouTiaoAct").Text);
            }
        }

        [Fact]
        public void FeedbackSendsTheKeptUploadedImageWithTheCategory()
        {
            string dir = Path.Combine(Path.GetTempPath(), "sug-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string[] images = { Path.Combine(dir, "one.png"), Path.Combine(dir, "two.png"), Path.Combine(dir, "three.png") };
            // Each 4×4 image gets a different red value in its first pixel, 0, 100 and 200, so the
            // three files differ and the uploaded bytes at the end show which one was sent.
            for (int i = 0; i < images.Length; i++)
            {
                using (Bitmap bmp = new Bitmap(4, 4))
                {
                    bmp.SetPixel(0, 0, Color.FromArgb(i * 100, 0, 0));
                    bmp.Save(images[i]);
                }
            }
            // Counted first so the whitespace-only submission below can be shown to add nothing.
            int before = ((JArray)vendor.State()["suggestions"]).Count;
            using (FrmSug frm = new FrmSug())
            {
                // Showing the form creates its handle, needed by BeginInvoke in Ui.Run, and makes
                // it visible for the check after the failed submission.
                frm.Show();
                foreach (string image in images)
                {
                    // Each click opens a file dialog that ChooseFile answers with one image path.
                    Ui.Run(frm, () => VendorFixture.Call(frm, "btnAddImg_Click", null, EventArgs.Empty), form => Ui.ChooseFile(form, image));
                }
                FlowLayoutPanel panel = VendorFixture.Field<FlowLayoutPanel>(frm, "flowLayoutPanel");
                // A file that isn't an image is refused with a message.
                string bad = Path.Combine(dir, "bad.png");
                File.WriteAllText(bad, "not an image");
                string refused = null;
                Ui.Run(frm, () => VendorFixture.Call(frm, "btnAddImg_Click", null, EventArgs.Empty), form =>
                {
                    // The file dialog is told apart from the refusal message box by having a combo
                    // box.
                    if (Ui.Controls(form).OfType<ComboBox>().Any())
                    {
                        Ui.ChooseFile(form, bad);
                    }
                    else
                    {
                        refused = Ui.MessageText(form);
                        form.Close();
                    }
                });
                Assert.Contains(bad, refused);
                // The refused file adds no picture, so the three images remain.
                Assert.Equal(3, panel.Controls.Count);
                Control first = panel.Controls[0];
                // A right mouse-down on the first picture, then the first item of its context
                // menu, removes it; each picture's Tag is its file path, so two and three remain
                // in order.
                VendorFixture.Call(frm, "pictureBox_MouseDown", first, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
                ((PictureBox)first).ContextMenuStrip.Items[0].PerformClick();
                Assert.Equal(new[] { images[1], images[2] }, panel.Controls.Cast<Control>().Select(it => it.Tag));
                // An image whose upload fails is left out of the suggestion.
                File.Delete(images[2]);

                RichTextBox text = VendorFixture.Field<RichTextBox>(frm, "txtSugContent");
                // Content of spaces only brings a warning dialog, and the count of suggestions
                // stays unchanged.
                text.Text = "  ";
                bool warned = false;
                Ui.Run(frm, () => VendorFixture.Call(frm, "btnComit_Click", null, EventArgs.Empty), form => { warned = true; form.Close(); });
                Assert.True(warned);
                Assert.Equal(before, ((JArray)vendor.State()["suggestions"]).Count);

                text.Text = "it stops";
                // A suggestion the server can't take is told as failed, and the form stays open.
                string url = WebHttp.url, failed = null;
                // Nothing listens on port 1, so the submission fails; the URL is restored before
                // the asserts so a failing assert can't leave later tests pointed at it.
                WebHttp.url = "http://localhost:1/srcd";
                Ui.Run(frm, () => VendorFixture.Call(frm, "btnComit_Click", null, EventArgs.Empty), form => { failed = Ui.MessageText(form); form.Close(); });
                WebHttp.url = url;
                Assert.Contains("提交失败", failed);
                Assert.True(frm.Visible);
                // The failed submission leaves the log label empty.
                Assert.Equal("", VendorFixture.Field<Label>(frm, "lblLog").Text);

                // Choosing this category must store type 4 in the suggestion the server receives.
                VendorFixture.Field<ComboBox>(frm, "subType").SelectedItem = "其他";
                Ui.Run(frm, () => VendorFixture.Call(frm, "btnComit_Click", null, EventArgs.Empty), form => form.Close());
            }
            JToken sug = vendor.State()["suggestions"].Last;
            Assert.Equal("it stops", (string)sug["sugMsg"]);
            Assert.Equal(4, (int)sug["type"]);
            // With images[2] deleted its upload fails, so the suggestion carries one image whose
            // stored file must match images[1] byte for byte.
            string kept = (string)sug["imgs"].Single()["imgPath"];
            Assert.Equal(File.ReadAllBytes(images[1]), File.ReadAllBytes(Path.Combine(Path.GetTempPath(), "vendor-stand-in-uploads", kept)));
        }

        [Fact]
        public void FirstCloseShowsTheFeedbackPromptWithTheExitButton()
        {
            // Both flags are cleared so the close handler shows the feedback prompt.
            SysData.sugNextNoShow = false;
            SysData.curSugShowFlag = false;
            bool exitShown = false;
            // Kept in a variable so Cancel can be read after the handler has run.
            FormClosingEventArgs closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
            using (FrmMain frm = new FrmMain())
            {
                IntPtr handle = frm.Handle;
                // The prompt's submit-suggestion button opens FrmSug, whose exit button's
                // visibility is recorded; then FrmSug and the prompt are both closed so the
                // closing handler can return.
                Ui.Run(frm, () => VendorFixture.Call(frm, "FrmMain_FormClosing", frm, closing), form =>
                {
                    if (form is FrmShowMsg)
                    {
                        Ui.Click(form, "提交建议");
                    }
                    else if (form is FrmSug)
                    {
                        exitShown = VendorFixture.Field<Button>(form, "btnExit").Visible;
                        form.Close();
                        Application.OpenForms.OfType<FrmShowMsg>().Single().Close();
                    }
                });
            }
            // The first close must be cancelled, the exit button shown, and curSugShowFlag set so
            // the prompt counts as shown.
            Assert.True(closing.Cancel);
            Assert.True(exitShown);
            Assert.True(SysData.curSugShowFlag);
        }
    }
}
