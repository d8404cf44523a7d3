/*
 * Handles file paths and small text files and turns image and video links into download jobs.
 * saveImg and saveVideo normalise the link, adding https: to links without a scheme, and put a
 * DownFileEnty on SysData.queueDownFile; nothing is downloaded here. Text reads and writes use the
 * system default ANSI encoding, and writes create missing folders and files through checkFile.
 * Other helpers build save paths under SysData.savePath, clean file names and sort files by
 * extension.
 */
using log4net;
using Reptil.enty;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Reptil.util
{
    public class FileUtil
    {
        private static ILog log = LogManager.GetLogger(typeof(FileUtil));
        private static string baseFileName = Application.StartupPath + "\\log\\";

        public static void checkFile(string fileName)
        {
            // fileName must contain a backslash; the part before the last one is taken as the
            // folder and created if missing, then an empty file is created so later writers find
            // it.
            string folderPath = fileName.Substring(0, fileName.LastIndexOf("\\"));
            if (!Directory.Exists(folderPath))
            {
                Directory.CreateDirectory(folderPath);
            }

            if (!File.Exists(fileName))
            {
                FileInfo file = new FileInfo(fileName);
                file.Create().Close();
            }
        }

        #region 从文件中读取数据
        /// <summary>
        /// 从文件中读取数据
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string GetInfoFromFile(string path)
        {
            if (!File.Exists(path))
            {
                return "";
            }
            System.Text.StringBuilder info = new System.Text.StringBuilder();
            StreamReader sr = null;
            try
            {
                // Lines are appended without separators, so a file with the two lines "a" and "b"
                // comes back as "ab". A missing file gives "" and a read error gives null.
                sr = new StreamReader(path, System.Text.Encoding.Default);
                while (!sr.EndOfStream)
                {
                    info.Append(sr.ReadLine());
                }
                return info.ToString();
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                }
            }
        }
        #endregion
        #region 获取文件列表
        /// <summary>
        /// 获取文件列表,注意调用的时候要加try catch
        /// </summary>
        /// <param name="folderPath"></param>
        /// <returns></returns>
        private static string[] GetFileNameFromFolder(string folderPath)
        {
            try
            {
                // Only a missing folder is turned into null; other errors, such as denied access,
                // propagate to the caller.
                return Directory.GetFiles(folderPath);
            }
            catch (DirectoryNotFoundException)//没有这个异常就直接抛出去
            {
                return null;
            }
        }
        #endregion

        #region 数据写入文件
        /// <summary>
        /// 数据写入文件
        /// </summary>
        /// <param name="path"></param>
        /// <param name="info"></param>
        /// <returns></returns>
        public static bool WriteToFile(string path, string info)
        {
            // checkFile runs outside the try, so a failure to create the folder or file throws
            // instead of returning false.
            checkFile(path);
            StreamWriter sw = null;
            try
            {
                // append is false, so any existing content is replaced.
                sw = new StreamWriter(path, false, System.Text.Encoding.Default);
                sw.Write(info);
                return true;

            }
            catch
            {
                return false;
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                }
            }
        }
        #endregion

        //检测有没有http连接，没有就用https来补充
        public static String processHttpsUrl(String imgUrl)
        {
            if (!imgUrl.StartsWith("http"))
            {
                imgUrl = "https:" + imgUrl;
            }
            return imgUrl;
        }
         
        #region 通过图片链接保存到某个文件夹下面以模块名命名
        public static void saveImg(String imgUrl, String folderPath)
        {
            try
            {
                imgUrl= ImgUtil.convertImgUrl(imgUrl);//20170709增加
                imgUrl = processHttpsUrl(imgUrl);
                String fileName = Path.GetFileName(imgUrl);
                saveImgNoOther(imgUrl, folderPath, fileName);
              

            }
            catch (Exception e)
            {
                log.Error(imgUrl, e);
            }
        }


        /// <summary>
        /// 20170616自定义保存文件名
        /// </summary>
        /// <param name="imgUrl"></param>
        /// <param name="folderPath"></param>
        /// <param name="fileName"></param>
        public static void saveImg(String imgUrl, String folderPath, String fileName)
        {
            try
            {
                // Unlike the two-argument overload, the URL is not trimmed after its image
                // extension, and the caller's file name is used.
                imgUrl = processHttpsUrl(imgUrl);
                saveImgNoOther(imgUrl, folderPath, fileName);

            }
            catch (Exception e)
            {
                log.Error(imgUrl, e);
            }
        }

        public static bool IsFileNameValid(string name)
        {
            bool isValid = true;

            // Null or empty names fail, as does any name containing one of these nine characters;
            // the scan stops at the first hit.
            string[] chars = new[] { "\"", "\\", "/", "*", "?", "|", ":", ">", "<" };

            if (string.IsNullOrEmpty(name))
            {
                isValid = false;
            }
            else
            {
                for (int i = 0; i < chars.Length; i++)
                {
                    if (name.Contains(chars[i]))
                    {
                        isValid = false;
                        break;
                    }
                }
            }
            return isValid;
        }

        #endregion

       
        public static void saveImgNoOther(string imgUrl, String folderPath, String fileName)
        {
            try
            {              
                // Only a job is queued here; creating the folder and downloading happen outside
                // this method.
                DownFileEnty downFile = new DownFileEnty();
                downFile.desFolderPath = folderPath;
                downFile.fileName = fileName;    
                downFile.url = imgUrl;
                SysData.queueDownFile.Enqueue(downFile);
            }
            catch (Exception e)
            {
                log.Error(imgUrl, e);
            }
        }

        public static void saveVideo(String url, String folderPath, String fileName)
        {
            try
            {
                
                url = processHttpsUrl(url);
                DownFileEnty downFile = new DownFileEnty();
                downFile.desFolderPath = folderPath;
                downFile.fileName = fileName;
                downFile.url = url;
                SysData.queueDownFile.Enqueue(downFile);
            }
            catch (Exception e)
            {
                log.Error(url, e);
            }
        }

        public static string getSavePath(string tbName)
        {
            // The first call with no save path stores the current directory in SysData.savePath,
            // so later calls keep that base even if the current directory changes.
            if (string.IsNullOrEmpty(SysData.savePath))
            {
                SysData.savePath = Environment.CurrentDirectory;
            }
            return SysData.savePath + "\\data\\" + tbName;
        }

        /// <summary>
        /// 获取合法的文件名
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string getValidFileName(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return fileName;
            }

            // Invalid characters are removed, not replaced: "a:b?.txt" becomes "ab.txt". Null or
            // empty input is returned unchanged.
            foreach (var invalidChar in Path.GetInvalidFileNameChars()) { 
                fileName = fileName.Replace(invalidChar.ToString(), "");
            }

            return fileName;
        }

        //用于浏览器缓存的文件添加随机数据，以便上传能顺利提交 20171108
        public static void appendRandomDataToFile(string filePath,string targetPath) {
            // 确保目标路径存在
            string targetFolder = Path.GetDirectoryName(targetPath);
            // Only the folder of targetPath is ensured; the byte itself is appended to filePath.
            if (!Directory.Exists(targetFolder))
            {
                Directory.CreateDirectory(targetFolder);
            }

            //追加随机数据
            Random random = new Random();
            // One random byte is added, so the file's length and content change on every call.
            byte[] randomData = new byte[1]; // 规定内存新增字节大小
            random.NextBytes(randomData);
            using (FileStream fileStream = new FileStream(filePath, FileMode.Append, FileAccess.Write))
            {
                fileStream.Write(randomData, 0, randomData.Length);
            }
        }

        public static bool isVideoFile(string fileName)
        {
            HashSet<string> videoExtensions = new HashSet<string>(new[]
                {
            ".mp4",
            ".avi",
            ".mov",
            ".wmv",
            ".mkv"
        });
            // Path.GetExtension takes only the part after the last dot, and it is lowercased here,
            // so "clip.part.MP4" counts as video and a name with no extension does not.
            string fileExtension = Path.GetExtension(fileName).ToLowerInvariant();
            return videoExtensions.Contains(fileExtension);
        }

        public static bool isActFile(string fileName)
        {
            HashSet<string> fileExtensions = new HashSet<string>(new[]
            {
                ".txt",
                ".xlsx",
                ".xls"
            });
            // Uses the same rule as isVideoFile, for .txt, .xlsx and .xls.
            string fileExtension = Path.GetExtension(fileName).ToLowerInvariant();
            return fileExtensions.Contains(fileExtension);
        }
    }
}
