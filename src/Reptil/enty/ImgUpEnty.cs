/*
 * One image to upload: the local path goes in, and the success flag and raw JSON reply come out.
 */
namespace Reptil.enty
{
    public class ImgUpEnty
    {
       
        public string imageLocalPath;

        public bool success = false;

        public string jsonResult;

    }
}
