/*
 * Gives direct read and write access to each flag of a native FamElemVisibility record, one static
 * getter and setter per flag, all taking the record's address. FamilyElementVisibilityProxy is
 * built over such an address, and these helpers are the only place in the shown code that touches
 * the record's fields. They do no mode or detail-level checks: a setter writes whatever it is
 * given, and a null pointer is dereferenced as it stands.
 */
namespace Autodesk.Revit.Proxy.DB;

/// <summary>
/// Reads and writes the flags of the native visibility record.
/// </summary>
internal partial class FamilyElementVisibilityProxy
{
	/// <summary>
	/// ViewDependent decides the record's mode: the tests read true as Model visibility and false
	/// as ViewSpecific.
	/// </summary>
	internal static unsafe bool GetViewDependent(FamElemVisibility* vis) => vis->ViewDependent;
	internal static unsafe void SetViewDependent(FamElemVisibility* vis, bool value) => vis->ViewDependent = value;
	internal static unsafe bool GetOnlyWhenCut(FamElemVisibility* vis) => vis->OnlyWhenCut;
	internal static unsafe void SetOnlyWhenCut(FamElemVisibility* vis, bool value) => vis->OnlyWhenCut = value;
	internal static unsafe bool GetPlanRCPCutVis(FamElemVisibility* vis) => vis->PlanRCPCut;
	internal static unsafe void SetPlanRCPCutVis(FamElemVisibility* vis, bool value) => vis->PlanRCPCut = value;
	internal static unsafe bool GetTopBottomVis(FamElemVisibility* vis) => vis->TopBottom;
	internal static unsafe void SetTopBottomVis(FamElemVisibility* vis, bool value) => vis->TopBottom = value;
	/// <summary>
	/// The method names and the fields differ here: FrontFaceVis reads and writes FrontBack, and
	/// LeftSideVis (below) reads and writes LeftRight.
	/// </summary>
	internal static unsafe bool GetFrontFaceVis(FamElemVisibility* vis) => vis->FrontBack;
	internal static unsafe void SetFrontFaceVis(FamElemVisibility* vis, bool value) => vis->FrontBack = value;
	internal static unsafe bool GetLeftSideVis(FamElemVisibility* vis) => vis->LeftRight;
	internal static unsafe void SetLeftSideVis(FamElemVisibility* vis, bool value) => vis->LeftRight = value;
	/// <summary>
	/// Coarse, Medium and Fine are written with no check that one of them stays set; the proxy's
	/// setters refuse to clear the last one, so calling these directly bypasses that rule.
	/// </summary>
	internal static unsafe bool GetCoarseVisibility(FamElemVisibility* vis) => vis->Coarse;
	internal static unsafe void SetCoarseVisibility(FamElemVisibility* vis, bool value) => vis->Coarse = value;
	internal static unsafe bool GetMediumVisibility(FamElemVisibility* vis) => vis->Medium;
	internal static unsafe void SetMediumVisibility(FamElemVisibility* vis, bool value) => vis->Medium = value;
	internal static unsafe bool GetFineVisibility(FamElemVisibility* vis) => vis->Fine;
	internal static unsafe void SetFineVisibility(FamElemVisibility* vis, bool value) => vis->Fine = value;
}
