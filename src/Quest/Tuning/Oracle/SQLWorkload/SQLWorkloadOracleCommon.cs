using System;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Quest.Tuning.Common;
using Quest.Tuning.SQLWorkload;

namespace Quest.Tuning.Oracle.SQLWorkload
{
    /// <summary>Helpers of the scan screens: line breaks in a text, and showing a scanned statement in its source.</summary>
    public static partial class SQLWorkloadOracleCommon
    {
        /// <summary>The number of CR LF pairs in aText (each counts one character more than the editor's line end).</summary>
        public static int CountLinebreak(string aText)
        {
            if (string.IsNullOrEmpty(aText))
                return 0;
            int count = 0;
            for (int i = aText.IndexOf("\r\n", StringComparison.Ordinal); i >= 0; i = aText.IndexOf("\r\n", i + 2, StringComparison.Ordinal))
                count++;
            return count;
        }

        /// <summary>
        /// Selects, in aEditor, the statement of the row that got the focus (a ScannedSQL): from its
        /// line and column when known, else from its offset, for its length; the editor scrolls to it.
        /// </summary>
        public static void ScanUISQLHighlight(GridView aView, SQLTextEditorCtrl aEditor, FocusedRowChangedEventArgs e)
        {
            if (aView == null || aEditor == null || e == null)
                return;
            ScannedSQL sql = aView.GetRow(e.FocusedRowHandle) as ScannedSQL;
            if (sql == null)
                return;
            string text = aEditor.SQLText ?? string.Empty;
            int start = -1;
            if (sql.Line > 0)
            {
                int line = 1;
                int pos = 0;
                while (line < sql.Line && pos < text.Length)
                {
                    int next = text.IndexOf('\n', pos);
                    if (next < 0)
                    {
                        pos = text.Length;
                        break;
                    }
                    pos = next + 1;
                    line++;
                }
                start = pos + Math.Max(0, sql.Column - 1);
            }
            else if (sql.Offset >= 0)
                start = sql.Offset;
            if (start < 0 || start > text.Length)
                return;
            int length = Math.Max(0, Math.Min(sql.Length, text.Length - start));
            aEditor.syeSQLText.SelectedView.Selection.SelectRange(start, length);
            aEditor.syeSQLText.SelectedView.ScrollToCaret();
        }
    }
}
