/*
 * Base for data-saving services, giving each one a logger and file paths under the shared save
 * folder.
 */
using log4net;
using Ralnetro.util;
using System;

namespace Reptil.service
{
    public abstract class BaseService
    {
        public ILog log = LogManager.GetLogger("BaseService");

        public string getSavePath(string tbName)
        {

            if (string.IsNullOrEmpty(SysData.savePath))
            {
                SysData.savePath = System.Windows.Forms.Application.StartupPath.ToString();
            }

            return SysData.savePath + "\\" + tbName;

        }

        public Action<string> notifyMsg;
        
    }
}
