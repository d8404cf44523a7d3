/*
 * One file of a package, linked by pacId, with its name and url.
 */
namespace Reptil.enty
{
    public class MySoftFile
    {

        public int? fileId;

        public int? pacId;

        public string fileName;
        public string fileUrl;
                
    }
}
