/*
 * Property-change handler for connector-type changes. After the value is set or reset, every
 * connector among the affected items has its middle points cleared, all in one transaction with
 * begin/end update and selection restore.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Diagram.Core.InteractiveLayout.Native;
using DevExpress.Diagram.Core.Native;
using DevExpress.Internal;
using DevExpress.Utils;

namespace DevExpress.Diagram.Core.CustomActions {
    sealed class ChangeConnectorTypeAffectsClearMiddlePointsAction : ICustomAction {
        void ICustomAction.SetPropertyValues<TRoot, T>(IDiagramControl diagram, TransactionWithContext transactionWithContext, bool allowMerge, IEnumerable<TRoot> components, PropertyDescriptor property, IEnumerable<object> values, Func<TRoot, IItemFinder<TRoot>> getFinder, Func<TRoot, T> getComponent) {
            // OfType skips items that are not IDiagramConnector, so shapes in a mixed selection
            // get the property write but no point clearing.
            AffectsActions.SetPropertyValuesAndAffectsAction(diagram, transactionWithContext, allowMerge,
                components, property, values, getFinder, getComponent,
                (items, transaction) => items.OfType<IDiagramConnector>().ForEach(x => ClearMiddlePoints(transaction, x)),
                TransactionContext.WithBeginEndUpdate | TransactionContext.WithSelectionRestore);
        }
        void ICustomAction.ResetPropertyValues<TRoot, T>(IDiagramControl diagram, TransactionWithContext transactionWithContext, bool allowMerge, IEnumerable<TRoot> components, PropertyDescriptor property, Func<TRoot, IItemFinder<TRoot>> getFinder, Func<TRoot, T> getComponent) {
            // Reset clears points just as Set does, so reverting the type also drops any middle
            // points routed for the type being left.
            AffectsActions.ResetPropertyValuesAndAffectsAction(diagram, transactionWithContext, allowMerge,
                components, property, getFinder, getComponent,
                (items, transaction) => items.OfType<IDiagramConnector>().ForEach(x => ClearMiddlePoints(transaction, x)),
                TransactionContext.WithBeginEndUpdate | TransactionContext.WithSelectionRestore);
        }
        /// <summary>
        /// Writes null to ConnectorPointsProperty through DiagramPropertyActions.SetItemProperty,
        /// so the clearing is recorded in the given transaction like the property write. It runs
        /// after that write because AffectsActions calls the follow-up step second.
        /// </summary>
        static void ClearMiddlePoints(ITransaction transaction, IDiagramConnector connector) {
            DiagramPropertyActions.SetItemProperty(transaction, connector, null, DiagramItemProperties.ConnectorPointsProperty);
        }
    }
}
