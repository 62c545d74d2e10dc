/*
 * Searches and prunes Newtonsoft.Json token trees in place. FindTokens walks objects and arrays
 * depth-first and collects property values that match the keywords; the public overload owns the
 * result list and the private one fills it. A value matches either because its property's name
 * equals a keyword, or because it is a primitive whose text contains a keyword, ignoring case.
 * RemoveNullNodes changes the tree it is given. It deletes properties with null values, properties
 * named in an optional key list, and containers left empty by that pruning.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;using System.Text.RegularExpressions;using System.Linq;
using net.beltero.bsl.utils;using System.IO;using System.Text;

namespace net.beltero.pc.scenarioeditorUtils
{
    public static class JsonUtil
    {
        /// <summary>
        /// Selects whether FindTokens compares keywords against property names or against property
        /// values.
        /// </summary>
        public enum KeyWordType
        {
            Name,
            Value
        }

        public static List<JToken> FindTokens(JToken containerToken, string[] keywords, KeyWordType keyWordType)
        {
            List<JToken> matches = new List<JToken>();
            FindTokens(containerToken, keywords, matches, keyWordType);
            return matches;
        }

        /// <summary>
        /// Only properties are tested, so array elements and a primitive root are never matched
        /// themselves; arrays are still descended, so properties of objects inside them are
        /// reached.
        /// </summary>
        private static void FindTokens(JToken containerToken, string[] keywords, List<JToken> matches, KeyWordType keyWordType)
        {
            if (containerToken.Type == JTokenType.Object)
            {
                foreach (JProperty child in containerToken.Children<JProperty>())
                {
                    switch (keyWordType)
                    {
                        case KeyWordType.Name:
                            // Name matching is exact and case-sensitive, and the matched
                            // property's value is added whatever its type.
                            if (!string.IsNullOrEmpty(keywords.ToList().Find(x => x == child.Name)))
                            {
                                matches.Add(child.Value);
                            }
                            break;
                        case KeyWordType.Value:
                            // Case-insensitive substring test on the value's text, e.g. keyword
                            // "id" matches the value "UserID"; the result counts only when the
                            // value is a primitive JValue.
                            String name = keywords.ToList().Find(x => child.Value.ToString().ToUpper().Contains(x.ToUpper()));
                            if (child.Value is JValue && (!string.IsNullOrEmpty(name)))
                            {
                                matches.Add(child.Value);
                            }
                            break;
                    }

                    // Recursion continues after a match, so matches nested under a matched
                    // property are also collected, parents before children.
                    FindTokens(child.Value, keywords, matches, keyWordType);
                }
            }
            else if (containerToken.Type == JTokenType.Array)
            {
                foreach (JToken child in containerToken.Children())
                {
                    FindTokens(child, keywords, matches, keyWordType);
                }
            }
        }

        /// <summary>
        /// root must be a JValue, JArray, JProperty or JObject, since anything else reaches the
        /// JObject cast.
        /// </summary>
        public static void RemoveNullNodes(JToken root, List<string> toRemoveKeyList = null)
        {
            if (root is JValue)
            {
                // A null value removes its whole property, while nulls that are array elements are
                // kept.
                if (((JValue)root).Value == null && !(((JValue)root).Parent is JArray)) ((JValue)root).Parent.Remove();
            }
            else if (root is JArray)
            {
                ((JArray)root).ToList().ForEach(n =>
                {
                    // Children are walked over a ToList snapshot because the recursive calls
                    // remove nodes from this array while it is being iterated.
                    RemoveNullNodes(n, toRemoveKeyList);
                });

                // An array left empty after pruning removes the property holding it, or itself
                // when it sits in another array.
                if (! ((JArray)root).HasValues && root.Parent is JProperty) root.Parent.Remove();
                else if (! ((JArray)root).HasValues && root.Parent != null) root.Remove();
            }
            else if (root is JProperty)
            {
                if (toRemoveKeyList != null)
                {
                    foreach (String key in toRemoveKeyList)
                    {
                        // A listed name removes the property together with its whole value,
                        // without descending into it.
                        if (((JProperty)root).Name == key)
                        {
                            ((JProperty)root).Remove();
                            return;
                        }
                    }
                }

                RemoveNullNodes(((JProperty)root).Value, toRemoveKeyList);
            }
            else
            {
                ((JObject)root).Properties().ToList().ForEach(n =>
                {
                    RemoveNullNodes(n, toRemoveKeyList);
                });

                // Checked after the children are pruned, so an object can become empty purely
                // through the removals above.
                if (! ((JObject)root).HasValues)
                {
                    // An empty object inside an array is removed together with every other empty
                    // object in that array in one pass.
                    if (((JObject)root).Parent is JArray)
                    {
                        (((JArray)((JObject)root).Parent).Where(x => x is JObject && ! x.HasValues)).ToList().ForEach(n =>
                                                                                                           {
                                                                                                               n.Remove();
                                                                                                           });
                        
                    }
                    else
                    {
                        JContainer parent = ((JObject)root).Parent;
                        // An empty object that is a property value is removed by deleting the
                        // nearest enclosing property; a root object with no parent is left in
                        // place.
                        while (parent != null && ! (parent is JProperty)) { parent = parent.Parent; }
                        if (parent != null) parent.Remove();
                    }
                }
            }
        }
    }
}
