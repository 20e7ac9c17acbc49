// Stands in for DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider and ErrorType: shows an error icon with a
// message beside the controls of a container (through a WinForms ErrorProvider).
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
	public enum ErrorType { None, Default, Information, Warning, Critical, User1, User2, User3, User4, User5, User6, User7, User8, User9 }

	public partial class DXErrorProvider : Component
	{
		private readonly ErrorProvider FProvider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
		private readonly Dictionary<Control, ErrorType> FTypes = new Dictionary<Control, ErrorType>();

		public DXErrorProvider() { }

		public DXErrorProvider(IContainer container) : this()
		{
			container?.Add(this);
		}

		public DXErrorProvider(ContainerControl parentControl) : this()
		{
			ContainerControl = parentControl;
		}

		public ContainerControl ContainerControl
		{
			get { return FProvider.ContainerControl; }
			set { FProvider.ContainerControl = value; }
		}

		public void SetError(Control control, string errorText) { SetError(control, errorText, ErrorType.Default); }

		public void SetError(Control control, string errorText, ErrorType errorType)
		{
			if (control == null) return;
			if (string.IsNullOrEmpty(errorText) || errorType == ErrorType.None)
			{
				FTypes.Remove(control);
				FProvider.SetError(control, string.Empty);
				return;
			}
			// In this stub every error type shows the same WinForms ErrorProvider icon, and the
			// type is kept only for GetErrorType, HasErrors and ClearErrors, unlike DevExpress,
			// which shows a different icon for each type.
			FTypes[control] = errorType;
			FProvider.SetError(control, errorText);
		}

		public string GetError(Control control) { return control == null ? string.Empty : FProvider.GetError(control); }

		public ErrorType GetErrorType(Control control)
		{
			ErrorType t;
			return control != null && FTypes.TryGetValue(control, out t) ? t : ErrorType.None;
		}

		public void SetIconAlignment(Control control, ErrorIconAlignment alignment) { FProvider.SetIconAlignment(control, alignment); }

		public bool HasErrors { get { return FTypes.Count > 0; } }

		public void ClearErrors()
		{
			foreach (Control c in new List<Control>(FTypes.Keys)) FProvider.SetError(c, string.Empty);
			FTypes.Clear();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) FProvider.Dispose();
			base.Dispose(disposing);
		}
	}
}
