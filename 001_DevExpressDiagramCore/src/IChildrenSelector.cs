/*
 * Contract that returns the child objects of a given parent object.
 */
using System.Collections;
using System.Collections.Generic;
namespace DevExpress.Diagram.Core {
	public interface IChildrenSelector {
		IEnumerable<object> GetChildren(object parent);
	}
}
