/*
 * Checks the mode rules FamilyElementVisibilityProxy keeps over a native record. ViewDependent
 * true means Model mode and false means ViewSpecific, and each mode refuses setters that belong to
 * the other. A setter may not clear the last shown detail level. copyToFamElemVisibility writes
 * only the current mode's flags, and only into a record of the same mode.
 */
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.Exceptions;
using Xunit;

public unsafe class FamilyElementVisibilityTests
{
	/// <summary>
	/// Builds a record with every flag fixed except the mode, so results can be traced flag by
	/// flag.
	/// </summary>
	private static FamElemVisibility Record(bool viewDependent) => new FamElemVisibility
	{
		ViewDependent = viewDependent, OnlyWhenCut = true, PlanRCPCut = true, TopBottom = true,
		FrontBack = false, LeftRight = true, Coarse = true, Medium = false, Fine = true
	};

	[Fact]
	public void ReadChangeAndCopyIntoAnotherRecord()
	{
		var source = Record(true);
		var proxy = new FamilyElementVisibilityProxy(&source);
		proxy.IsShownInTopBottom = false;
		proxy.IsShownInMedium = true;

		// Only ViewDependent has to match; the other flags are set so that the copy can be seen
		// overwriting them, or not.
		var target = new FamElemVisibility { ViewDependent = true, OnlyWhenCut = false, PlanRCPCut = false, Fine = false };
		proxy.copyToFamElemVisibility(&target);
		var read = new FamilyElementVisibilityProxy(&target);

		Assert.Equal(FamilyElementVisibilityTypeProxy.Model, read.VisibilityType);
		// Traced: PlanRCPCut stays true, TopBottom was cleared, FrontBack stays false, LeftRight,
		// Coarse and Fine are true, Medium was set; Fine replaces the target's false.
		Assert.Equal((true, false, false, true, true, true, true),
			(read.IsShownInPlanRCPCut, read.IsShownInTopBottom, read.IsShownInFrontBack, read.IsShownInLeftRight, read.IsShownInCoarse, read.IsShownInMedium, read.IsShownInFine));
		Assert.False(target.OnlyWhenCut); // the view-specific flag stays as the record had it
	}

	[Fact]
	public void EachModeRejectsTheOtherModesFlags()
	{
		var model = Record(true);
		var modelProxy = new FamilyElementVisibilityProxy(&model);
		var ex = Assert.Throws<InvalidOperationExceptionProxy>(() => modelProxy.IsShownOnlyWhenCut = false);
		Assert.Equal("Cannot set this property in model visibility.", ex.Message);
		// FunctionId carries the native source location of the throw: file, line number and
		// qualified function name.
		Assert.Equal(72, ex.FunctionId.Line);
		Assert.EndsWith("APIFamilyElementVisibilityProxy.cpp", ex.FunctionId.File);
		Assert.Equal("Autodesk::Revit::Proxy::DB::FamilyElementVisibilityProxy::IsShownOnlyWhenCut::set", ex.FunctionId.Function);
		// A rejected set leaves the flag as it was.
		Assert.True(modelProxy.IsShownOnlyWhenCut);

		var view = Record(false);
		var viewProxy = new FamilyElementVisibilityProxy(&view);
		Assert.Equal(FamilyElementVisibilityTypeProxy.ViewSpecific, viewProxy.VisibilityType);
		foreach (var set in new System.Action[] { () => viewProxy.IsShownInPlanRCPCut = false, () => viewProxy.IsShownInTopBottom = false,
			() => viewProxy.IsShownInFrontBack = true, () => viewProxy.IsShownInLeftRight = false })
			Assert.Equal("Cannot set this property in view specific visibility.", Assert.Throws<InvalidOperationExceptionProxy>(set).Message);
		// None of the rejected sets changed a flag.
		Assert.Equal((true, true, false, true), (viewProxy.IsShownInPlanRCPCut, viewProxy.IsShownInTopBottom, viewProxy.IsShownInFrontBack, viewProxy.IsShownInLeftRight));
	}

	[Fact]
	public void TheLastShownDetailLevelCannotBeCleared()
	{
		// Coarse and Fine start shown and Medium hidden, so clearing Fine leaves Coarse as the
		// last shown level, which cannot be cleared; after Medium is set, Coarse can be cleared
		// and Medium becomes the last one.
		var record = Record(true);
		var proxy = new FamilyElementVisibilityProxy(&record);
		proxy.IsShownInFine = false;
		Assert.Throws<InvalidOperationExceptionProxy>(() => proxy.IsShownInCoarse = false);
		Assert.True(proxy.IsShownInCoarse);
		proxy.IsShownInMedium = true;
		proxy.IsShownInCoarse = false;
		Assert.Throws<InvalidOperationExceptionProxy>(() => proxy.IsShownInMedium = false);
	}

	[Fact]
	public void CopyIntoARecordOfTheOtherModeThrowsAndWritesNothing()
	{
		var model = Record(true);
		var proxy = new FamilyElementVisibilityProxy(&model);
		var view = new FamElemVisibility { ViewDependent = false, Medium = true };
		// A copy of the struct, used to show that the failed copy wrote no byte.
		var before = view;
		FamElemVisibility* target = &view;

		var ex = Assert.Throws<InvalidOperationExceptionProxy>(() => proxy.copyToFamElemVisibility(target));
		Assert.Equal("Cannot assign a model visibility to the view specific one and vice versa.", ex.Message);
		Assert.Equal(before, view);
	}
}
