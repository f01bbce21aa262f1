/*
 * Shared plumbing for custom property actions: a property write followed by a follow-up step on
 * the same items, both inside one transaction built by SelectionActions.Execute. The public Set
 * and Reset methods differ only in the main action they pass. Callers supply the follow-up step
 * and the context flags, which default to begin/end update plus selection restore.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Diagram.Core.Native;
using DevExpress.Utils;

namespace DevExpress.Diagram.Core.CustomActions {
    static class AffectsActions {
        static void AffectsAction<TRoot>(IDiagramControl diagram, TransactionWithContext rootTransaction, bool allowMerge, IEnumerable<TRoot> components, Action<ITransaction> mainAction, Action<IEnumerable<IDiagramItem>, ITransaction> affectAction, TransactionContext context) {
            SelectionActions.Execute(diagram, (transaction) => {
                // The main action runs first so the follow-up step sees the new property values,
                // and both share one transaction, so they commit or merge as a unit.
                mainAction(transaction);
                // Components are cast to IDiagramItem, so any TRoot that does not implement it
                // makes the sequence throw InvalidCastException when enumerated.
                affectAction(components.Cast<IDiagramItem>(), transaction);
            }, context, rootTransaction, allowMerge);
        }
        public static void SetPropertyValuesAndAffectsAction<TRoot, T>(IDiagramControl diagram, TransactionWithContext transactionWithContext, bool allowMerge, IEnumerable<TRoot> components, PropertyDescriptor property, IEnumerable<object> values, Func<TRoot, IItemFinder<TRoot>> getFinder, Func<TRoot, T> getComponent, Action<IEnumerable<IDiagramItem>, ITransaction> action, TransactionContext context = TransactionContext.WithBeginEndUpdate | TransactionContext.WithSelectionRestore) {
            AffectsAction(diagram, transactionWithContext, allowMerge, components, transaction => PropertyActions.SetMultipleItemsPropertyValues(transaction, components, property, values, getFinder, getComponent), action, context);
        }
        public static void ResetPropertyValuesAndAffectsAction<TRoot, T>(IDiagramControl diagram, TransactionWithContext transactionWithContext, bool allowMerge, IEnumerable<TRoot> components, PropertyDescriptor property, Func<TRoot, IItemFinder<TRoot>> getFinder, Func<TRoot, T> getComponent, Action<IEnumerable<IDiagramItem>, ITransaction> action, TransactionContext context = TransactionContext.WithBeginEndUpdate | TransactionContext.WithSelectionRestore) {
            AffectsAction(diagram, transactionWithContext, allowMerge, components, transaction => PropertyActions.ResetMultipleItemsPropertyValues(transaction, components, property, getFinder, getComponent), action, context);
        }
    }
}
