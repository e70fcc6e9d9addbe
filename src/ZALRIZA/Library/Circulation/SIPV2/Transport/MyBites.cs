using System;
using System.Collections.Generic;

namespace ZALRIZA.Library.Circulation.SIPV2.Transport
{
    /// <summary>
    /// Growable byte buffer used to collect encoded output one byte at a time; starts empty, so an
    /// empty input yields a zero-length array rather than null.
    /// </summary>
    internal class MyBites
    {
        private byte[] _mybyte;

        public MyBites()
        {
            this._mybyte = new byte[0];
        }

        /// <summary>
        /// add new byte
        /// </summary>
        /// <param name="abyte"></param>
        public void add(byte abyte)
        {
            try
            {
                // Each add reallocates and copies the whole array, so building n bytes costs O(n
                // squared) copying.
                byte[] temp = new byte[_mybyte.Length + 1];
                _mybyte.CopyTo(temp, 0);
                temp[temp.Length - 1] = abyte;
                this._mybyte = new byte[temp.Length];
                temp.CopyTo(_mybyte, 0);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// clear byte array
        /// </summary>
        public void clear()
        {
            this._mybyte = new byte[0];
        }

        /// <summary>
        /// get byte array
        /// </summary>
        public byte[] GetBytes
        {
            // Returns the internal array itself, not a copy; a later clear replaces it, but a
            // caller holding the old array keeps its contents.
            get { return this._mybyte; }
        }
    }
}
