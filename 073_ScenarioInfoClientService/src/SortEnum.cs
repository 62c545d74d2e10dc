/*
 * Orders the values of an enum by the string StringEnum.GetStringValue gives each one, and puts
 * values with a null or empty string first.
 */
using System;
using System.Collections.Generic;

namespace ScenarioInfoClientService
{
    public static class SortEnum
    {
        /// <summary>
        /// type must hold Enum values, e.g. the result of Enum.GetValues, or the foreach cast
        /// throws. Worked example: with A mapped to "b", B to "a" and C to nothing, the result is
        /// C, B, A.
        /// </summary>
        public static List<Enum> SortByStringValue(Array type)
        {
            List<Enum> tempList = new List<Enum>();
            foreach (Enum value in type)
            {
                tempList.Add(value);
            }

            // 정렬
            tempList.Sort(delegate (Enum x, Enum y)
            {
                // List.Sort is unstable, so values that compare equal, including all those without
                // a string, may come out in any relative order.
                if (!string.IsNullOrEmpty(StringEnum.GetStringValue(x)) || !string.IsNullOrEmpty(StringEnum.GetStringValue(y)))
                {
                    if (!string.IsNullOrEmpty(StringEnum.GetStringValue(x)) && !string.IsNullOrEmpty(StringEnum.GetStringValue(y)))
                    {
                        return StringEnum.GetStringValue(x).CompareTo(StringEnum.GetStringValue(y));
                    }
                    else if (!string.IsNullOrEmpty(StringEnum.GetStringValue(x)))
                    {
                        return 1;
                    }
                    else
                    {
                        return -1;
                    }
                }
                return 0;
            });

            return tempList;
        }
    }
}
