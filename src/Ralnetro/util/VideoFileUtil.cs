/*
 * Finds video files by extension, either by walking a folder tree or by testing a single path.
 * Both methods lowercase the result of Path.GetExtension, which includes the leading dot, and look
 * it up in the shared VideoExtensions list.
 */
using static SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace Ralnetro.util
{
    public class VideoFileUtil
    {
        private static readonly ILog log = LogManager.GetLogger(tE1kD1vbB(5546));

        public static List<string> getVideoFiles(String directoryPath)
        {
            var result = new List<string>();
            try
            {
                // GetFiles collects the whole tree before the loop runs, so one unreadable
                // subfolder throws here and no files are added at all.
                var files = Directory.GetFiles(directoryPath, tE1kD1vbB(5486), SearchOption.AllDirectories);
                foreach (var file in files)
                {
                    var extension = Path.GetExtension(file).ToLower();
                    if (VideoExtensions.Contains(extension))
                    {
                        result.Add(file);
                    }
                }
            }
            catch (Exception ex)
            {
                // The caller then gets an empty list, which looks the same as a folder with no
                // videos.
                log.Error(tE1kD1vbB(5496), ex);
            }

            return result;
        }

        /// <summary>
        /// List.Contains is case-sensitive, so entries must be lowercase with a leading dot.
        /// </summary>
        public static readonly List<string> VideoExtensions = new List<string>
        {
            tE1kD1vbB(5886),
            tE1kD1vbB(5898),
            tE1kD1vbB(5922),
            tE1kD1vbB(5910),
            tE1kD1vbB(9188)
        };

        public static bool isVideoFile(string filePath)
        {
            // A null path makes GetExtension return null, so ToLower throws here.
            var extension = Path.GetExtension(filePath).ToLower();
            if (VideoExtensions.Contains(extension))
            {
                return true;
            }

            return false;
        }
    }
}
