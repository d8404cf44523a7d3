/*
 * Calls the settings and message forms' handlers without showing the forms, then checks SysData
 * and the files they write.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DelegateCom.form;
using MediaPush.ui;
using Reptil;
using Xunit;

namespace CaltaRia.Tests
{
    [Collection("SysData")]
    public class FormTests
    {
        [Fact]
        public void SettingsSaveGoodValuesAndKeepOldOnesForBadText()
        {
            SysData.pgData = new DownPic.PgData { txtSendJianGe = 7, txtSetTitleAfter = 4 };
            using (FrmSet frm = new FrmSet())
            {
                VendorFixture.Field<TextBox>(frm, "txtSendJianGe").Text = "12";
                // "12" is saved, while "x1" is not a number and leaves the old 4.
                VendorFixture.Field<TextBox>(frm, "txtSetTitleAfter").Text = "x1";
                VendorFixture.Call(frm, "btnSave_Click", null, EventArgs.Empty);
            }
            Assert.Equal(12, SysData.pgData.txtSendJianGe);
            Assert.Equal(4, SysData.pgData.txtSetTitleAfter);
            Assert.Contains("\"txtSendJianGe\":12", File.ReadAllText(Application.StartupPath + MetaData.p_Reptil("PnvityBlxG")));
        }

        [Fact]
        public void DontShowAgainIsSaved()
        {
            SysData.sugNextNoShow = false;
            using (FrmShowMsg frm = new FrmShowMsg())
            {
                // Checking the box alone must set the flag and write True to the ini file under
                // the two keys.
                VendorFixture.Field<CheckBox>(frm, "cbxNoShow").Checked = true;
            }
            Assert.True(SysData.sugNextNoShow);
            Assert.Equal("True", IniOperate.IniValue(Application.StartupPath + MetaData.p_Reptil("YcrJvGrdrz"), "AiPSYQnTj", "XEHvIqSqfItLa"));
        }
    }
}
