/*
 * Property-change handler for properties that influence the items' actual padding. After the value
 * is set or reset, ActualPaddingActions.UpdateActualPadding recalculates padding for the same
 * items in the same transaction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Diagram.Core.Native;

namespace DevExpress.Diagram.Core.CustomActions {
    sealed class AffectsActualPaddingAction : ICustomAction {
        void ICustomAction.SetPropertyValues<TRoot, T>(IDiagramControl diagram, TransactionWithContext transactionWithContext, bool allowMerge, IEnumerable<TRoot> components, PropertyDescriptor property, IEnumerable<object> values, Func<TRoot, IItemFinder<TRoot>> getFinder, Func<TRoot, T> getComponent) {
            // Unlike the shared default context, this adds WithDisabledLiveLayout, so the write
            // and the padding update run with live layout disabled, along with begin/end update
            // and selection restore.
            AffectsActions.SetPropertyValuesAndAffectsAction(diagram, transactionWithContext, allowMerge,
                components, property, values, getFinder, getComponent,
                (items, transaction) => ActualPaddingActions.UpdateActualPadding(transaction, diagram, items), TransactionContext.WithDisabledLiveLayout | TransactionContext.WithBeginEndUpdate | TransactionContext.WithSelectionRestore);
        }
        void ICustomAction.ResetPropertyValues<TRoot, T>(IDiagramControl diagram, TransactionWithContext transactionWithContext, bool allowMerge, IEnumerable<TRoot> components, PropertyDescriptor property, Func<TRoot, IItemFinder<TRoot>> getFinder, Func<TRoot, T> getComponent) {
            // Reset mirrors Set, including the context flags, so both paths recompute padding the
            // same way.
            AffectsActions.ResetPropertyValuesAndAffectsAction(diagram, transactionWithContext, allowMerge,
                components, property, getFinder, getComponent,
                (items, transaction) => ActualPaddingActions.UpdateActualPadding(transaction, diagram, items), TransactionContext.WithDisabledLiveLayout | TransactionContext.WithBeginEndUpdate | TransactionContext.WithSelectionRestore);
        }
    }
}
