/*
 * Adorner contract with settable bounds and angle that can be destroyed or raised to the top; the
 * generic form also exposes its model.
 */
using System.Windows;
namespace DevExpress.Diagram.Core {
	public interface IAdorner {
		Rect Bounds { get; set; }
		double Angle { get; set; }
		void Destroy();
		void MakeTopmost();
	}
	public interface IAdorner<T> : IAdorner where T : class {
		T Model { get; }
	}
}
