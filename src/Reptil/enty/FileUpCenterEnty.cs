/*
 * Payload of an image upload reply; FrmSug reads fileName as the stored image path.
 */
namespace Reptil.enty
{
    public class FileUpCenterEnty
    {

        public string fileName;

        public string url;
    }
}
