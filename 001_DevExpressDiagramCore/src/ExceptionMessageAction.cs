/*
 * Enums for how an exception message is handled and which operation raised it.
 */
namespace DevExpress.Diagram.Core {
	public enum ExceptionMessageAction {
		ShowMessage = 0,
		Ignore = 1,
		Rethrow = 2,
	}
	public enum ExceptionMessageOrigin {
		OpenFile,
		SaveFile,
		PasteFromClipboard,
		InsertImage,
		ExportDiagram,
	}
}
