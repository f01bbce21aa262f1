/*
 * Enums naming font stretch, style and weight values. Each enum lists Normal first, so Normal has
 * the value zero and is what a default-initialized field holds.
 */
using System.Windows;
using DevExpress.Diagram.Core.Native;
using DevExpress.Utils.Serializing;
namespace DevExpress.Diagram.Core {
	public enum FontStretchKind {
		Normal, Condensed, Expanded, ExtraCondensed, ExtraExpanded, Medium, SemiCondensed, SemiExpanded, UltraCondensed, UltraExpanded
	}
	public enum FontStyleKind {
		Normal, Italic, Oblique
	}
	/// <summary>
	/// Normal stands apart from the other names and comes first, so it keeps value zero even though
	/// Regular is also listed.
	/// </summary>
	public enum FontWeightKind {
		Normal, 
		Black, Bold, DemiBold, ExtraBlack, ExtraBold, ExtraLight, Heavy, Light, Medium, Regular, SemiBold, Thin, UltraBlack, UltraBold, UltraLight
	}
}
