using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using ActiproSoftware.SyntaxEditor;

namespace Quest.Tuning.Common
{
    /// <summary>Marks where two SQL texts shown side by side differ.</summary>
    public static class SQLHighlightUtils
    {
        private static readonly Color DiffColor = Color.FromArgb(255, 236, 160);
        private static readonly Regex Token = new Regex(@"\w+|[^\w\s]", RegexOptions.Compiled);
        // Above this many token pairs the texts are compared line by line instead.
        private const long MaxTokenPairs = 4000000;

        private struct TPiece
        {
            public int Offset;
            public int Length;
            public string Key;
        }

        /// <summary>
        /// Clears the earlier marks of both editors, then marks in each the words (or, for long
        /// texts, the lines) the other text does not have at that place: the parts outside the
        /// longest sequence the two texts share. Case and spacing do not count as differences.
        /// </summary>
        public static void HighlightSQLDiff2016(SyntaxEditor aEditor1, SyntaxEditor aEditor2)
        {
            if (aEditor1 == null || aEditor2 == null)
                return;
            aEditor1.ClearHighlights();
            aEditor2.ClearHighlights();
            string text1 = aEditor1.Text ?? string.Empty;
            string text2 = aEditor2.Text ?? string.Empty;
            List<TPiece> pieces1 = Tokens(text1);
            List<TPiece> pieces2 = Tokens(text2);
            if ((long)pieces1.Count * pieces2.Count > MaxTokenPairs)
            {
                pieces1 = Lines(text1);
                pieces2 = Lines(text2);
            }
            bool[] common1, common2;
            CommonPieces(pieces1, pieces2, out common1, out common2);
            Mark(aEditor1, pieces1, common1);
            Mark(aEditor2, pieces2, common2);
        }

        private static List<TPiece> Tokens(string aText)
        {
            List<TPiece> pieces = new List<TPiece>();
            foreach (Match m in Token.Matches(aText))
                pieces.Add(new TPiece { Offset = m.Index, Length = m.Length, Key = m.Value.ToUpperInvariant() });
            return pieces;
        }

        private static List<TPiece> Lines(string aText)
        {
            List<TPiece> pieces = new List<TPiece>();
            int start = 0;
            while (start <= aText.Length)
            {
                int end = aText.IndexOf('\n', start);
                if (end < 0) end = aText.Length;
                string line = aText.Substring(start, end - start);
                string key = Regex.Replace(line.Trim(), @"\s+", " ").ToUpperInvariant();
                if (key.Length > 0)
                    pieces.Add(new TPiece { Offset = start, Length = line.TrimEnd('\r').Length, Key = key });
                start = end + 1;
            }
            return pieces;
        }

        /// <summary>Which pieces of each list belong to a longest common subsequence of the two.</summary>
        private static void CommonPieces(List<TPiece> a, List<TPiece> b, out bool[] commonA, out bool[] commonB)
        {
            int n = a.Count, m = b.Count;
            commonA = new bool[n];
            commonB = new bool[m];
            int[,] len = new int[n + 1, m + 1];
            for (int i = n - 1; i >= 0; i--)
                for (int j = m - 1; j >= 0; j--)
                    len[i, j] = a[i].Key == b[j].Key ? len[i + 1, j + 1] + 1 : Math.Max(len[i + 1, j], len[i, j + 1]);
            int x = 0, y = 0;
            while (x < n && y < m)
            {
                if (a[x].Key == b[y].Key)
                {
                    commonA[x++] = true;
                    commonB[y++] = true;
                }
                else if (len[x + 1, y] >= len[x, y + 1])
                    x++;
                else
                    y++;
            }
        }

        private static void Mark(SyntaxEditor aEditor, List<TPiece> aPieces, bool[] aCommon)
        {
            for (int i = 0; i < aPieces.Count; i++)
            {
                if (!aCommon[i])
                    aEditor.HighlightRange(aPieces[i].Offset, aPieces[i].Length, DiffColor);
            }
        }
    }
}
