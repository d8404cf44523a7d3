/*
 * Recognises image links and file names by extension, trims image URLs after their extension,
 * lists image files under a folder, and converts or merges images with ImageSharp. The extension
 * checks share the ImgExtName list: isImg and convertImgUrl search for it as a case-sensitive
 * substring, while getImgFiles compares it with the lowercased real extension. ConvertImage picks
 * PNG or JPEG output by first scanning the source for any pixel that is not fully opaque. The two
 * Convert* helpers move images between System.Drawing and ImageSharp through an encoded copy held
 * in memory.
 */
using log4net;
using Newtonsoft.Json.Linq;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Advanced;
using SixLabors.ImageSharp.Formats.Jpeg;
using SixLabors.ImageSharp.Formats.Png;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.ImageSharp.Processing;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Reptil.util
{
    public class ImgUtil
    {
        private static ILog log = LogManager.GetLogger("log4net");

        /// <summary>
        /// Order matters: the first entry found in a string wins, so a URL that holds both .jpg and
        /// .png is handled by its .jpg match.
        /// </summary>
        private static String[] ImgExtName = { ".jpg", ".jpeg", ".gif", ".png", ".bmp", ".webp" };

        #region  获取图片后缀名

        /// <summary>
        /// 获取图片后缀名
        /// </summary>
        /// <param name="src"></param>
        /// <returns></returns>
        public static String convertImgUrl(String src, bool first = false)
        {

            for (int i = 0; i < ImgExtName.Length; i++)
            {
                String ext = ImgExtName[i];
                // Matching is a case-sensitive substring search. Example: with first false,
                // "a.jpg/b.jpg?x=1" is cut at the last .jpg to "a.jpg/b.jpg"; with first true it
                // becomes "a.jpg". A string with no listed extension is returned unchanged.
                if (src.IndexOf(ext) != -1)
                {
                    if (first)
                    {
                        src = src.Substring(0, src.IndexOf(ext) + ext.Length);
                    }
                    else
                    {
                        src = src.Substring(0, src.LastIndexOf(ext) + ext.Length);  //20170709 修改图片URL获取异常问题    
                    }

                    return src;

                }
            }

            return src;

        }

        #endregion

        #region 判断是不是图片
        /// <summary>
        /// 判断是不是图片
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static Boolean isNotImg(String fileName)
        {

            return !isImg(fileName);
        }
        #endregion
        #region 判断是不是图片
        public static Boolean isImg(String fileName)
        {
            String extName = "";
            return isImg(fileName, out extName);
        }

        #endregion

        //20170605 修改判断图片的后缀名
        public static bool isImg(String fileName, out String extName)
        {
            // Null or empty input yields false with an empty extension, so extName is never null
            // after this call.
            if (string.IsNullOrEmpty(fileName))
            {
                extName = "";
                return false;
            }
            // The query string is cut first, so parameters such as ?fmt=.png do not count.
            // Example: "photo.jpeg?x=1" becomes "photo.jpeg"; .jpg is not found, .jpeg is, and
            // jpgCheck reports ".jpg".
            int pars = fileName.IndexOf("?");
            if (pars != -1)
            {
                fileName = fileName.Substring(0, pars);

            }
            for (int i = 0; i < ImgExtName.Length; i++)
            {
                String ext = ImgExtName[i];

                if (fileName.IndexOf(ext) != -1)
                {
                    extName = jpgCheck(ext);//jpeg类型检查
                    return true;

                }
            }
            extName = "";
            return false;

        }
        //jpeg检查
        private static string[] jpgExt = { ".jpg", ".jpeg" };
        /// <summary>
        /// Folds both JPEG spellings to ".jpg"; any other extension is returned as given.
        /// </summary>
        private static string jpgCheck(String str)
        {

            for (int i = 0; i < jpgExt.Length; i++)
            {
                if (str.Equals(jpgExt[i]))
                {
                    return ".jpg";
                }
            }
            return str;
        }

        //按照文件夹搜索符合后缀名的文件
        public static List<String> getImgFiles(String directoryPath)
        {
            List<string> list = new List<string>();
            try
            {
                // Searches all subfolders; the extension is lowercased before the lookup, so
                // ".PNG" matches. If enumeration throws, the error is logged and an empty list is
                // returned.
                string[] files = Directory.GetFiles(directoryPath, "*.*", SearchOption.AllDirectories);
                foreach (var it in files)
                {
                    string ext = Path.GetExtension(it).ToLower();
                    if (ImgExtName.Contains(ext))
                    {
                        list.Add(it);
                    }

                }

            }
            catch (Exception e)
            {
                log.Error("遍历路径错误", e);
            }
            return list;
        }

        //修改带透明度图片
        public static void ConvertImage(string desFile,string newFile)
        {
            try
            {
                //20195-6-8修改未文件夹不存在时创建文件夹
                string targetFolder = Path.GetDirectoryName(newFile);
                if (!Directory.Exists(targetFolder))
                {
                    Directory.CreateDirectory(targetFolder);
                }
                    // HasTransparency decodes the source file on its own, so the file is read
                    // twice here.
                    bool hasTransparency= HasTransparency(desFile);
                // 打开源图像
                using (Image<Rgba32> image = Image.Load<Rgba32>(desFile))
                {
                    if (hasTransparency)
                    {
                        // Transparent output goes to newFile with its extension changed to .png,
                        // so the written path can differ from newFile; opaque output is JPEG at
                        // newFile as given. Any failure, including a missing source, is written to
                        // the console and thrown on to the caller.
                        using (FileStream fileStream = new FileStream(Path.ChangeExtension(newFile, ".png"), FileMode.Create))
                        {
                            image.Save(fileStream, new PngEncoder() { CompressionLevel = PngCompressionLevel.BestCompression });
                        }
                    }
                    else
                    {
                        using (FileStream fileStream = new FileStream(newFile, FileMode.Create))
                        {
                            image.Save(fileStream, new JpegEncoder() { Quality = 100 }); //20190607修改保存质量为100，默认为75
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw;
            }
        }

        /// <summary>
        /// Returns true at the first pixel whose alpha is below 255; an image whose pixels are all
        /// opaque is scanned in full and returns false.
        /// </summary>
        private static bool HasTransparency(string filePath)
        {
            using (Image<Rgba32> image = Image.Load<Rgba32>(filePath))
            {
                for (int y = 0; y < image.Height; y++)
                {
                    for (int x = 0; x < image.Width; x++)
                    {
                        if (image[x, y].A < 255)
                        {
                            return true; // 发现透明度通道
                        }
                    }
                }
            }
            return false; // 图片没有透明度通道
        }

        /// <summary>
        /// @Title: MergeImage
        /// @Description: 图片合并
        /// @param bgImg
        /// @param subImg
        /// @param x
        /// @param y
        /// @param width
        /// @param height
        /// @return
        /// </summary>
        public static Image MergeImage(Image bgImg, Image subImg, int x, int y, int width, int height)
        {
           // 调整子图像的大小
            subImg.Mutate(context => context.Resize(width, height));
            // 在背景图像上绘制子图像
            bgImg.Mutate(context => context.DrawImage(subImg, new Point(x, y), 1));
            // Both arguments are changed in place: subImg is resized to width by height and drawn
            // at full opacity with its top-left corner at (x, y), and the same bgImg instance is
            // returned.
            return bgImg;
        }

        public static Image<Rgba32> ConvertToSharpImage(System.Drawing.Image drawingImage)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // The image is re-encoded as PNG, which has an encoder even for a bitmap made in
                // memory, and the stream is rewound to the start before ImageSharp decodes it into
                // Rgba32 pixels.
                drawingImage.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                ms.Seek(0, SeekOrigin.Begin);
                return Image.Load<Rgba32>(ms);
            }
        }

        public static System.Drawing.Image ConvertToDrawingImage(Image imageSharpImage)
        {
            // The stream is left open: the returned image reads from it for as long as it lives.
            MemoryStream ms = new MemoryStream();
            // PNG is the exchange format, so alpha survives the trip back to System.Drawing.
            imageSharpImage.SaveAsPng(ms);
            ms.Seek(0, SeekOrigin.Begin);
            return System.Drawing.Image.FromStream(ms);
        }

    }
}
