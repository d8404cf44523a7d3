/*
 * Sends requests to the server at the base address in url and decodes every reply as UTF-8. Each
 * method appends a path to url; JSON bodies are made by getJsonStr and posted through sendByPost.
 * GET failures are logged and give an empty string, POST failures are thrown, and uploadImages
 * records the outcome on each image.
 */
using log4net;
using Newtonsoft.Json;
using Reptil.enty;
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;

public class WebHttp
{
    private ILog log = LogManager.GetLogger("WebHttp");

    public static string url = "http://localhost:8080/srcd";

    /// <summary>
    /// Built once when the class is initialised, so assigning a new url afterwards leaves this
    /// address on the old base.
    /// </summary>
    private static string upImgUrl = url + "/img/up";//图片上传服务器的连接地址


    /// <summary>
    /// MethodName must start with a slash, and param, when given, must carry its own leading
    /// question mark, because both are joined to url with no separator; any exception is logged and
    /// an empty string is returned.
    /// </summary>
    public string sendByGet(string MethodName, string param)
    {
        try
        {
            string strURL = url + MethodName;
            if (!string.IsNullOrEmpty(param))
            {
                strURL += param;
            }

            using (WebClient webClient = new WebClient())
            {
                Encoding encoding = Encoding.GetEncoding("utf-8");
                Byte[] pageData = webClient.DownloadData(strURL);
                string pageHtml = encoding.GetString(pageData);
                return pageHtml;
            }
        }
        catch (Exception exc) { log.Error(exc); }
        return "";
    }

    //post请求,指定Content-type;application/json
    public string sendByPostContntTypeJson(string MethodName, object parm)
    {
        string param = getJsonStr(parm);
        return sendByPost(MethodName, param, "application/json");
    }

    //发送post请求
    //MethodName:方法名字
    //ParamtersStr:字符串类型参数
    public string SendByPostContntTypeUrlencoded(string MethodName, string ParamtersStr)
    {
        return sendByPost(MethodName, ParamtersStr, "application/x-www-form-urlencoded");
    }

    /// <summary>
    /// Any failure is rethrown as a plain Exception that holds only the original message, so
    /// callers must catch it; unlike sendByGet, nothing is logged and no empty string is returned.
    /// </summary>
    public string sendByPost(string MethodName, string ParamtersStr, string contentType)
    {
        Byte[] responseData = null;
        string requestUrl = url + MethodName;
        byte[] byteParmters = Encoding.UTF8.GetBytes(ParamtersStr);
        WebClient wc = new WebClient();//创建WebClient实例myWebClient
        wc.Headers.Add("Content-Type", contentType);
        try
        {
            Console.WriteLine("------------------1111------------------");
            Console.WriteLine("------------------2222------------------");
            Console.WriteLine(wc.Headers);
            Console.WriteLine("------------------3333------------------");

            Console.WriteLine(requestUrl);
            Console.WriteLine("------------------4444------------------");
            responseData = wc.UploadData(requestUrl, "POST", byteParmters);
        }
        catch (Exception exc)
        {
            throw new Exception(exc.Message);
        }
        finally
        {
            wc.Dispose();
        }

        return Encoding.UTF8.GetString(responseData);
    }

    //json化参数
    public static string getJsonStr(object o)
    {
        string str = JsonConvert.SerializeObject(o);
        return str;
    }

    //上传图片
    public void uploadImages(List<ImgUpEnty> imgs)
    {
        using (WebClient client = new WebClient())
        {
            foreach (ImgUpEnty img in imgs)
            {
                try
                {
                    // Each file goes to upImgUrl as a multipart POST; a failure marks only this
                    // image unsuccessful, leaves its jsonResult unchanged and lets the loop go on
                    // to the next image.
                    byte[] response = client.UploadFile(upImgUrl, "POST", img.imageLocalPath);
                    img.jsonResult = Encoding.UTF8.GetString(response);
                    img.success = true;
                }
                catch (Exception)
                {
                    img.success = false;
                }
            }
        }
    }
}
