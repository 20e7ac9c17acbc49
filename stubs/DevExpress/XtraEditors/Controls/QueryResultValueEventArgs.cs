// Stands in for DevExpress.XtraEditors.Controls.QueryResultValueEventArgs, QueryDisplayTextEventArgs and their
// handlers: a popup container editor asks for the value its popup gives and for the text to show for a value.
using System;

namespace DevExpress.XtraEditors.Controls
{
	public partial class QueryResultValueEventArgs : EventArgs
	{
		public QueryResultValueEventArgs(object value) { Value = value; }
		public object Value { get; set; }
	}

	public delegate void QueryResultValueEventHandler(object sender, QueryResultValueEventArgs e);

	public partial class QueryDisplayTextEventArgs : EventArgs
	{
		public QueryDisplayTextEventArgs(object editValue, string displayText)
		{
			EditValue = editValue;
			DisplayText = displayText;
		}

		public object EditValue { get; private set; }
		public string DisplayText { get; set; }
	}

	public delegate void QueryDisplayTextEventHandler(object sender, QueryDisplayTextEventArgs e);
}
