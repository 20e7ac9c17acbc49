// Stands in for DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs and its handler: a container
// (grid, tree) asks whether the value its in-place editor holds is valid.
using System;

namespace DevExpress.XtraEditors.Controls
{
	public partial class BaseContainerValidateEditorEventArgs : EventArgs
	{
		public BaseContainerValidateEditorEventArgs(object value)
		{
			Value = value;
			Valid = true;
			ErrorText = string.Empty;
		}

		public object Value { get; set; }
		public bool Valid { get; set; }
		public string ErrorText { get; set; }
	}

	public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);
}
