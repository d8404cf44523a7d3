/*
 * Drives FrmMain's private usage, notice and login methods and SysData.checkUser directly, then
 * checks what they left in the static SysData fields and in the server's recorded state. The form
 * is only constructed, never shown, so every call runs on the test thread or a thread the test
 * starts, and no dialog pumping is needed.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using Ralnetro.ui;
using Reptil;
using Reptil.enty;
using Xunit;

namespace CaltaRia.Tests
{
    [Collection("SysData")]
    public class VendorTests
    {
        private readonly VendorFixture vendor;

        public VendorTests(VendorFixture vendor)
        {
            this.vendor = vendor;
        }

        [Fact]
        public void UsageStartKeepsIdAndEndClosesIt()
        {
            using (FrmMain frm = new FrmMain())
            {
                // The form is disposed right after this call; useId must outlive it in SysData for
                // the asserts below.
                VendorFixture.Call(frm, "upUse");
            }
            Assert.False(string.IsNullOrEmpty(SysData.useId));
            Assert.NotNull(vendor.State()["uses"][SysData.useId]);
            // The same id is passed to useEnd, and the server's reply must parse as a successful
            // CenterResponse.
            Assert.True(JsonConvert.DeserializeObject<CenterResponse<object>>(SysData.centerHttp.useEnd(SysData.useId)).success());
        }

        [Fact]
        public void NoticesAreShownInTurn()
        {
            FrmMain frm = new FrmMain();
            Label lbl = VendorFixture.Field<Label>(frm, "lblNotice");
            // Runs on its own thread because it waits between notices; the loop below polls at
            // most 250 times 100 ms, about 25 seconds, which leaves room past the 20-second turn.
            new Thread(() => VendorFixture.Call(frm, "loadNotice")) { IsBackground = true }.Start();
            // The first notice is empty: its turn passes, and n1 follows 20 seconds later.
            for (int i = 0; i < 250 && lbl.Text != "n1"; i++)
            {
                Thread.Sleep(100);
            }
            Assert.Equal("n1", lbl.Text);
        }

        [Fact]
        public void LicenceStaysRefused()
        {
            // A number for the hidden member type, as the start script sets it.
            SysData.memType = "1";
            SysData.user = null;
            SysData.loginSuccess = false;
            using (FrmMain frm = new FrmMain())
            {
                VendorFixture.Call(frm, "tryLogin");
            }
            // The attempt is recorded even though no user is set, and checkUser then fails with
            // the refusal message.
            Assert.True(SysData.tryLoginExe);
            Assert.Null(SysData.user);
            string msg;
            Assert.False(SysData.checkUser(out msg));
            Assert.Equal(MetaData.p_Reptil("QWKdEuAwCfaM"), msg);
        }

        [Fact]
        public void CheckUserLooksAtLoginThenUsageThenTime()
        {
            string msg;
            SysData.loginSuccess = true;
            // Each case checks one rule in turn: logged in with useNum at maxUse + 1 gives the
            // first message; status 2 with outLimitTime gives the second; status 1 with useNum
            // exactly maxUse passes with an empty message, so maxUse itself is still allowed.
            SysData.user = new MyTzmVo { status = null, useNum = SysData.maxUse + 1 };
            Assert.False(SysData.checkUser(out msg));
            Assert.Equal(MetaData.p_Reptil("arzKrCzxHMvq"), msg);
            SysData.user = new MyTzmVo { status = 2, outLimitTime = true };
            Assert.False(SysData.checkUser(out msg));
            Assert.Equal(MetaData.p_Reptil("LcYcDUAMj"), msg);
            SysData.user = new MyTzmVo { status = 1, useNum = SysData.maxUse };
            Assert.True(SysData.checkUser(out msg));
            Assert.Equal("", msg);
            // Reset because SysData is static and the next test in the collection sees these
            // values.
            SysData.user = null;
            SysData.loginSuccess = false;
        }
    }
}
