/*
 * One image attached to a feedback, where imgPath holds the file name returned by the upload.
 */
using System;

namespace Reptil.enty
{
    public class MySuggestImg
    {

        public Int64? sugImgId;

        public Int64? sugId;

        public string imgPath;


    }
}
