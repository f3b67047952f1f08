using System;
using System.Collections.Generic;
using System.Text;

public static class Utils
{
    // The items, each through toStr (ToString() if null), joined by separator, with ending after the last one.
    public static string ToStr<T>(IEnumerable<T> items, Func<T, string> toStr, string separator, string ending)
    {
        var sb = new StringBuilder();
        bool first = true;
        foreach (var item in items)
        {
            if (!first)
            {
                sb.Append(separator);
            }
            sb.Append(toStr != null ? toStr(item) : (item == null ? "null" : item.ToString()));
            first = false;
        }
        if (!first)
        {
            sb.Append(ending);
        }
        return sb.ToString();
    }

    public static T RandomElement<T>(IList<T> list)
    {
        return list[UnityEngine.Random.Range(0, list.Count)];
    }
}
