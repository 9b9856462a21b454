/*
 * Generic reply envelopes. ReturnDataV3<T> carries an error number, error text, a T payload and a
 * version. TeturnTotal<T> wraps one of these together with success and unAuthorizedRequest flags
 * and an untyped error object.
 */
using System;

namespace PosServer.Model
{
    public class ReturnDataV3<T>
    {
        private int mErrorNo;

        public int errorNo
        {
            get { return mErrorNo; }
            set { mErrorNo = value; }
        }

        private string mErrorStr;

        public string errorInfo
        {
            get { return mErrorStr; }
            set { mErrorStr = value; }
        }

        /// <summary>
        /// mT and mVersion are protected, unlike the private error backing fields, so derived
        /// classes can set them directly.
        /// </summary>
        protected T mT;

        public T data
        {
            get { return mT; }
            set { mT = value; }
        }

        protected string mVersion;

        public string version
        {
            get { return mVersion; }
            set { mVersion = value; }
        }

    }

    public class TeturnTotal<T>
    {
        public ReturnDataV3<T> result { get; set; }
        public bool success { get; set; }
        public Object error { get; set; }
        public bool unAuthorizedRequest { get; set; }
    }
}
