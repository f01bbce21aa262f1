using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Diagram.Core.Native;
// The custom actions and the transactions they run in; DiagramController.SetPropertyValues
// finds a property's action through its CustomActionAttribute.
namespace DevExpress.Diagram.Core.CustomActions {
	/// <summary>Runs instead of a plain set or reset of the property that carries the attribute.</summary>
	interface ICustomAction {
		void SetPropertyValues<TRoot, T>(IDiagramControl diagram, TransactionWithContext transactionWithContext, bool allowMerge, IEnumerable<TRoot> components, PropertyDescriptor property, IEnumerable<object> values, Func<TRoot, IItemFinder<TRoot>> getFinder, Func<TRoot, T> getComponent);
		void ResetPropertyValues<TRoot, T>(IDiagramControl diagram, TransactionWithContext transactionWithContext, bool allowMerge, IEnumerable<TRoot> components, PropertyDescriptor property, Func<TRoot, IItemFinder<TRoot>> getFinder, Func<TRoot, T> getComponent);
	}
	/// <summary>Joins a property to the ICustomAction type that runs when it is set or reset.</summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class CustomActionAttribute : Attribute {
		public CustomActionAttribute(Type actionType) {
			ActionType = actionType;
		}
		public Type ActionType { get; }
	}
}
namespace DevExpress.Diagram.Core.Native {
	/// <summary>Finds a component's root again when a change of it is undone.</summary>
	public interface IItemFinder<T> {
		T Find();
	}
	/// <summary>A change set: each change recorded with its undo.</summary>
	public interface ITransaction {
		/// <summary>Makes the change now and records the action that reverts it.</summary>
		void Execute(Action change, Action undo);
	}
	/// <summary>
	/// The transaction a property edit runs in: the entry (DiagramController.SetPropertyValues)
	/// opens it, the custom action's work and its follow-up join it, and the entry records it as
	/// one undo step. Undo reverts the changes last first.
	/// </summary>
	public sealed class TransactionWithContext : ITransaction {
		readonly List<Action> undos = new List<Action>();
		public void Execute(Action change, Action undo) {
			change();
			undos.Add(undo);
		}
		internal bool IsEmpty { get { return undos.Count == 0; } }
		internal void Merge(TransactionWithContext next) {
			undos.AddRange(next.undos);
		}
		internal void Undo() {
			for(int i = undos.Count - 1; i >= 0; i--)
				undos[i]();
		}
	}
	[Flags]
	public enum TransactionContext {
		None = 0,
		WithBeginEndUpdate = 1,
		WithSelectionRestore = 2,
		WithDisabledLiveLayout = 4,
	}
}
