/*
 * Merges a plugin's official and private version lists into one deduplicated list sorted from
 * newest to oldest, and tells which versions are private. Callers set the two source lists, then
 * call arrangeList. versionList and versionListForDisplay reflect the lists only as of that last
 * call, while isPrivate reads the source lists directly.
 */
using Newtonsoft.Json;
using net.beltero.bsl.utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PlugInModule
{
    /// <summary>
    /// 플러그인 상세 설명을 파싱하기 위한 json 객체 소스
    /// </summary>
    public class PluginDetail
    {
        private List<string> _OfficialVersionLIst;
        public List<string> OfficialVersionLIst
        {
            get { return _OfficialVersionLIst; }
            set
            {
                _OfficialVersionLIst = value;
            }
        }

        private List<string> _privateVersionLIst;
        public List<string> privateVersionLIst
        {
            get { return _privateVersionLIst; }
            set
            {
                _privateVersionLIst = value;
            }
        }

        /// <summary>
        /// Starts empty so versionList can be read before arrangeList runs, and each arrangeList
        /// call replaces it wholesale.
        /// </summary>
        private List<string> _versionList = new List<string>();

        public List<string> versionList
        {
            get { return _versionList; }
        }

        /// <summary>
        /// Null source lists are skipped, and a version present in both lists collapses to one
        /// entry before sorting.
        /// </summary>
        public void arrangeList()
        {
            List<string> tmp = new List<string>();
            if(OfficialVersionLIst != null)
            {
                tmp.AddRange(OfficialVersionLIst);
            }
            if(privateVersionLIst != null)
            {
                tmp.AddRange(privateVersionLIst);
            }
            tmp = tmp.Distinct().ToList<string>();
            // The comparer's first argument arrives as y and the second as x, and sortByDec
            // compares x against y, so the order is descending: for "1.2.0" then "1.10.0" the
            // minors compare 10 against 2, giving a positive result, so "1.10.0" comes first.
            tmp.Sort((y, x) => {
                return sortByDec(y, x);
            });
            _versionList = tmp;
        }

        /// <summary>
        /// Compares major, minor and patch as integers rather than as text. Entries that are empty,
        /// do not split into exactly three dot-separated parts, or do not parse as ints are pushed
        /// after well-formed ones.
        /// </summary>
        private static int sortByDec(string y, string x)
        {
            if (string.IsNullOrEmpty(x)) return -1;
            if (string.IsNullOrEmpty(y)) return 1;
            string[] tokenizeX = x.Split('.');
            if (tokenizeX.Length != 3) return -1;
            string[] tokenizeY = y.Split('.');
            if (tokenizeY.Length != 3) return 1;
            int resultX;
            int minorResultX;
            int patchResultX;
            try
            {
                resultX = int.Parse(tokenizeX[0]);
                minorResultX = int.Parse(tokenizeX[1]);
                patchResultX = int.Parse(tokenizeX[2]);
            }
            catch
            {
                return -1;
            }
            int resultY;
            int minorResultY;
            int patchResultY;
            try
            {
                resultY = int.Parse(tokenizeY[0]);
                minorResultY = int.Parse(tokenizeY[1]);
                patchResultY = int.Parse(tokenizeY[2]);
            }
            catch
            {
                return 1;
            }
            int rst = resultX.CompareTo(resultY);
            if(rst != 0) { return rst; }
            rst = minorResultX.CompareTo(minorResultY);
            if (rst != 0) { return rst; }
            return patchResultX.CompareTo(patchResultY);

           
        }

        public List<string> versionListForDisplay
        {
            get
            {
                List<string> versionList = null;
                // Works on a copy so the tag prefix never ends up in versionList itself.
                versionList = new List<string>(this.versionList);
                for(int i = 0; i < versionList.Count; i++)
                {
                    // A version found in the official list stays untouched even if it is also
                    // private, so only private-only versions get the PrivateTag prefix.
                    if(OfficialVersionLIst != null && OfficialVersionLIst.Contains(versionList[i]))
                    {

                    }
                    else if(privateVersionLIst.Contains(versionList[i]))
                    {
                        versionList[i] = Resource.TextLib.PrivateTag + versionList[i];
                    }
                }
                return versionList;
            }
        }

        /// <summary>
        /// Official membership wins, so a version in both lists counts as not private, and a
        /// version in neither list also returns false.
        /// </summary>
        public bool isPrivate(string version)
        {
            if(OfficialVersionLIst != null && OfficialVersionLIst.Contains(version))
            {
                return false;
            }
            else if(privateVersionLIst != null && privateVersionLIst.Contains(version))
            {
                return true;
            }
            return false;
        }
    }
}
