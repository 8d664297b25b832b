/*
 * Builds an uppercase letter code for a text. ASCII letters a–z and A–Z are kept and upper-cased,
 * and each ideograph within the lookup table's range is replaced by the letter the table holds at
 * its offset from U+4E00. Every other character is dropped, and the result is cut to 40
 * characters.
 */
using System;
using System.Text;
using System.Runtime.CompilerServices;

namespace BravaTec.EasyMoneyBasic
{
    /// <summary>
    /// 转换汉字符合拼音字符串
    /// </summary>
    public class ChineseSpell
    {
        #region 私有成员

        /// <summary>
        /// One letter per code point starting at U+4E00; its length sets the last ideograph that
        /// can be converted.
        /// </summary>
        static String _chineseSpecialLetterStringArray = "AJDXQBSRENTYPWYHYDJYYCXQXWQSYLZZLCYYTYLBHZHYZPXSYQDKSTZJZZXBBZHZQYLXJYSTZHDLXFJGQQJHHGQTJJWCHXGHWCSJZQSXXZYCKHHYKGSCDZGBZBLLHHYSFBHSZQJTDZJSAYQTLSZJLYDZYLALQDQWJDCCPBJFRNSLSNZSWDQAAXHPLQKSGDZQTGKJGJHZJJNYQQBRSGYGCTZQGKTCLJJYSZJXJQZYTJKQWYZZJKWNYWCDTJQGYZTSXSJCNLRXQHTXWSMFJLYJZSWHBSSMZCYXNTZXHRXJXRHWHYLTXHJLTLPYLSWJMZZYZCYWCXQSLHLLPSYTSJBGZFTXKZZGWYZCXXJHCYDQYXLBLBCX";
        #endregion

        #region 公共函数

        /// <summary>
        /// 转换汉字符合拼音字符串
        /// </summary>
        /// <param name="strText"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String ToChineseSpell(String strText)
        {
            if (strText == null || strText.Length == 0)
            {
                // Null and empty input come back unchanged, so a null stays null.
                return strText;
            }

            StringBuilder myBuilder = new StringBuilder();

            int unicodeNum = 0;

            foreach (char charTarget in strText)
            {
                if (((charTarget >= 'a') && (charTarget <= 'z')) || ((charTarget >= 'A') && (charTarget <= 'Z')))
                {
                    myBuilder.Append(Char.ToUpper(charTarget));
                }
                else
                {
                    // Offset into the table: characters below U+4E00, such as digits or
                    // punctuation, give a negative value and fail the range check below, while
                    // ideographs past the table's end are skipped by the first test.
                    unicodeNum = charTarget - 0x4E00;

                    if (unicodeNum >= _chineseSpecialLetterStringArray.Length)
                    {
                        continue;
                    }
                    else
                    {
                        if (unicodeNum >= 0 && unicodeNum < _chineseSpecialLetterStringArray.Length)
                        {
                            myBuilder.Append(_chineseSpecialLetterStringArray[unicodeNum]);
                        }
                    }
                }
            }

            String returnValue = myBuilder.ToString();

            // A 45-character result keeps only its first 40.
            if (returnValue.Length >= 40)
            {
                returnValue = returnValue.Substring(0, 40);
            }

            return returnValue;
        }

        #endregion
    }
}
