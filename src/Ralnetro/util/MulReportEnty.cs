/*
 * Tallies of a batch run: whether it finished, the total, success and failure counts, and the
 * failed ids.
 */
using System.Collections.Generic;

namespace Ralnetro.util
{
    public class MulReportEnty
    {
        public bool finish;

        public int successNum;

        public int allNum;

        public int failNum;

        public List<string> failIds = new List<string>();

    }
}
