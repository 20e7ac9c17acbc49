// Stands in for DevExpress.XtraRichEdit.DocumentFormat: the formats a rich text document is read
// and written in.
namespace DevExpress.XtraRichEdit
{
	public enum DocumentFormat
	{
		Undefined = 0,
		PlainText = 1,
		Rtf = 2,
		Html = 3
	}
}
