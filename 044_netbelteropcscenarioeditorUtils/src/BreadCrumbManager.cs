/*
 * Keeps an ordered trail of step entries, each a step index with a display name. Entries are
 * appended at the end, and the trail is cut back to a chosen step when the user returns to it. The
 * trail can be deep-copied, emptied, or turned into a JSON array.
 */
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace net.beltero.pc.scenarioeditorUtils
{
    public class BreadCrumbManager : System.ICloneable
    {
        List<BreadCrumbs> breadCrumbs;

        public object Clone()
        {
            // MemberwiseClone alone would share the list, so a fresh list of cloned entries is
            // built and edits to the copy leave the original trail untouched.
            BreadCrumbManager retObj = (BreadCrumbManager)MemberwiseClone();
            if (breadCrumbs != null)
            {
                retObj.breadCrumbs = new List<BreadCrumbs>();
                breadCrumbs.ForEach(o =>
                {
                    retObj.breadCrumbs.Add((BreadCrumbs)o.Clone());
                });
            }
            return retObj;
        }

        public BreadCrumbManager()
        {
            this.breadCrumbs = new List<BreadCrumbs>();
            
        }    

        public void append(int index, string displayName)
        {
            this.breadCrumbs.Add(new BreadCrumbs { stepIndex = index, displayName = displayName });
        }

        public void setBreadCromsPosition(int stepIndex)
        {
            // Only the first entry with a matching step becomes the new end; e.g. steps [3, 7, 9,
            // 12] with stepIndex 7 leave [3, 7]. With no match the trail is unchanged.
            for (int i =0; i < breadCrumbs.Count;i++ )
            {
                if (breadCrumbs[i].stepIndex == stepIndex )
                {
                    //remove
                    int removeCount = breadCrumbs.Count-(i+1);
                    if (removeCount >0)
                    {
                        breadCrumbs.RemoveRange(i + 1, removeCount);
                    }
                    break;
                }
            }

        }

        public void clear()
        {
            this.breadCrumbs.Clear();
        }

        public JArray ToJArray()
        {
            try
            {
                // Each entry becomes a JSON object with stepIndex and displayName; a serialisation
                // failure yields null instead of an exception.
                return JArray.FromObject( breadCrumbs);
            }
            catch
            {
                return null;
            }
        }
    }

    public class BreadCrumbs : System.ICloneable
    {
        public int stepIndex { get; set; }
        public string displayName { get; set; }

        public object Clone()
        {
            return (BreadCrumbs)MemberwiseClone();
        }

        public BreadCrumbs()
        {
        }
    }


}
