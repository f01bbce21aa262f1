using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using DevExpress.Diagram.Core.TypeConverters;
namespace DevExpress.Diagram.Core {
	/// <summary>Text "a" gives a on every side; "l,t,r,b" gives each side.</summary>
	[TypeConverter(typeof(ThicknessInfoConverter))]
	public struct ThicknessInfo {
		public ThicknessInfo(double uniform) : this(uniform, uniform, uniform, uniform) { }
		public ThicknessInfo(double left, double top, double right, double bottom) {
			Left = left; Top = top; Right = right; Bottom = bottom;
		}
		public double Left { get; }
		public double Top { get; }
		public double Right { get; }
		public double Bottom { get; }
	}
	/// <summary>A solid brush; its text is a color name or #RRGGBB.</summary>
	[TypeConverter(typeof(BrushInfoConverter))]
	public sealed class BrushInfo {
		public BrushInfo(Color color) { Color = color; }
		public Color Color { get; }
	}
	/// <summary>Arrows are known by id; the text of one is its id.</summary>
	[TypeConverter(typeof(ArrowDescriptionConverter))]
	public sealed class ArrowDescription {
		ArrowDescription(string id) { Id = id; }
		public string Id { get; }
		public static readonly ArrowDescription Filled90 = new ArrowDescription("Filled90");
		internal static readonly ArrowDescription[] All = { Filled90 };
	}
	/// <summary>Connector types are known by id; the text of one is its id. Each routes by its strategy (ConnectorsController).</summary>
	[TypeConverter(typeof(ConnectorTypeConverter))]
	public sealed class ConnectorType {
		ConnectorType(string id) { Id = id; }
		public string Id { get; }
		public static readonly ConnectorType Straight = new ConnectorType("Straight");
		public static readonly ConnectorType RightAngle = new ConnectorType("RightAngle");
		internal static readonly ConnectorType[] All = { Straight, RightAngle };
	}
}
namespace DevExpress.Diagram.Core.TypeConverters {
	public abstract class FromStringConverter : TypeConverter {
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {
			return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
		}
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) {
			var text = value as string;
			return text == null ? base.ConvertFrom(context, culture, value) : FromString(text.Trim(), culture ?? CultureInfo.InvariantCulture);
		}
		protected abstract object FromString(string text, CultureInfo culture);
	}
	public sealed class ThicknessInfoConverter : FromStringConverter {
		protected override object FromString(string text, CultureInfo culture) {
			var v = text.Split(',').Select(x => double.Parse(x, culture)).ToArray();
			if(v.Length == 1)
				return new ThicknessInfo(v[0]);
			if(v.Length == 4)
				return new ThicknessInfo(v[0], v[1], v[2], v[3]);
			throw new FormatException(text);
		}
	}
	public sealed class BrushInfoConverter : FromStringConverter {
		protected override object FromString(string text, CultureInfo culture) {
			return new BrushInfo(ColorTranslator.FromHtml(text));
		}
	}
	public sealed class ArrowDescriptionConverter : FromStringConverter {
		protected override object FromString(string text, CultureInfo culture) {
			return ArrowDescription.All.FirstOrDefault(x => x.Id == text) ?? throw new FormatException(text);
		}
	}
	public sealed class ConnectorTypeConverter : FromStringConverter {
		protected override object FromString(string text, CultureInfo culture) {
			return ConnectorType.All.FirstOrDefault(x => x.Id == text) ?? throw new FormatException(text);
		}
	}
}
namespace DevExpress.Diagram.Core.Utils {
	/// <summary>Shows a System.Windows.Size value as Width and Height in a property grid.</summary>
	public sealed class ExpandableSizeConverter : ExpandableObjectConverter {
	}
	/// <summary>Shows a System.Windows.Point value as X and Y in a property grid.</summary>
	public sealed class ExpandablePointConverter : ExpandableObjectConverter {
	}
}
