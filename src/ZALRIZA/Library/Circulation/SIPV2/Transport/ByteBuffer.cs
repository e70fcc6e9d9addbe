/*
 * Grows a byte array one byte at a time. MyEncoder uses it to collect the bytes of ANSEL output.
 */
using System;
using System.Collections.Generic;

namespace ZALRIZA.Library.Circulation.SIPV2.Transport
{
    internal class ByteBuffer
    {
        /// <summary>
        /// Starts empty rather than null, so Bytes on a new or cleared buffer gives a zero-length
        /// array.
        /// </summary>
        private byte[] _bytes;

        public ByteBuffer()
        {
            this._bytes = new byte[0];
        }

        /// <summary>
        /// add new byte
        /// </summary>
        /// <param name="abyte"></param>
        public void Add(byte abyte)
        {
            try
            {
                // Each Add copies the whole array into one a byte longer. Adding 1000 bytes
                // therefore copies about 500,000 bytes in all.
                byte[] temp = new byte[_bytes.Length + 1];
                _bytes.CopyTo(temp, 0);
                temp[temp.Length - 1] = abyte;
                this._bytes = temp;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// clear byte array
        /// </summary>
        public void Clear()
        {
            this._bytes = new byte[0];
        }

        /// <summary>
        /// get byte array
        /// </summary>
        public byte[] Bytes
        {
            // Add and Clear replace the array instead of changing it, so an array returned earlier
            // keeps its contents.
            get { return this._bytes; }
        }
    }
}
