/*
 * Hot-key holder whose only required member is Destroy.
 */
namespace DevExpress.Diagram.Core {
	public interface ICommandHotKeys {
		void Destroy();
	}
}
