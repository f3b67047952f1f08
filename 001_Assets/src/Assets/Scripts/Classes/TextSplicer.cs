using System.Collections.Generic;
using System.Text;

/// <summary>
/// wraps a text into lines for the fixed-width labels: existing line breaks are kept, lines break between words
/// </summary>
public static class TextSplicer
{
    /// <summary>
    /// lines of at most lineLength characters, broken between words (a longer word keeps a line of its own)
    /// </summary>
    public static string Splice(string text, int lineLength)
    {
        return Wrap(text, lineLength, false);
    }

    /// <summary>
    /// lines of at most lineLength characters: broken between words, and a word longer than a line is cut
    /// </summary>
    public static string SpliceFixed(string text, int lineLength)
    {
        return Wrap(text, lineLength, true);
    }

    private static string Wrap(string text, int lineLength, bool cutLongWords)
    {
        if (string.IsNullOrEmpty(text) || lineLength <= 0)
        {
            return text ?? string.Empty;
        }

        var lines = new List<string>();
        foreach (var paragraph in text.Split('\n'))
        {
            var line = new StringBuilder();
            foreach (var rawWord in paragraph.Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries))
            {
                var word = rawWord;
                while (cutLongWords && word.Length > lineLength)
                {
                    if (line.Length > 0)
                    {
                        lines.Add(line.ToString());
                        line.Length = 0;
                    }

                    lines.Add(word.Substring(0, lineLength));
                    word = word.Substring(lineLength);
                }

                if (word.Length == 0)
                {
                    continue;
                }

                if (line.Length > 0 && line.Length + 1 + word.Length > lineLength)
                {
                    lines.Add(line.ToString());
                    line.Length = 0;
                }

                if (line.Length > 0)
                {
                    line.Append(' ');
                }

                line.Append(word);
            }

            lines.Add(line.ToString());
        }

        return string.Join("\n", lines.ToArray());
    }
}
