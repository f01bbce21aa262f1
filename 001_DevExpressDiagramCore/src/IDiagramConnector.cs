/*
 * Contract for a diagram connector, an item that runs from a begin point to an end point. Either
 * end may be attached to an item at an indexed connection point, and the connector has arrows,
 * intermediate Points, a routing Type, text content and editing permissions. Attributes mark which
 * properties are serialized, along with their defaults, categories and editors. Several properties
 * carry a custom action type named for connector routing, and Type carries one named for clearing
 * middle points. BeginPoint, EndPoint, BeginItem and EndItem have no serialization marker, so the
 * serializer sees only the point indexes and Points for the route.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using System.Windows;
using DevExpress.Diagram.Core.CustomActions;
using DevExpress.Diagram.Core.Native;
using DevExpress.Diagram.Core.Operations;
using DevExpress.Diagram.Core.TypeConverters;
using DevExpress.Diagram.Core.Utils;
using DevExpress.Utils.Serializing;
namespace DevExpress.Diagram.Core {
	public interface IDiagramConnector : IDiagramItem {
		#region XtraSerializableProperty
		/// <summary>
		/// No begin arrow by default (null). EndArrow defaults to Filled90, so a new connector
		/// shows an arrow only at its end.
		/// </summary>
		[XtraSerializableProperty]
		[DefaultValue(null)]
		[DiagramCategory(DiagramCategory.Appearance)]
		[Editor("DevExpress.XtraDiagram.Native.BeginArrowEditor, DevExpress.XtraDiagram.v18.2", typeof(UITypeEditor))]
		ArrowDescription BeginArrow { get; set; }
		[XtraSerializableProperty]
		[DefaultValue(typeof(ArrowDescription), "Filled90")]
		[DiagramCategory(DiagramCategory.Appearance)]
		[Editor("DevExpress.XtraDiagram.Native.EndArrowEditor, DevExpress.XtraDiagram.v18.2", typeof(UITypeEditor))]
		ArrowDescription EndArrow { get; set; }
		/// <summary>
		/// Both arrow sizes default to 7 by 7, parsed from the string by Size's type converter.
		/// They carry the same routing action as BeginPoint and EndPoint.
		/// </summary>
		[XtraSerializableProperty]
		[DiagramCategory(DiagramCategory.Appearance)]
		[TypeConverter(typeof(ExpandableSizeConverter))]
		[DefaultValue(typeof(Size), "7,7")]
		[CustomAction(typeof(ActionAffectsConnectorsRouting))]
		Size BeginArrowSize { get; set; }
		[XtraSerializableProperty]
		[DiagramCategory(DiagramCategory.Appearance)]
		[TypeConverter(typeof(ExpandableSizeConverter))]
		[DefaultValue(typeof(Size), "7,7")]
		[CustomAction(typeof(ActionAffectsConnectorsRouting))]
		Size EndArrowSize { get; set; }
		#endregion
		#region XtraSerializableProperty
		/// <summary>
		/// Both point indexes default to -1, which is not a valid array index, unlike 0 and up.
		/// </summary>
		[XtraSerializableProperty]
		[DefaultValue(-1)]
		[DiagramCategory(DiagramCategory.Layout)]
		int BeginItemPointIndex { get; set; }
		[XtraSerializableProperty]
		[DefaultValue(-1)]
		[DiagramCategory(DiagramCategory.Layout)]
		int EndItemPointIndex { get; set; }
		#endregion
		/// <summary>
		/// Not marked for serialization, unlike the index properties above; both ends default to
		/// the origin, 0,0.
		/// </summary>
		[DefaultValue(typeof(Point), "0,0")]
		[DiagramCategory(DiagramCategory.Layout)]
		[TypeConverter(typeof(ExpandablePointConverter))]
		[CustomAction(typeof(ActionAffectsConnectorsRouting))]
		Point BeginPoint { get; set; }
		[DefaultValue(typeof(Point), "0,0")]
		[DiagramCategory(DiagramCategory.Layout)]
		[TypeConverter(typeof(ExpandablePointConverter))]
		[CustomAction(typeof(ActionAffectsConnectorsRouting))]
		Point EndPoint { get; set; }
		/// <summary>
		/// The only serialized member of this interface without a DefaultValue.
		/// </summary>
		[XtraSerializableProperty]
		DiagramPointCollection Points { get; set; }
		#region XtraSerializableProperty
		/// <summary>
		/// Both end points and the route are editable by default; each flag can be turned off on
		/// its own.
		/// </summary>
		[XtraSerializableProperty]
		[DefaultValue(true)]
		[DiagramCategory(DiagramCategory.Behavior)]
		bool CanDragBeginPoint { get; set; }
		[XtraSerializableProperty]
		[DefaultValue(true)]
		[DiagramCategory(DiagramCategory.Behavior)]
		bool CanDragEndPoint { get; set; }
		[XtraSerializableProperty]
		[DefaultValue(true)]
		[DiagramCategory(DiagramCategory.Behavior)]
		bool CanChangeRoute { get; set; }
		/// <summary>
		/// Neither end point is restricted by default.
		/// </summary>
		[XtraSerializableProperty]
		[DefaultValue(ConnectorPointRestrictions.None)]
		[DiagramCategory(DiagramCategory.Behavior)]
		ConnectorPointRestrictions BeginPointRestrictions { get; set; }
		[XtraSerializableProperty]
		[DefaultValue(ConnectorPointRestrictions.None)]
		[DiagramCategory(DiagramCategory.Behavior)]
		ConnectorPointRestrictions EndPointRestrictions { get; set; }
		#endregion
		#region XtraSerializableProperty
		/// <summary>
		/// Defaults to RightAngle. Its custom action type is named for clearing middle points, so
		/// changing the type is tied to what happens to Points.
		/// </summary>
		[XtraSerializableProperty]
		[DefaultValue(typeof(ConnectorType), "RightAngle")]
		[CustomAction(typeof(ChangeConnectorTypeAffectsClearMiddlePointsAction))]
		[DiagramCategory(DiagramCategory.Layout)]
		[TypeConverter(typeof(ConnectorTypeConverter))]
		[Editor("DevExpress.XtraDiagram.Native.ConnectorTypeEditor, DevExpress.XtraDiagram.v18.2", typeof(UITypeEditor))]
		ConnectorType Type { get; set; }
		#endregion
		#region XtraSerializableProperty
		/// <summary>
		/// Text content, null by default, drawn over a white ContentBackground by default.
		/// </summary>
		[XtraSerializableProperty]
		[DefaultValue(null)]
		[DiagramCategory(DiagramCategory.Common)]
		string Content { get; set; }
		[XtraSerializableProperty]
		[DefaultValue(typeof(BrushInfo), "White")]
		[DiagramCategory(DiagramCategory.Appearance)]
		BrushInfo ContentBackground { get; set; }
		#endregion
		/// <summary>
		/// Both end items default to null and, like the points, are not marked for serialization.
		/// </summary>
		[DefaultValue(null)]
		[DiagramCategory(DiagramCategory.Layout)]
		IDiagramItem BeginItem { get; set; }
		[DefaultValue(null)]
		[DiagramCategory(DiagramCategory.Layout)]
		IDiagramItem EndItem { get; set; }
		/// <summary>
		/// InvalidateAppearance, UpdateRoute and GetContentSize are plain calls with no attributes,
		/// left to the implementing item.
		/// </summary>
		void InvalidateAppearance();
		void UpdateRoute();
		Size GetContentSize();
	}
}
