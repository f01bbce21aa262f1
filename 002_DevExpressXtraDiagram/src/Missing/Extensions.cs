using System.Windows.Forms;
using PlatformDataObject = System.Windows.Forms.IDataObject;
using CoreDataObject = System.Runtime.InteropServices.ComTypes.IDataObject;

namespace DevExpress.XtraDiagram.Extensions {
	/// <summary>
	/// Converts between the core's COM data object and the Windows Forms one. Windows Forms'
	/// DataObject is both, so it passes as it is; any other object is wrapped in (or, for a Windows
	/// Forms one, copied format by format into) a DataObject: Mono's DataObject does not wrap
	/// another data object but stores it as one value.
	/// </summary>
	public static class DataObjectExtensions {
		public static PlatformDataObject ToPlatformDataObject(this CoreDataObject data) {
			return data as PlatformDataObject ?? new DataObject(data);
		}
		public static CoreDataObject ToCoreDataObject(this PlatformDataObject data) {
			CoreDataObject result = data as CoreDataObject;
			if(result != null)
				return result;
			var copy = new DataObject();
			foreach(string format in data.GetFormats(false))
				copy.SetData(format, data.GetData(format, false));
			return copy;
		}
	}
}
