using System.Windows.Forms;
using PlatformDataObject = System.Windows.Forms.IDataObject;
using CoreDataObject = System.Runtime.InteropServices.ComTypes.IDataObject;

namespace DevExpress.XtraDiagram.Extensions {
	/// <summary>
	/// Converts between the core's COM data object and the Windows Forms one. Windows Forms'
	/// DataObject is both, so it passes as it is; any other object is wrapped in one.
	/// </summary>
	public static class DataObjectExtensions {
		public static PlatformDataObject ToPlatformDataObject(this CoreDataObject data) {
			return data as PlatformDataObject ?? new DataObject(data);
		}
		public static CoreDataObject ToCoreDataObject(this PlatformDataObject data) {
			return data as CoreDataObject ?? new DataObject(data);
		}
	}
}
