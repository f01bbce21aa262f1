/*
 * Delegate that computes an editor rectangle from a width, a height and extra numeric parameters.
 */
using System.Collections.Generic;
using System.Windows;
namespace DevExpress.Diagram.Core {
	public delegate Rect EditorBoundsGetter(double width, double height, IEnumerable<double> parameters);
}
