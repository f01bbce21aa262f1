using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Diagram.Core.Native;
// The custom actions' engine: signatures as the actions call them; the logic is the issue
// "Diagram core: custom actions".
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
	public interface IItemFinder<T> {
	}
	/// <summary>A change set: each change recorded with its undo.</summary>
	public interface ITransaction {
	}
	/// <summary>The transaction a property edit runs in, with its context.</summary>
	public sealed class TransactionWithContext {
	}
	[Flags]
	public enum TransactionContext {
		None = 0,
		WithBeginEndUpdate = 1,
		WithSelectionRestore = 2,
		WithDisabledLiveLayout = 4,
	}
}
