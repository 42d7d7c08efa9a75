/*
 * Internal enums for view display, text, fill and line patterns, materials, lighting, rendering
 * and printing options. Most count from zero in order, but some set explicit values that start
 * elsewhere or leave gaps. Inserting or reordering a member shifts every implicit value after it.
 */
namespace Autodesk.Revit.Proxy.DB
{
	internal enum BackgroundImageFitProxy
	{
		None = 0,
		/// <summary>
		/// Horizontal and Stretch follow implicitly as 42 and 43; 1 to 40 are unused.
		/// </summary>
		Vertical = 41,
		Horizontal,
		Stretch
	}

	internal enum BackgroundStyleProxy
	{
		SkyNoClouds,
		SkyVeryFewClouds,
		SkyFewClouds,
		SkyCloudy,
		SkyVeryCloudy,
		Color,
		Image,
		Transparent
	}

	internal enum CategoryTypeProxy
	{
		Invalid,
		Model,
		Annotation,
		/// <summary>
		/// Skips 3; AnalyticalModel follows as 5.
		/// </summary>
		Internal = 4,
		AnalyticalModel
	}

	internal enum DisplayStyleProxy
	{
		Undefined,
		Wireframe,
		HLR,
		Shading,
		ShadingWithEdges,
		Rendering,
		Realistic,
		FlatColors,
		RealisticWithEdges,
		Textures
	}

	internal enum FamilyElementVisibilityTypeProxy
	{
		Model,
		ViewSpecific
	}

	internal enum FillPatternHostOrientationProxy
	{
		ToView,
		AsText,
		ToHost
	}

	internal enum FillPatternTargetProxy
	{
		Drafting,
		Model,
		None
	}

	internal enum HorizontalTextAlignmentProxy
	{
		Left,
		Right,
		Center
	}

	internal enum LeaderAtachementProxy
	{
		TopLine,
		Midpoint,
		BottomLine
	}

	internal enum LightAndMaterialAccuracyModeProxy
	{
		/// <summary>
		/// No member is 0, so the default value of this enum has no name.
		/// </summary>
		Simplified = 1,
		Advanced
	}

	internal enum LightingSourceProxy
	{
		/// <summary>
		/// The rest follow in order, up to InteriorArtificial at 26.
		/// </summary>
		ExteriorSun = 21,
		ExteriorSunAndArtificial,
		ExteriorArtificial,
		InteriorSun,
		InteriorSunAndArtificial,
		InteriorArtificial
	}

	internal enum LinePatternSegmentTypeProxy
	{
		Dash,
		Space,
		Dot,
		Invalid
	}

	internal enum MaterialAspectProxy
	{
		Structural,
		Thermal,
		EmbodiedCarbon
	}

	internal enum PlanViewDirectionProxy
	{
		/// <summary>
		/// Down and Up then take 0 and 1, so the default value is Down, not Undefined.
		/// </summary>
		Undefined = -1,
		Down,
		Up
	}

	internal enum PointCloudColorModeProxy
	{
		NoOverride,
		FixedColor,
		Elevation,
		Intensity,
		Normals
	}

	internal enum PresentationTypeInternalProxy
	{
		Default,
		Detail,
		DefinedByGrep
	}

	internal enum PrinterResolutionProxy
	{
		Low,
		Medium,
		High,
		VeryHigh
	}

	internal enum RenderDurationProxy
	{
		ByLevel,
		ByTime,
		UntilSatisfactory
	}

	internal enum RenderingQualityProxy
	{
		/// <summary>
		/// 12 is skipped, and Custom follows VeryHigh as 16.
		/// </summary>
		Draft = 11,
		Medium = 13,
		High = 14,
		VeryHigh = 15,
		Custom
	}

	internal enum ResolutionTargetProxy
	{
		Screen,
		Printer
	}

	internal enum ShowHiddenLinesValuesProxy
	{
		None,
		ByDiscipline,
		All
	}

	internal enum StructuralBehaviorProxy
	{
		Isotropic,
		Orthotropic,
		TransverseIsotropic
	}

	internal enum TextBaselineStyleProxy
	{
		Normal,
		Subscript,
		Superscript
	}

	internal enum TextListStyleProxy
	{
		None,
		Bullet,
		NumberArabic,
		LetterLowercase,
		LetterUppercase,
		NumberRomanLowercase,
		NumberRomanUppercase
	}

	internal enum TextNoteLeaderTypesProxy
	{
		TNLT_STRAIGHT_L,
		TNLT_STRAIGHT_R,
		TNLT_ARC_L,
		TNLT_ARC_R
	}

	internal enum ThermalMaterialTypeProxy
	{
		Undefined,
		Gas,
		Liquid,
		Solid
	}

	internal enum VerticalTextAlignmentProxy
	{
		Top,
		Bottom,
		Middle
	}

	internal enum ViewDetailLevelProxy
	{
		Undefined,
		Coarse,
		Medium,
		Fine
	}

	internal enum ViewDisplayBackgroundImageFlagsProxy
	{
		/// <summary>
		/// Members are 0, 1, 2 and 4, so they can be combined bitwise; FitToScreen | UseTiling is
		/// 5. Without a Flags attribute, such a mix prints as its number.
		/// </summary>
		None,
		FitToScreen,
		FixedAspectRatio,
		UseTiling = 4
	}

	internal enum ViewDisplayBackgroundTypeProxy
	{
		/// <summary>
		/// Gradient and Image follow as 257 and 258; SunAndClouds jumps to 512.
		/// </summary>
		None = 256,
		Gradient,
		Image,
		SunAndClouds = 512
	}

	internal enum ViewDisplayEdgesProxy
	{
		None,
		Simple
	}

	internal enum ViewportRotationProxy
	{
		None,
		Clockwise,
		Counterclockwise
	}
}
