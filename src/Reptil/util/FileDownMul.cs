/*
 * Downloads every queued DownFileEnty from SysData.queueDownFile in parallel, with at most
 * maxConcurrentDownloads running at once. It counts successes and failures in report and sends
 * text progress through perReport. startDownFileAsync takes a semaphore slot before each dequeue.
 * DownloadFileAsync returns the slot in its finally block and runs the blocking copy in
 * DeownloadFile on a pool thread. cancel empties the queue and signals the token, which ends the
 * dequeue loop and stops each copy loop between chunks.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Policy;
using System.Threading;
using System.Threading.Tasks;
using Reptil.enty;

namespace Reptil.util
{
    public class FileDownMul
    {
        private Ralnetro.util.MulReportEnty report;

        /// <summary>
        /// 进度
        /// </summary>
        public DelegateCom.DownPercentReport perReport;

        //Log类用于跟踪调试
        private log4net.ILog log = log4net.LogManager.GetLogger(MetaData.p_Reptil("OmrYJZ"));

        /// <summary>
        /// Initial count of the SemaphoreSlim created in startDownFileAsync. With 10, an eleventh
        /// dequeue waits until a running download releases its slot.
        /// </summary>
        public int maxConcurrentDownloads = 10; // 设置最大下载并发数

        public string fileNamePre = "";

        /// <summary>
        /// Counts dequeued files for the progress text only; it is reset at each start.
        /// </summary>
        private int curNum;

        public void cancel()
        {
            try
            {
                // Swapping in an empty queue makes IsEmpty true at the next loop check in
                // startDownFileAsync, so no more files are started.
                SysData.queueDownFile = new ConcurrentQueue<DownFileEnty>();
                if (cts != null)
                {
                    cts.Cancel();
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// Created anew by each startDownFileAsync call. It is null until the first start, hence
        /// the check in cancel.
        /// </summary>
        private CancellationTokenSource cts;

        public async Task startDownFileAsync()
        {
            report = new Ralnetro.util.MulReportEnty();
            // allNum is a snapshot of the queue size when the run starts.
            report.allNum = SysData.queueDownFile.Count;
            cts = new CancellationTokenSource();

            var bgWorkerName = MetaData.p_Reptil("UCIsHWmpBWoj") + SysData.queueDownFile.Count + MetaData.p_Reptil("mCThYcCGQmS");
            curNum = 0;
            SemaphoreSlim semaphore = new SemaphoreSlim(maxConcurrentDownloads);
            List<Task> downloadTasks = new List<Task>();

            while (!SysData.queueDownFile.IsEmpty)
            {
                try
                {
                    // Throws OperationCanceledException once cancel signals the token. The catch
                    // below reports it, and the loop then ends because cancel has already emptied
                    // the queue.
                    await semaphore.WaitAsync(cts.Token);

                    if (SysData.queueDownFile.TryDequeue(out var file))
                    {
                        curNum++;
                        if (perReport != null)
                        { 
                            // Delegate BeginInvoke runs the callback asynchronously on the thread
                            // pool, so messages may arrive out of order.
                            perReport.BeginInvoke(bgWorkerName + curNum + MetaData.p_Reptil("ynGZRJHlaXZ"), null, null);
                        }

                        downloadTasks.Add(DownloadFileAsync(file, semaphore, cts.Token));
                    }
                }
                catch (OperationCanceledException)
                {
                    if (perReport != null)
                    {
                        perReport.BeginInvoke(MetaData.p_Reptil("fdPBIIBzMFtMp"), null, null);
                    }
                }
                
            }

            // Waits for every started download, including those cut short by cancellation, before
            // returning.
            await Task.WhenAll(downloadTasks);
            Console.WriteLine(MetaData.p_Reptil("heCuwygkGE"));
        }

        /// <summary>
        /// Creates the destination folder if needed, sanitizes the file name and runs the blocking
        /// download on a pool thread. Exceptions thrown here count as failures, and the semaphore
        /// slot is always released in finally.
        /// </summary>
        private async Task DownloadFileAsync(DownFileEnty file, SemaphoreSlim semaphore, CancellationToken token)
        {
            string filePathAndName = "";
            try
            {
                if (!Directory.Exists(file.desFolderPath))
                {
                    Directory.CreateDirectory(file.desFolderPath);
                }

               var fileName= FileUtil.getValidFileName(file.fileName);
                filePathAndName = Path.Combine(file.desFolderPath, fileName);
                await Task.Run(() =>
                {
                    // DeownloadFile catches its own errors and returns false, which counts as a
                    // failure unless the run was cancelled. The counters are shared by up to
                    // maxConcurrentDownloads pool threads, hence Interlocked.
                    if (DeownloadFile(file.url, filePathAndName,token))
                    {
                        Interlocked.Increment(ref report.successNum);
                    }
                    else if (!token.IsCancellationRequested)
                    {
                        Interlocked.Increment(ref report.failNum);
                    }
                });
            }
            catch (Exception ex)
            {
                Interlocked.Increment(ref report.failNum);
                if (perReport != null)
                {
                    perReport.BeginInvoke(MetaData.p_Reptil("xwAdLlEsAuFnxx") + file.url + MetaData.p_Reptil("hvAnxWMFtBBsuL") + filePathAndName + MetaData.p_Reptil("PBkXiTLPuqGBeuNa") + ex.Message, null, null);
                }
            }
            finally
            {
                semaphore.Release();
            }
        }

        /// <summary>
        /// Deletes any existing target file, then copies the response body in 8192-byte chunks
        /// until the end of the stream or cancellation. It returns true only when the copy loop
        /// ends without cancellation having been requested.
        /// </summary>
        public bool DeownloadFile(string url, string desFile, CancellationToken token)
        {
            bool result = false;
            FileStream writeStream = null;
            Stream readStream = null;
            try
            {
                if (File.Exists(desFile))
                {
                    File.Delete(desFile);
                }
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);

                //如果服务器设置屏蔽WebService，可以设置UserAgent模拟IE浏览器
                writeStream = new FileStream(desFile, FileMode.Create);
                webRequest.UserAgent = MetaData.p_Reptil("jFPoHtFXY");

                readStream = webRequest.GetResponse().GetResponseStream();
                byte[] buffer = new byte[8192];

                int length = readStream.Read(buffer, 0, 8192);

                // 检查是否已请求取消下载
                while (length > 0 && !token.IsCancellationRequested)
                {
                    writeStream.Write(buffer, 0, length);
                    length = readStream.Read(buffer, 0, 8192);
                }
                result = true;
            }
            catch (Exception e)
            {
                perReport.BeginInvoke(MetaData.p_Reptil("cpmCqkVR") + url + MetaData.p_Reptil("mjatVRDe") + e.Message, null, null);
            }
            finally
            {
                // Both streams are closed before the delete below, so the partial file is no
                // longer held open.
                if (readStream != null)
                {
                    readStream.Close();
                    readStream.Dispose();
                }
                if (writeStream != null)
                {
                    writeStream.Close();
                    writeStream.Dispose();
                }
                // A copy that left its loop because of cancellation still has result true here.
                // The file is deleted and false is returned instead. Cancellation that arrives
                // after a complete copy has the same effect.
                if (result && token.IsCancellationRequested)
                {
                    //删除未下载完成的文件
                    try
                    {
                        File.Delete(desFile);
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(MetaData.p_Reptil("xYFIuritd"), e);
                    }
                    result = false;
                }
            }
            return result;
        }
    }
}
