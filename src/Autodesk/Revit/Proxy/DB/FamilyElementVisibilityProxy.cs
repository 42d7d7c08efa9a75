/*
 * Holds a managed snapshot of a native FamElemVisibility: the constructor reads every flag once
 * through the Get helpers, the properties let callers edit those copies, and
 * copyToFamElemVisibility writes them back into a native record of the same kind. The visibility
 * kind is fixed at construction and decides which flags may be set: the only-when-cut flag belongs
 * to view-specific visibility, while the plan/RCP-cut flag and the three direction flags belong to
 * model visibility. The detail-level setters never leave all three levels false. No native call is
 * made between construction and copyToFamElemVisibility, so edits stay local until that call.
 */
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.Exceptions;

namespace Autodesk.Revit.Proxy.DB;

/// <summary>
/// The proxy object for FamilyElementVisibility
/// </summary>
internal partial class FamilyElementVisibilityProxy : APIObjectProxy
{
	#region Data members

	/// <summary>
	/// Set only in the constructor and read by the guarded setters and by copyToFamElemVisibility,
	/// so a proxy never switches between the model and view-specific kinds.
	/// </summary>
	internal FamilyElementVisibilityTypeProxy m_visibilityType;
	internal bool m_onlyWhenCut;
	internal bool m_planRCPCut;
	internal bool m_topBottom;
	internal bool m_frontBack;
	internal bool m_leftRight;
	internal bool m_bCoarse;
	internal bool m_bMedium;
	internal bool m_bFine;

	#endregion


	#region Constructors

	/// <summary>
	/// Constructor
	/// </summary>
	/// <param name="visibilityParams">Family element visibility</param>
	internal unsafe FamilyElementVisibilityProxy(FamElemVisibility* visibilityParams)
		: base(0)
	{
		// A view-dependent record maps to Model and any other record to ViewSpecific;
		// copyToFamElemVisibility uses the same mapping for its match check.
		m_visibilityType = GetViewDependent(visibilityParams) ? FamilyElementVisibilityTypeProxy.Model : FamilyElementVisibilityTypeProxy.ViewSpecific;

		// All flags are copied whatever the kind, so flags that the kind forbids setting can still
		// be read; the detail-level rule is enforced only in the setters, not here.
		m_onlyWhenCut = GetOnlyWhenCut(visibilityParams);
		m_planRCPCut = GetPlanRCPCutVis(visibilityParams);
		m_topBottom = GetTopBottomVis(visibilityParams);
		m_frontBack = GetFrontFaceVis(visibilityParams);
		m_leftRight = GetLeftSideVis(visibilityParams);
		m_bCoarse = GetCoarseVisibility(visibilityParams);
		m_bMedium = GetMediumVisibility(visibilityParams);
		m_bFine = GetFineVisibility(visibilityParams);
	}

	#endregion

	#region Properties

	internal FamilyElementVisibilityTypeProxy VisibilityType => m_visibilityType;

