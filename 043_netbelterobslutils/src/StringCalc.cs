using System;
using System.Windows.Forms;


namespace net.beltero.bsl.utils
{
    /// <summary>
    /// Arithmetic on numeric strings through double; null or empty counts as 0, other text is
    /// parsed with the current culture.
    /// </summary>
    public class StringCalc
    {
        /// <summary>
        /// src1 + src2
        /// </summary>
        /// <param name="src1"></param>
        /// <param name="src2"></param>
        /// <returns></returns>
        public static string sumData(string src1, string src2)
        {
            return string.Format("{0}" , (fixedConvert(src1) + fixedConvert(src2)));
        }

        /// <summary>
        /// src1 - src2
        /// </summary>
        /// <param name="src1"></param>
        /// <param name="src2"></param>
        /// <returns></returns>
        public static string subData(string src1, string src2)
        {
            return string.Format("{0}" , (fixedConvert(src1) - fixedConvert(src2)));
        }

        /// <summary>
        /// src1 / src2
        /// </summary>
        /// <param name="src1"></param>
        /// <param name="src2"></param>
        /// <returns></returns>
        public static string divideData(string src1, string src2)
        {
            // Division by zero gives Infinity or NaN as text rather than an exception.
            return string.Format("{0}" , (fixedConvert(src1) / fixedConvert(src2)));
        }

        /// <summary>
        /// src1 * src2
        /// </summary>
        /// <param name="src1"></param>
        /// <param name="src2"></param>
        /// <returns></returns>
        public static string multiplyData(string src1, string src2)
        {
            return string.Format("{0}" , (fixedConvert(src1) * fixedConvert(src2)));
        }


        /// <summary>
        /// 숫자 src1에 number .point 형식의 숫자 형식으로 만들기 T00214 [D][PAM][Recognition] 확장기능 수정. [인식]함수 데이터 형식 변환
        /// </summary>
        /// <param name="src1"></param>
        /// <param name="number"></param>
        /// <param name="point"></param>
        /// <returns></returns>
        public static string fixedNumberSize(string src1, int number, int point)
        {
            // Only the first two parts of the split are used.
            string[] results = src1.Split('.');

            // Pads the integer part with leading zeros to the given width; a longer part is kept
            // whole. Example: "7.5" with number 3, point 2 gives "007.50".
            for (int i = results[0].Length; i < number; i++)
            {
                results[0] = "0" + results[0];
            }

            if (results.Length > 1)
            {
                for (int i = results[1].Length; i < point; i++)
                {
                    results[1] = results[1] + "0";
                }
                // The fraction is cut to exactly point digits, so "1.2345" with point 2 gives
                // "1.23" without rounding.
                results[1] = results[1].Substring(0, point);
                return results[0] + "." + results[1];
            }

            // Input without a dot gets no fraction, whatever point is.
            return results[0];
        }

        public static double fixedConvert(string src1)
        {
            if (string.IsNullOrEmpty(src1))
            {
                return 0;
            }
            // Throws FormatException on non-numeric text.
            return double.Parse(src1);
        }
    }
}
