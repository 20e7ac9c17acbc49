// Stands in for DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs, ExceptionMode and the handler: an
// entered value failed validation; a handler chooses what happens.
using System;

namespace DevExpress.XtraEditors.Controls
{
	public enum ExceptionMode { DisplayError, ThrowException, NoAction, Ignore }

	public partial class ExceptionEventArgs : EventArgs
	{
		public ExceptionEventArgs(string errorText, Exception exception)
		{
			ErrorText = errorText;
			Exception = exception;
			ExceptionMode = ExceptionMode.DisplayError;
			WindowCaption = "Error";
		}

		public string ErrorText { get; set; }
		public Exception Exception { get; private set; }
		public ExceptionMode ExceptionMode { get; set; }
		public string WindowCaption { get; set; }
	}

	public partial class InvalidValueExceptionEventArgs : ExceptionEventArgs
	{
		public InvalidValueExceptionEventArgs(string errorText, Exception exception, object value) : base(errorText, exception)
		{
			Value = value;
		}

		public object Value { get; set; }
	}

	public delegate void InvalidValueExceptionEventHandler(object sender, InvalidValueExceptionEventArgs e);
}
