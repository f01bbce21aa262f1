/*
 * Carries a Version for a document-loaded notification and returns that same object through both
 * the public property and the core interface.
 */
using System;
using DevExpress.Diagram.Core.Native;

namespace DevExpress.XtraDiagram {
	public class DiagramDocumentLoadedEventArgs : EventArgs, IDiagramDocumentLoadedEventArgs {
		public Version Version { get; private set; }
		public DiagramDocumentLoadedEventArgs(Version version) {
			Version = version;
		}
		Version IDiagramDocumentLoadedEventArgs.Version { get { return Version; } }
	}
}
