/*
 * Produces MD5 digests of text as hex strings through one shared, lazily created instance. The
 * array overload joins its parts in order, with no separator, and hashes the joined text.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace Evvolia
{
    class HashCodeMD5
    {
        private static Object o = new Object();

        private static HashCodeMD5 instance = null;

        public static HashCodeMD5 getInstance()
        {
            lock (o)
            {
                if (instance == null)
                {
                    instance = new HashCodeMD5();
                    return instance;
                }
                else
                {
                    return instance;
                }
            }
        }

        private HashCodeMD5() { }

        /// <summary>
        /// Because no separator is used, {"ab","c"} and {"a","bc"} hash alike, and an empty array
        /// hashes the empty string.
        /// </summary>
        public String generateHashCode(string[] sSourceData)
        {
            String result = "";
            for (int i = 0; i < sSourceData.Length; i++)
            {
                result += sSourceData[i];
            }
            return generateHashCode(result);
        }

        public String generateHashCode(string sSourceData)
        {
            Byte[] tmpSource;
            Byte[] tmpHash;

            // ASCII encoding replaces every character outside 0-127 with '?', so such characters
            // hash alike.
            tmpSource = ASCIIEncoding.ASCII.GetBytes(sSourceData);
            tmpHash = new MD5CryptoServiceProvider().ComputeHash(tmpSource);
            return ByteArrayToString(tmpHash);
        }

        private string ByteArrayToString(byte[] arrInput)
        {
            int i;
            StringBuilder resultStr = new StringBuilder(arrInput.Length);
            for (i = 0; i < arrInput.Length - 1; i++)
            {
                // X2 writes a byte as two uppercase hex digits, so 10 becomes "0A".
                resultStr.Append(arrInput[i].ToString("X2"));
            }
            return resultStr.ToString();
        }
    }
}
