/*
 * Custom attribute carrying one integer idle timeout, set by its constructor and changeable
 * through Timeout, with no range check.
 */
using System;

namespace JALVINO.BCP
{
    public class SocketTimeoutAttribute:Attribute
    {
        private int timeout;
        /// <summary>
        /// 空闲超时时长
        /// </summary>
        public int Timeout
        {
            get { return timeout; }
            set { timeout = value; }
        }

        public SocketTimeoutAttribute(int timeout)
        {
            this.Timeout = timeout;
        }
    }
}
