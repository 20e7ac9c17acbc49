// Stands in for DevExpress.XtraPrinting.PrintingSystemCommand: the commands a print preview runs.
namespace DevExpress.XtraPrinting
{
	public enum PrintingSystemCommand
	{
		None = 0,
		Print,
		PrintDirect,
		PageSetup,
		ZoomIn,
		ZoomOut,
		Zoom100,
		ZoomToPageWidth,
		ZoomToWholePage,
		ShowFirstPage,
		ShowPrevPage,
		ShowNextPage,
		ShowLastPage,
		ExportGraphic,
		ExportTxt,
		ClosePreview
	}
}
