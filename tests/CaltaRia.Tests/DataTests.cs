/*
 * Checks how SysData loads page data and how the current account is picked, by
 * MainService.getCurUserCookie from CurUse and curPlantUserNo and by FrmMain.changeUser from each
 * type's switch count; each test sets SysData.pgData itself.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DelegateCom.form;
using Ralnetro.enty;
using Ralnetro.service;
using Reptil;
using Xunit;

namespace CaltaRia.Tests
{
    [Collection("SysData")]
    public class DataTests
    {
        [Fact]
        public void MissingPageDataGivesFreshDefaultsAndIsWritten()
        {
            // With the file deleted and pgData null, loading must build defaults with a user list
            // and a positive send gap and write the file again.
            string file = Application.StartupPath + MetaData.p_Reptil("jWaVDVAttR");
            File.Delete(file);
            SysData.pgData = null;
            SysData.loadPgData();
            Assert.NotNull(SysData.pgData.logUsers);
            Assert.True(SysData.pgData.txtSendJianGe > 0);
            Assert.True(File.Exists(file));
        }

        [Fact]
        public void CurrentAccountFollowsCountedSwitches()
        {
            SysData.pgData = new DownPic.PgData();
            SysData.pgData.logUsers = new List<LoginUserEnty>
            {
                new LoginUserEnty { UserId = "a", CurUse = true },
                new LoginUserEnty { UserId = "b" },
                new LoginUserEnty { UserId = "c" },
            };
            Assert.Equal("a", MainService.getCurUserCookie().UserId);
            // A count of 2 picks c; a count of 1 gives a again and puts the count back to 0; with
            // no account in use the result is null.
            SysData.pgData.curPlantUserNo = 2;
            Assert.Equal("c", MainService.getCurUserCookie().UserId);
            SysData.pgData.curPlantUserNo = 1;
            Assert.Equal("a", MainService.getCurUserCookie().UserId);
            Assert.Equal(0, SysData.pgData.curPlantUserNo);
            SysData.pgData.logUsers.ForEach(it => it.CurUse = false);
            Assert.Null(MainService.getCurUserCookie());
        }

        [Fact]
        public void ChangeUserSwitchesAfterEachTypesOwnCount()
        {
            SysData.pgData = new DownPic.PgData();
            LoginUserEnty user = new LoginUserEnty { SendActNumChange = 2, SendVideoNumChange = 1 };
            using (Ralnetro.ui.FrmMain frm = new Ralnetro.ui.FrmMain())
            {
                // Counts 2 for articles and 1 for videos: the first article leaves the count at 0,
                // the video moves it to 1, and the second article moves it to 2 and resets
                // SendActNumed.
                VendorFixture.Call(frm, "changeUser", user, ResourceTypeEnum.act);
                Assert.Equal(0, SysData.pgData.curPlantUserNo);
                VendorFixture.Call(frm, "changeUser", user, ResourceTypeEnum.video);
                Assert.Equal(1, SysData.pgData.curPlantUserNo);
                VendorFixture.Call(frm, "changeUser", user, ResourceTypeEnum.act);
                Assert.Equal(2, SysData.pgData.curPlantUserNo);
                Assert.Equal(0, user.SendActNumed);
            }
        }
    }
}
