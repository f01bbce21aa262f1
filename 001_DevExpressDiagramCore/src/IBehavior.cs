/*
 * Internal contract for objects that are attached to and later detached from a diagram control.
 */
using System;
namespace DevExpress.Diagram.Core {
	interface IBehavior {
		void Attach(IDiagramControl diagram, Func<string, string> titleConverter, Func<bool> closingHandlerCanceled);
		void Detach(IDiagramControl diagram);
	}
}
