/*
 * Generic shape of the central server's JSON replies: a code, a message and a payload in either
 * data or rows.
 */
namespace Reptil.enty
{
    public class CenterResponse<T>
    {

        public string code;

        public string msg;

        public T data;

        public T rows;

        public bool success()
        {
            // Only the exact string "0" counts as success, so null or "00" do not.
            if ("0" == code)
            {
                return true;
            }

            return false;
        }

        public T getData()
        {
            // The payload comes from data first, then from rows; a failed response, or one with
            // both empty, gives default(T), which is null for reference types.
            if (success())
            {
                if (data != null)
                {
                    return data;
                }

                if (rows != null)
                {
                    return rows;
                }

            }

            return default(T);
        }
    }
}
