/*
 * A notice with its status, title and content text.
 */
namespace Reptil.enty
{
    public class NoticeEnty
    {
        public string status;

        public string noticeTitle;

        public string noticeContent;

    }
}
