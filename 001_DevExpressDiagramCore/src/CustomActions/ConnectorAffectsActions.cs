/*
 * Helpers that pair a property set or reset with a connector route recalculation, for properties
 * whose values change how connectors are laid out. Both call AffectsActions with
 * UpdateRouteForItems as the follow-up step and the begin/end update plus selection-restore
 * context.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Diagram.Core.Native;
using DevExpress.Utils;

namespace DevExpress.Diagram.Core.CustomActions {
    static class ConnectorAffectsActions {
        public static void SetPropertyValuesAndUpdateRoute<TRoot, T>(IDiagramControl diagram, TransactionWithContext transactionWithContext, bool allowMerge, IEnumerable<TRoot> components, PropertyDescriptor property, IEnumerable<object> values, Func<TRoot, IItemFinder<TRoot>> getFinder, Func<TRoot, T> getComponent) {
            // The route update gets the same items and transaction as the property write, so
            // routes are computed from the new values and recorded together with them. Its third
            // argument is passed as null.
            AffectsActions.SetPropertyValuesAndAffectsAction(diagram, transactionWithContext, allowMerge,
                components, property, values, getFinder, getComponent,
                (items, transaction) => diagram.Controller.Connectors.UpdateRouteForItems(items, transaction, null),
                TransactionContext.WithBeginEndUpdate | TransactionContext.WithSelectionRestore);
        }
        public static void ResetPropertyValuesAndUpdateRoute<TRoot, T>(IDiagramControl diagram, TransactionWithContext transactionWithContext, bool allowMerge, IEnumerable<TRoot> components, PropertyDescriptor property, Func<TRoot, IItemFinder<TRoot>> getFinder, Func<TRoot, T> getComponent) {
            AffectsActions.ResetPropertyValuesAndAffectsAction(diagram, transactionWithContext, allowMerge,
                components, property, getFinder, getComponent,
                (items, transaction) => diagram.Controller.Connectors.UpdateRouteForItems(items, transaction, null),
                TransactionContext.WithBeginEndUpdate | TransactionContext.WithSelectionRestore);
        }
    }
}
