/*
 * Extension wrappers that let forms merge name arrays and action tables by chaining onto the base
 * values.
 */
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// FrameUI's child-table helpers in extension form (forms call them as base.ChildrenNames.Union(...) etc.)
/// </summary>
public static class FrameUIExtensions
{
    public static int? GetNum(this string name)
    {
        return FrameUI.GetNum(name);
    }

    public static string[] Union(this string[] a1, string[] a2)
    {
        // Null arrays count as empty, and duplicates stay: {"a"} with {"a"} gives {"a","a"}.
        return (a1 ?? new string[0]).Concat(a2 ?? new string[0]).ToArray();
    }

    public static Dictionary<string, FrameAction> ConvertFDType<T>(this Dictionary<string, FrameAction<T>> d)
    {
        // Each typed action becomes an untyped one that casts obj to T at call time, so a wrong
        // type throws only when invoked.
        return d.ToDictionary(k => k.Key, v => (FrameAction)((obj, child) => v.Value((T)obj, child)));
    }

    public static Dictionary<string, FrameAction> Union<T>(this Dictionary<string, FrameAction> d1, Dictionary<string, FrameAction<T>> d2)
    {
        // Copies d1, so the base table is never modified; null d1 starts empty.
        var result = d1 == null ? new Dictionary<string, FrameAction>() : new Dictionary<string, FrameAction>(d1);
        foreach (var pair in d2.ConvertFDType())
        {
            // On a shared key the d2 entry wins.
            result[pair.Key] = pair.Value;
        }

        return result;
    }
}
