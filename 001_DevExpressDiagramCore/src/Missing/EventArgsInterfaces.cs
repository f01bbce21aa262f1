using System;
using System.Collections.Generic;
// The views of the platform control's event arguments that the core reads; the control's own
// event arguments implement them. The enums are named by the event arguments only as types.
namespace DevExpress.Diagram.Core {
	public enum ActionType { }
	public enum ItemUsage { }
	public enum ItemsChangedAction { }
}
namespace DevExpress.Diagram.Core.Native {
	public interface IDiagramAddingNewItemEventArgs {
		IDiagramItem Item { get; }
		IDiagramItem Parent { get; }
	}
	/// <summary>The core may change the list it hands in, and reads Cancel to stop the add.</summary>
	public interface IDiagramBeforeAddNewItemsEventArgs {
		IList<AddingItemCore> ItemsMoveInfo { get; }
		bool Cancel { get; set; }
	}
	public interface IDiagramDocumentLoadedEventArgs {
		Version Version { get; }
	}
	public interface IDiagramItemsChangedEventArgs {
		IDiagramItem Item { get; }
		ItemsChangedAction Action { get; }
	}
	public interface IDiagramShowingEditorEventArgs {
		IDiagramItem Item { get; }
		bool Cancel { get; set; }
	}
}