	internal bool IsShownOnlyWhenCut
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get => m_onlyWhenCut;
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			// Only-when-cut applies to view-specific visibility, so a model proxy rejects the
			// write and keeps its old value.
			if (VisibilityType == FamilyElementVisibilityTypeProxy.Model)
			{
				const string errMsg = "Cannot set this property in model visibility.";
				throw new InvalidOperationExceptionProxy(new FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\GraphicsAPI\\Source\\APIFamilyElementVisibilityProxy.cpp", 72, "Autodesk::Revit::Proxy::DB::FamilyElementVisibilityProxy::IsShownOnlyWhenCut::set"), errMsg);
			}

			m_onlyWhenCut = value;
		}
	}

	internal bool IsShownInPlanRCPCut
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get => m_planRCPCut;
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			// This setter and the three direction setters below use the opposite rule: they throw
			// for view-specific proxies and accept writes only for model ones.
			if (VisibilityType == FamilyElementVisibilityTypeProxy.ViewSpecific)
			{
				const string errMsg = "Cannot set this property in view specific visibility.";
				throw new InvalidOperationExceptionProxy(new FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\GraphicsAPI\\Source\\APIFamilyElementVisibilityProxy.cpp", 85, "Autodesk::Revit::Proxy::DB::FamilyElementVisibilityProxy::IsShownInPlanRCPCut::set"), errMsg);
			}

			m_planRCPCut = value;
		}
	}

	internal bool IsShownInTopBottom
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get => m_topBottom;
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			if (m_visibilityType == FamilyElementVisibilityTypeProxy.ViewSpecific)
			{
				const string errMsg = "Cannot set this property in view specific visibility.";
				throw new InvalidOperationExceptionProxy(new FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\GraphicsAPI\\Source\\APIFamilyElementVisibilityProxy.cpp", 98, "Autodesk::Revit::Proxy::DB::FamilyElementVisibilityProxy::IsShownInTopBottom::set"), errMsg);
			}

			m_topBottom = value;
		}
	}

	internal bool IsShownInFrontBack
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get => m_frontBack;
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			if (m_visibilityType == FamilyElementVisibilityTypeProxy.ViewSpecific)
			{
				const string errMsg = "Cannot set this property in view specific visibility.";
				throw new InvalidOperationExceptionProxy(new FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\GraphicsAPI\\Source\\APIFamilyElementVisibilityProxy.cpp", 111, "Autodesk::Revit::Proxy::DB::FamilyElementVisibilityProxy::IsShownInFrontBack::set"), errMsg);
			}

			m_frontBack = value;
		}
	}

	internal bool IsShownInLeftRight
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get => m_leftRight;
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			if (m_visibilityType == FamilyElementVisibilityTypeProxy.ViewSpecific)
			{
				const string errMsg = "Cannot set this property in view specific visibility.";
				throw new InvalidOperationExceptionProxy(new FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\GraphicsAPI\\Source\\APIFamilyElementVisibilityProxy.cpp", 124, "Autodesk::Revit::Proxy::DB::FamilyElementVisibilityProxy::IsShownInLeftRight::set"), errMsg);
			}

			m_leftRight = value;
		}
	}

	internal bool IsShownInCoarse
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get => m_bCoarse;
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			// Clearing one level is refused only when the other two are already false. For
			// example, with medium and fine both false, setting coarse to false throws, while
			// setting any level to true always succeeds.
			if (!value && !m_bMedium && !m_bFine)
			{
				const string errMsg = "Cannot make this element invisible in all levels of detail.";
				throw new InvalidOperationExceptionProxy(new FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\GraphicsAPI\\Source\\APIFamilyElementVisibilityProxy.cpp", 137, "Autodesk::Revit::Proxy::DB::FamilyElementVisibilityProxy::IsShownInCoarse::set"), errMsg);
			}

			m_bCoarse = value;
		}
	}

	internal bool IsShownInMedium
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get => m_bMedium;
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			if (!value && !m_bCoarse && !m_bFine)
			{
				const string errMsg = "Cannot make this element invisible in all levels of detail.";
				throw new InvalidOperationExceptionProxy(new FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\GraphicsAPI\\Source\\APIFamilyElementVisibilityProxy.cpp", 150, "Autodesk::Revit::Proxy::DB::FamilyElementVisibilityProxy::IsShownInMedium::set"), errMsg);
			}

			m_bMedium = value;
		}
	}

	internal bool IsShownInFine
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get => m_bFine;
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			if (!value && !m_bCoarse && !m_bMedium)
			{
				const string errMsg = "Cannot make this element invisible in all levels of detail.";
				throw new InvalidOperationExceptionProxy(new FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\GraphicsAPI\\Source\\APIFamilyElementVisibilityProxy.cpp", 163, "Autodesk::Revit::Proxy::DB::FamilyElementVisibilityProxy::IsShownInFine::set"), errMsg);
			}

			m_bFine = value;
		}
	}

	#endregion


	#region Methods

	internal unsafe void copyToFamElemVisibility(FamElemVisibility* visoptions)
	{
		bool bModelVis = GetViewDependent(visoptions);
		// The target's own kind must equal this proxy's kind; copying a Model proxy into a
		// view-specific record throws before anything is written.
		if (VisibilityType != (bModelVis ? FamilyElementVisibilityTypeProxy.Model : FamilyElementVisibilityTypeProxy.ViewSpecific))
		{
			const string errMsg = "Cannot assign a model visibility to the view specific one and vice versa.";
			throw new InvalidOperationExceptionProxy(new FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\GraphicsAPI\\Source\\APIFamilyElementVisibilityProxy.cpp", 175, "Autodesk::Revit::Proxy::DB::FamilyElementVisibilityProxy::copyToFamElemVisibility"), errMsg);
		}

		// Writes back the flag that was just read, so the target's kind stays as it was.
		SetViewDependent(visoptions, bModelVis);

		// Only the flags that belong to this kind are written; the target's other flags keep their
		// current values.
		if (bModelVis)
		{
			SetTopBottomVis(visoptions, IsShownInTopBottom);
			SetFrontFaceVis(visoptions, IsShownInFrontBack);
			SetLeftSideVis(visoptions, IsShownInLeftRight);
			SetPlanRCPCutVis(visoptions, IsShownInPlanRCPCut);
		}
		else
		{
			SetOnlyWhenCut(visoptions, IsShownOnlyWhenCut);
		}

		// Detail levels are written for both kinds, after the kind-specific flags.
		SetCoarseVisibility(visoptions, IsShownInCoarse);
		SetMediumVisibility(visoptions, IsShownInMedium);
		SetFineVisibility(visoptions, IsShownInFine);
	}

	#endregion
}
