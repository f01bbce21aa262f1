/*
 * Command-handler holder whose only required member is Destroy.
 */
namespace DevExpress.Diagram.Core {
	public interface ICommandHandlers {
		void Destroy();
	}
}
