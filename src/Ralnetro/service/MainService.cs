/*
 * Browser-account helpers of the main window: saves the browser's cookies to a file under the save
 * folder and loads them back, builds the click scripts of the send flows, and picks the current
 * account, moving on by the switches that changeUser has counted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using OpenQA.Selenium;
using Ralnetro.enty;
using Reptil;
using Reptil.service;

namespace Ralnetro.service
{
    public class MainService : BaseService
    {
        /// <summary>
        /// Writes the browser's cookies as JSON to getSavePath(fileName) and returns that path.
        /// </summary>
        public string SaveCookies(IWebDriver driver, string fileName)
        {
            string path = getSavePath(fileName);
            var cookies = driver.Manage().Cookies.AllCookies.Select(it => new { it.Name, it.Value, it.Domain, it.Path, it.Expiry });
            File.WriteAllText(path, JsonConvert.SerializeObject(cookies));
            return path;
        }

        /// <summary>
        /// Adds the saved cookies to the browser, then reloads the page so they take effect.
        /// </summary>
        public void LoadCookies(IWebDriver driver, string path)
        {
            foreach (JObject it in JArray.Parse(File.ReadAllText(path)))
            {
                driver.Manage().Cookies.AddCookie(new Cookie((string)it["Name"], (string)it["Value"],
                    (string)it["Domain"], (string)it["Path"], (DateTime?)it["Expiry"]));
            }
            driver.Navigate().Refresh();
        }

        /// <summary>
        /// A script that clicks the first element with innerClass (one or more class names) inside
        /// the first element with outerClass.
        /// </summary>
        public string getTargetClick(string outerClass, string innerClass)
        {
            return "document.getElementsByClassName('" + outerClass + "')[0].getElementsByClassName('" + innerClass + "')[0].click();";
        }

        /// <summary>
        /// The account marked current, or null. Switches counted in curPlantUserNo first move the
        /// mark that many accounts on, wrapping at the end of the list.
        /// </summary>
        public static LoginUserEnty getCurUserCookie()
        {
            List<LoginUserEnty> users = SysData.pgData.logUsers;
            int cur = users.FindIndex(it => it.CurUse);
            if (cur < 0)
            {
                return null;
            }
            if (SysData.pgData.curPlantUserNo > 0)
            {
                users[cur].CurUse = false;
                cur = (cur + SysData.pgData.curPlantUserNo) % users.Count;
                users[cur].CurUse = true;
                SysData.pgData.curPlantUserNo = 0;
            }
            return users[cur];
        }
    }
}
