/*
 * Describes one download: source url, destination folder, file name and awemeId.
 */
namespace Reptil.enty
{
    public class DownFileEnty
    {
        public string url;

        public string desFolderPath;

        public string fileName;

        public string awemeId;

       
    }
}
