/*
 * One saved platform account: its cookie file, whether it is the current one, and per resource
 * type how many sends switch to the next account and how many were sent since the last switch.
 */
namespace Ralnetro.enty
{
    public class LoginUserEnty
    {
        public string UserId { get; set; }

        public string UserCokeeFilePath { get; set; }

        public bool CurUse { get; set; }

        public int SendActNumChange { get; set; } = 1;

        public int SendVideoNumChange { get; set; } = 1;

        public int SendSmallActNumChange { get; set; } = 1;

        public int SendActNumed { get; set; }

        public int SendVideoNumed { get; set; }

        public int SendSmallActNumed { get; set; }
    }
}
