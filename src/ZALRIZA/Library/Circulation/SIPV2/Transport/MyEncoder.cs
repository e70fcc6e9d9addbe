using System;
using System.Linq;
using System.Text;

namespace ZALRIZA.Library.Circulation.SIPV2.Transport
{
    /// <summary>
    /// Chooses between the named code page and a basic ANSEL form that only keeps 7-bit printable
    /// text.
    /// </summary>
    public class MyEncoder
    {
        /// <summary>
        /// 获取字节编码
        /// </summary>
        /// <param name="CodePage"></param>
        /// <param name="text"></param>
        /// <returns></returns>
        public static byte[] GetBytes(string CodePage, string text)
        {
            byte[] bytes = null;
            // The comparison is exact and case sensitive; any other spelling goes to
            // Encoding.GetEncoding as a code page name.
            if (CodePage == "ANSEL")
            {
                bytes = GetANSELBytes(text);
            }
            else
            {
                // Registering the code pages provider is needed on .NET Standard for names such as
                // GB2312; registering again on every call has no further effect.
                System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);
                bytes = System.Text.Encoding.GetEncoding(CodePage).GetBytes(text);
            }
            return bytes;
        }

        /// <summary>
        /// 获取ANSEL字节编码
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private static byte[] GetANSELBytes(string text)
        {
            ByteBuffer buffer=new ByteBuffer();
            for (int i = 0; i < text.Length; i++)
            {
                // The character itself is checked, not the cast's low byte: one above 126 is left
                // out and the rest is kept, so "abcédef" gives "abcdef".
                if (text[i] > 126)
                {
                    continue;
                }
                buffer.Add((byte)text[i]);
            }
            return buffer.Bytes;
        }

        /// <summary>
        /// 获取字符串
        /// </summary>
        /// <param name="CodePage"></param>
        /// <param name="bytes"></param>
        /// <param name="index"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public static string GetString(string CodePage,byte[] bytes,int index,int count)
        {
            string Str = null;
            if (CodePage == "ANSEL")
            {
                Str = GetANSELString(bytes, index, count);
            }
            else
            {
                System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);
                Str = System.Text.Encoding.GetEncoding(CodePage).GetString(bytes,index,count);
            }
            return Str;
        }

        /// <summary>
        /// 获取ANSEL字符串
        /// </summary>
        /// <param name="bytes"></param>
        /// <param name="index"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        private static string GetANSELString(byte[] bytes, int index, int count)
        {
            StringBuilder temp = new StringBuilder();
            // The bound on bytes.Length stops an index plus count past the end from throwing; the
            // extra range is simply ignored.
            for (int i = index; i < index + count && i < bytes.Length; i++)
            {
                // Each byte maps straight to the char with the same value, so bytes 128 to 255
                // become Latin-1 characters.
                temp.Append(Convert.ToChar(bytes[i]));
            }
            return temp.ToString();
        }

    }
}
