/*
 * One queued file of the send grid, bound to its columns by property name.
 */
namespace MediaPush.enty
{
    public class SendFileEnty
    {
        public int Id { get; set; }

        public bool RowSelect { get; set; }

        public string FileName { get; set; }

        public SendActStateEnum SendState { get; set; }

        public ResourceTypeEnum ResourceType { get; set; }
    }
}
