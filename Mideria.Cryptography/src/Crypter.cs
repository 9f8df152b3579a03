/*
 * Checks a 33-character key by its length, fixed letters at two positions and a four-digit
 * checksum in its last four characters, and reversibly turns an MMddyyyy date into a number by
 * XOR. Validate runs the cheaper checks before IsValidCRC, which repeats CRC's steps so a checksum
 * made by CRC passes.
 */
using System;

namespace Mideria.Cryptography
{
    /// <summary>
    /// 密鑰庫，對密碼進行編碼或解碼
    /// </summary>
    public sealed class Crypter
    {
        private const int KEY_1 = 2729372;
        private const int KEY_2 = 6557950;
        private const int KEY_3 = 38001;
        private const int CRCLength = 4;

        /// <summary>
        /// 檢查密碼的長度是否正確 
        /// </summary>
        public static bool IsValidLength(string s)
        {
            //不是33位的無效密鑰
            if (s.Length == 33)
                return true;
            return false;
        }

        /// <summary>
        /// 計算 CRC
        /// </summary>
        public static string CRC(string s)
        {
            int r = 0;
            foreach (char c in s)
            {
                r = r + c;
            }
            r = r ^ KEY_3;
            // Keeps the second to fifth digits of the decimal result, so it needs at least five
            // digits; e.g. "AB" sums to 131, 131 ^ 38001 = 38130, giving "8130".
            r = int.Parse(r.ToString().Substring(1, 4));

            return r.ToString("0000");
        }

        /// <summary>
        /// 檢查CRC驗證碼是否正確
        /// </summary>
        public static bool IsValidCRC(string s)
        {
            //CRC
            string CRC = s.Substring(s.Length - CRCLength, CRCLength);

            //密碼，去掉CRC部分進行計算
            s = s.Substring(0, s.Length - CRCLength);
            // Sums only the first 29 characters of a 33-character key, using exactly the steps of
            // CRC.
            int r = 0;
            foreach (char c in s)
            {
                r = r + c;
            }
            r = r ^ KEY_3;
            r = int.Parse(r.ToString().Substring(1, 4));

     
            //CRC碼比較
            if (r.ToString("0000") == CRC)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 檢查密碼是否有效
        /// </summary>
        public static bool Validate(string s)
        {
            // Upper-casing first makes the letter checks case-insensitive, and the checksum sums
            // the upper-cased characters.
            s = s.ToUpper();
            if (!IsValidLength(s))
                return false;
            if (s.Substring(25,1)!="E")
                return false;
            if (s.Substring(2, 1) != "F" && s.Substring(2, 1) != "U" && s.Substring(2, 1) != "B")
                return false;
            if (!IsValidCRC(s))
                return false;
            return true;
        }


        /// <summary>
        /// 加密日期值date,具有可逆性,xorValue為1、2時使用內置密鑰
        /// </summary>
        /// <param name="date">格式要求為MMddyyyy型</param>
        public static string EncryptDate(string date, int xorValue)
        {
            //日期
            string stdate = "";

            int result;

            //密碼數字 1
            switch (xorValue)
            {
                case 1:
                    xorValue = KEY_1;
                    break;
                case 2:
                    xorValue = KEY_2;
                    break;
                // Other values are used directly as the XOR mask.
                default:
                    break;
            }

            // Reorders to yyyyMMdd, e.g. "12252020" becomes 20201225; XOR with the same mask
            // reverses it.
            stdate = string.Format("{0}{1}{2}", date.Substring(4, 4), date.Substring(0, 2), date.Substring(2, 2));
            result = int.Parse(stdate);
            result = result ^ xorValue;
            return result.ToString();
        }
    }
}
