/*
 * Provides native-interop helpers for a mixed managed and native module, mostly working on the
 * first machine word of a struct through a raw pointer. Most routines act as small native
 * constructors, assignment operators, identity casts and allocator operations. The string buffer
 * allocators share one sizing rule with their matching deallocators, so a buffer must be freed
 * with the same capacity or count it was allocated with. The error helpers turn Win32 codes into
 * HRESULTs and raise native exceptions, and a family of exception helpers pairs each server or
 * central-model exception type with a fixed Err code and rethrows it as an ApplicationException.
 * The second part converts between managed proxy objects and native pointers under a shared rule
 * for null proxies, and brackets native critical sections with a block object whose enter and
 * leave calls must be paired.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using ATL;

internal unsafe partial class Module1
{
    /// <summary>
    /// Prepares an uninitialised string object and fills it from a managed string, returning the
    /// same pointer so calls can be chained.
    /// </summary>
    internal static AString* InitAStringFrom(AString* h, string pString)
    {
        ((long*)h)[0] = 0;
        // The first 8 bytes were zeroed just before this, so the assignment starts from a zeroed
        // first word instead of whatever the memory held.
        AssignManagedString((ATL.WideStringBase*)h, pString);
        return h;
    }

    internal static IAtlStringMgr* GetStringManager() { return AfxGetStringManager(); }
    internal static void FreeMemory(void* p) { delete(p); }
    internal static void* AllocateMemory(ulong nSize) { return @new(nSize); }

    /// <summary>
    /// Neither placement helper constructs anything: each returns _Where unchanged and ignores the
    /// size, so the caller must already own enough storage at that address.
    /// </summary>
    internal static void* PlaceAt(ulong _Size, void* _Where) { return _Where; }
    internal static void* PlaceAtTagged(ulong __unnamed000, void* _Where, ClrPlacement.__clr_placement_new_t __unnamed002) { return _Where; }

    /// <summary>
    /// Maps a Win32 error code to an HRESULT: values that are zero or negative as int pass through,
    /// others keep their low 16 bits under the 0x8007 prefix. Example: x = 5 gives 0x80070005; x =
    /// 0 gives 0; x = 0x80004005 is negative as int and comes back unchanged.
    /// </summary>
    internal static int HRESULT_FROM_WIN32(uint x)
    {
        // The cast to int is what lets values with the top bit set pass through instead of being
        // wrapped a second time.
        return (int)(
        ((int)x <= 0) ? x : (x & 0xFFFFu) | 0x80070000u);
    }

    /// <summary>
    /// Does not test hr for success itself, so callers invoke it only after seeing a failure; every
    /// value reaches a throwing call.
    /// </summary>
    internal static void ThrowIfFailed(int hr)
    {
        // 0x8007000E is what HRESULT_FROM_WIN32 yields for Win32 code 14, and this single value
        // becomes a memory exception rather than an OLE exception.
        if (hr == unchecked((int)0x8007000E)) AfxThrowMemoryException();
        AfxThrowOleException(hr);
    }

    /// <summary>
    /// Returns false on every call, whatever the state.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsManagedLockHeld() { return false; }

    internal static void ResetCriticalSection(CComCriticalSection* h) { }

    /// <summary>
    /// Initializes the native critical section inside h with no spin count and no flags, returning
    /// 0 on success or an HRESULT built from the last error on failure.
    /// </summary>
    internal static int InitializeCriticalSectionChecked(CComCriticalSection* h)
    {
        var hr = 0;
        // InitializeCriticalSectionEx returns zero only on failure, which is the only case that
        // reads GetLastError.
        if (InitializeCriticalSectionEx((_RTL_CRITICAL_SECTION*)h, 0, 0) == 0)
        {
            uint dw = GetLastError();
            // Same mapping as HRESULT_FROM_WIN32, written inline: a last error of 8 yields
            // 0x80070008.
            hr = (int)(((int)dw <= 0) ? dw : (dw & 0xFFFFu) | 0x80070000u);
        }
        return hr;
    }

    /// <summary>
    /// Reports 0 unconditionally; the section must have been initialized and must not be entered
    /// again after deletion.
    /// </summary>
    internal static int DeleteCriticalSectionHandle(CComCriticalSection* h)
    {
        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)h);
        return 0;
    }

    /// <summary>
    /// Returns a newly allocated copy of the BSTR held in h, or null when h holds none; the caller
    /// owns the copy and must free it.
    /// </summary>
    internal static char* CopyBstr(CComBSTR* h)
    {
        var bstr = ((ulong*)h)[0];
        if (bstr == 0) return null;
        if (bstr != 0)
        {
            // The byte length rather than the character count is copied, so embedded nulls and an
            // odd trailing byte survive the copy.
            uint orgLen = SysStringByteLen(bstr);
            return SysAllocStringByteLen(((long*)h)[0], orgLen);
        }
        return SysAllocStringByteLen(0, 0);
    }

    /// <summary>
    /// Only a null BSTR counts as empty; an allocated zero-length BSTR reports false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsBstrEmpty(CComBSTR* h) { return ((long*)h)[0] == 0; }

    /// <summary>
    /// VariantCopy clears the destination before copying into it, and its HRESULT is returned
    /// unchanged.
    /// </summary>
    internal static int CopyVariant(CComVariant* h, tagVARIANT* pSrc) { return VariantCopy((tagVARIANT*)h, pSrc); }

    /// <summary>
    /// Stores the manager pointer into the first word of h; no reference is added.
    /// </summary>
    internal static void SetStringManager(CNilStringData* h, IAtlStringMgr* pMgr) { ((long*)h)[0] = ((long)pMgr); }

    /// <summary>
    /// Copies the single 64-bit value of span into h and returns h for chained assignment.
    /// </summary>
    [SpecialName]
    internal static CFileTimeSpan* AssignFileTimeSpan(CFileTimeSpan* h, CFileTimeSpan* span)
    { ((ulong*)h)[0] = ((ulong*)span)[0]; return h; }

    internal static int _AfxInitManaged() { return 0; }

    /// <summary>
    /// Assignment leaves h unchanged; nothing is copied from dcSrc.
    /// </summary>
    [SpecialName]
    internal static CDumpContext* AssignDumpContext(CDumpContext* h, CDumpContext* dcSrc)
    { return h; }

    /// <summary>
    /// Moves the handle from h into n. The source is cleared so that only n holds it afterwards;
    /// because pT is read before clearing, moving an object onto itself keeps the handle.
    /// </summary>
    [SpecialName]
    internal static CHandle* MoveHandleFrom(CHandle* n, CHandle* h)
    {
        void* pT = ((void**)h)[0];
        ((void**)h)[0] = null;
        ((void**)n)[0] = pT;
        return n;
    }

    /// <summary>
    /// Overwrites the stored handle without closing the previous one, so any earlier handle must be
    /// released or detached first.
    /// </summary>
    internal static void SetHandle(CHandle* n, void* h) { ((void**)n)[0] = h; }

    /// <summary>
    /// Gives up ownership: returns the stored handle and leaves null behind, so the caller becomes
    /// responsible for closing it.
    /// </summary>
    internal static void* DetachHandle(CHandle* h)
    {
        var pT = (void*)((void**)h)[0];
        ((void**)h)[0] = null;
        return pT;
    }

    internal static CAtlReleaseManagedClassFactories* ClassFactoryReleaser(CAtlReleaseManagedClassFactories* h)
    { return h; }

    /// <summary>
    /// Registers ReleaseClassFactoriesAtExit with the managed exit list, so the class factories are
    /// released at module shutdown.
    /// </summary>
    internal static void RegisterExitHandler()
    {
        _atexit_m(&ReleaseClassFactoriesAtExit);
    }

    /// <summary>
    /// A plain pointer reinterpretation; the manager is used through its interface at the same
    /// address.
    /// </summary>
    internal static IAtlStringMgr* AsStringManagerInterface(CAtlStringMgr* h) { return (IAtlStringMgr*)h; }

    /// <summary>
    /// Static initialization runs InitializeNilString before returning h;
    /// EnsureStringManagerInitialized performs the same step without an object.
    /// </summary>
    internal static ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer*
                InitializeStringManagerStatics(ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer* h)
    {
        InitializeNilString();
        return h;
    }

    internal static void* GetStaticInitializerPointer(ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer* h) { return h; }

    internal static void EnsureStringManagerInitialized() { InitializeNilString(); }

    internal static void DestroyExceptionPtr(std.exception_ptr* h)
    {
        __ExceptionPtrDestroy(h);
    }

    [SpecialName]
    internal static std.NativeValue* AssignLockHandle(std.NativeValue* h, std.NativeValue* __unnamed001)
    {
        return h;
    }

    internal static void* AllocateBytes(ulong _Bytes) { return @new(_Bytes); }

    /// <summary>
    /// The container base holds no state here, so construction, move and allocator binding are all
    /// empty.
    /// </summary>
    internal static void InitContainerBase(std._Container_base0* h) { }

    internal static void MoveContainerBase(std._Container_base0* h, std._Container_base0* __unnamed001) { }
    internal static void BindFakeAllocator(std._Container_base0* h, std._Fake_allocator* __unnamed001) { }

    /// <summary>
    /// Copies the first 64-bit word of _Right into h and returns h.
    /// </summary>
    internal static std._Iterator_base12* AssignIteratorBase(std._Iterator_base12* h, std._Iterator_base12* _Right)
    {
        ((long*)h)[0] = ((long*)_Right)[0];
        return h;
    }

    /// <summary>
    /// Constructing and destroying the proxy pointer do nothing; h is returned as given.
    /// </summary>
    internal static std._Fake_proxy_ptr_impl* ConstructFakeProxyPtr(std._Fake_proxy_ptr_impl* h, std._Fake_allocator* __unnamed001, std._Container_base0* __unnamed002) { return h; }

    internal static void DestroyFakeProxyPtr(std._Fake_proxy_ptr_impl* h) { }

    /// <summary>
    /// Accepts any memory-order value without checking it.
    /// </summary>
    internal static void _Check_memory_order(uint _Order) { }

    /// <summary>
    /// Copies a stop token by sharing the same stop state and adding one to the counter at the
    /// start of that state.
    /// </summary>
    [SpecialName]
    internal static std.stop_token* CopyStopToken(std.stop_token* h, std.stop_token* _Other)
    {
        var _Other_state = ((std._Stop_state**)_Other)[0];
        ((std._Stop_state**)h)[0] = _Other_state;
        // A token without state copies as null and touches no counter; relaxed ordering is used
        // for the increment.
        if (_Other_state != null) { AtomicFetchAdd((std.SmallStatusCode*)_Other_state, 1, std.memory_order.memory_order_relaxed); }
        return h;
    }

    /// <summary>
    /// Compares the values pointed to and returns the pointer to the larger one, or _Left on a tie.
    /// Example: *_Left = 3 and *_Right = 3 gives _Left; *_Right = 7 gives _Right.
    /// </summary>
    internal static ulong* MaxAddressOf(ulong* _Left, ulong* _Right) { return ((_Right[0] <= _Left[0]) ? _Left : _Right); }

    /// <summary>
    /// Assigning a reference count resets the target to zero rather than copying the source, so an
    /// assigned object does not inherit the other object's count.
    /// </summary>
    [SpecialName]
    internal unsafe static ReferenceCount*
    AssignReferenceCount(ReferenceCount* h, ReferenceCount* __unnamed001)
    {
        ((int*)h)[0] = 0;
        return h;
    }

    /// <summary>
    /// Same rule for the private count: the source is ignored and the count in h becomes 0.
    /// </summary>
    [SpecialName]
    internal unsafe static PrivateReferenceCount*
    AssignPrivateReferenceCount(PrivateReferenceCount* h, PrivateReferenceCount* __unnamed001)
    {
        ((int*)h)[0] = 0;
        return h;
    }

    internal static ReferenceCount* ResetReferenceCount(ReferenceCount* h)
    {
        ((int*)h)[0] = 0;
        return h;
    }

    /// <summary>
    /// The thread-safe count is also reset with a plain store of 0; the source is not read.
    /// </summary>
    [SpecialName]
    internal unsafe static ThreadSafeReferenceCount*
    AssignThreadSafeReferenceCount(ThreadSafeReferenceCount* h, ThreadSafeReferenceCount* __unnamed001)
    {
        ((int*)h)[0] = 0;
        return h;
    }

    /// <summary>
    /// Starts the holder empty, with a null first word.
    /// </summary>
    internal unsafe static ReferenceableClass.ProxyHolder* InitProxyHolder(ReferenceableClass.ProxyHolder* h)
    {
        ((long*)h)[0] = 0;
        return h;
    }

    /// <summary>
    /// Stores ptr as the proxy's target; the tag argument only selects this overload and is not
    /// read.
    /// </summary>
    internal static void SetProxyTarget(ProxyObject* h, ProxyTargetTag __unnamed000, ReferenceableClass* ptr)
    {
        ((ReferenceableClass**)h)[0] = ptr;
    }

    /// <summary>
    /// FieldLocation carries no behaviour here: the reset does nothing, HasFieldLocation returns
    /// true and IsFieldLocationUnset returns false for every input.
    /// </summary>
    internal static void ResetFieldLocation(FieldLocation* h) { }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasFieldLocation(FieldLocation* h) { return true; }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsFieldLocationUnset(FieldLocation* h) { return false; }
    /// <summary>
    /// Each Get...ErrorCode returns a fixed Err value for its exception type and ignores the
    /// object. Several types share a value; this getter, GetCentralModelErrorCode and
    /// GetServerModelCorruptedErrorCode all give Err.IncompatibleMerge.
    /// </summary>
    internal static Err GetRevitServerErrorCode(RevitServerNativeException* h) { return Err.IncompatibleMerge; }

    /// <summary>
    /// Each Throw...Error reinterprets the exception as its ApplicationException base without any
    /// offset adjustment, so that base must sit at the start of the object.
    /// </summary>
    internal static void ThrowRevitServerError(RevitServerNativeException* h) { ThrowApplicationException((ApplicationException*)h); }
    /// <summary>
    /// Communication failures map to Err.ServerCommunicationFailed.
    /// </summary>
    internal static Err GetCommunicationErrorCode(RevitServerCommunicationNativeException* h) { return Err.ServerCommunicationFailed; }
    internal static void ThrowCommunicationError(RevitServerCommunicationNativeException* h) { ThrowApplicationException((ApplicationException*)h); }
    internal static void ThrowInternalServerError(RevitServerInternalNativeException* h) { ThrowApplicationException((ApplicationException*)h); }
    /// <summary>
    /// A server without enough disk space maps to Err.ServerOutofSpace.
    /// </summary>
    internal static Err GetLowDiskSpaceErrorCode(RevitServerLowDiskSpaceNativeException* h) { return Err.ServerOutofSpace; }

    internal static void ThrowLowDiskSpaceError(RevitServerLowDiskSpaceNativeException* h) { ThrowApplicationException((ApplicationException*)h); }
    /// <summary>
    /// Unauthorized and unauthenticated users get separate codes, Err.ServerUnauthorized and
    /// Err.ServerUnauthenticatedUser.
    /// </summary>
    internal static Err GetUnauthorizedErrorCode(RevitServerUnauthorizedNativeException* h) { return Err.ServerUnauthorized; }
    internal static void ThrowUnauthorizedError(RevitServerUnauthorizedNativeException* h) { ThrowApplicationException((ApplicationException*)h); }
    internal static Err GetUnauthenticatedErrorCode(RevitServerUnauthenticatedUserNativeException* h) { return Err.ServerUnauthenticatedUser; }

    internal static void ThrowUnauthenticatedError(RevitServerUnauthenticatedUserNativeException* h) { ThrowApplicationException((ApplicationException*)h); }
    internal static Err GetCollaborationNotAvailableErrorCode(RevitServerCollaborationNotAvailableNativeException* h)
    { return Err.ServerCollaborationNotAvailable; }

    internal static void ThrowCollaborationNotAvailableError(RevitServerCollaborationNotAvailableNativeException* h) { ThrowApplicationException((ApplicationException*)h); }
    /// <summary>
    /// The same code is returned by GetCentralModelAlreadyExistsErrorCode, so callers cannot tell
    /// the two "already exists" cases apart by Err alone.
    /// </summary>
    internal static Err GetModelAlreadyExistsErrorCode(RevitServerModelAlreadyExistsNativeException* h) { return Err.ServerModelAlreadyExists; }

    internal static void ThrowModelAlreadyExistsError(RevitServerModelAlreadyExistsNativeException* h) { ThrowApplicationException((ApplicationException*)h); }
    internal static Err GetModelNameConventionErrorCode(RevitServerModelNameBreaksConventionNativeException* h)
    { return Err.ServerModelNameBreaksConvention; }

    internal static void ThrowModelNameConventionError(RevitServerModelNameBreaksConventionNativeException* h) { ThrowApplicationException((ApplicationException*)h); }
    internal static Err GetCentralModelErrorCode(CentralModelException* h) { return Err.IncompatibleMerge; }

    internal static void ThrowCentralModelError(CentralModelException* h) { ThrowApplicationException((ApplicationException*)h); }
    internal static Err GetServerModelCorruptedErrorCode(ServerModelCorruptedException* h) { return Err.IncompatibleMerge; }

    internal static void ThrowServerModelCorruptedError(ServerModelCorruptedException* h) { ThrowApplicationException((ApplicationException*)h); }
    internal static Err GetCentralFileCommunicationErrorCode(CentralFileCommunicationException* h) { return Err.CentralCommunication; }

    internal static void ThrowCentralFileCommunicationError(CentralFileCommunicationException* h) { ThrowApplicationException((ApplicationException*)h); }
    internal static Err GetAccessDeniedErrorCode(CentralModelAccessDeniedException* h) { return Err.CentralAccessDenied; }

    internal static void ThrowAccessDeniedError(CentralModelAccessDeniedException* h) { ThrowApplicationException((ApplicationException*)h); }
    internal static Err GetContentionErrorCode(CentralModelContentionException* h) { return Err.CentralModelContention; }

    /// <summary>
    /// Rollback, incompatibility, relinquish and archived-version failures are raised the same way
    /// as the others.
    /// </summary>
    internal static void ThrowIncompatibleRollbackError(CentralModelIncompatibleRollbackException* h) { ThrowApplicationException((ApplicationException*)h); }
    internal static void ThrowIncompatibleModelError(CentralModelIncompatibleException* h) { ThrowApplicationException((ApplicationException*)h); }
    internal static void ThrowIncompatibleRelinquishError(CentralModelIncompatibleRelinquishException* h) { ThrowApplicationException((ApplicationException*)h); }
    internal static void ThrowVersionArchivedError(CentralModelVersionArchivedException* h) { ThrowApplicationException((ApplicationException*)h); }
    internal static void ThrowVersionArchivedOnCheckoutElementsError(CentralModelVersionArchivedOnCheckoutElementsException* h) { ThrowApplicationException((ApplicationException*)h); }
    internal static void ThrowVersionArchivedOnCheckoutWorksetsError(CentralModelVersionArchivedOnCheckoutWorksetsException* h) { ThrowApplicationException((ApplicationException*)h); }
    /// <summary>
    /// Oversized checkout requests map to Err.ServerCheckoutRequestTooLarge.
    /// </summary>
    internal static Err GetCheckoutRequestTooLargeErrorCode(CheckoutElementsRequestTooLargeException* h)
    { return Err.ServerCheckoutRequestTooLarge; }

    internal static void ThrowCheckoutRequestTooLargeError(CheckoutElementsRequestTooLargeException* h) { ThrowApplicationException((ApplicationException*)h); }
    internal static void ThrowIncompatibleSTCWithoutSaveError(CentralModelIncompatibleSTCWithoutSaveException* h) { ThrowApplicationException((ApplicationException*)h); }
    internal static Err GetIncompatibleOverwrittenErrorCode(CentralModelIncompatibleOverwrittenException* h) { return Err.CentralIncompatibleOverwritten; }

    internal static void ThrowIncompatibleOverwrittenError(CentralModelIncompatibleOverwrittenException* h) { ThrowApplicationException((ApplicationException*)h); }
    internal static void ThrowIncompatibleMergeError(CentralModelIncompatibleMergeException* h) { ThrowApplicationException((ApplicationException*)h); }
    /// <summary>
    /// Old-version, missing and has-new-version central models each have their own Err code.
    /// </summary>
    internal static Err GetOldVersionErrorCode(CentralModelIsOldVersionException* h) { return Err.CentralModelIsOldVersion; }

    internal static void ThrowOldVersionError(CentralModelIsOldVersionException* h) { ThrowApplicationException((ApplicationException*)h); }
    internal static Err GetModelMissingErrorCode(CentralModelMissingException* h) { return Err.CentralModelMissing; }

    internal static void ThrowModelMissingError(CentralModelMissingException* h) { ThrowApplicationException((ApplicationException*)h); }
    internal static void ThrowOutdatedDirectlyOpenedCentralError(OutdatedDirectlyOpenedCentralException* h) { ThrowApplicationException((ApplicationException*)h); }

    internal static Err GetHasNewVersionErrorCode(CentralModelHasNewVersionException* h) { return Err.CentralModelHasNewVersion; }

    internal static void ThrowHasNewVersionError(CentralModelHasNewVersionException* h) { ThrowApplicationException((ApplicationException*)h); }
    internal static Err GetCentralModelAlreadyExistsErrorCode(CentralModelAlreadyExistsException* h) { return Err.ServerModelAlreadyExists; }

    internal static void ThrowCentralModelAlreadyExistsError(CentralModelAlreadyExistsException* h) { ThrowApplicationException((ApplicationException*)h); }

    [SpecialName]
    internal unsafe static NativeHandleWrapper* AssignNativeHandleWrapper(NativeHandleWrapper* h, NativeHandleWrapper* __unnamed000)
    {
        return h;
    }
    /// <summary>
    /// Rounds n up to a multiple of nAlign, which must be a power of two for the mask to work.
    /// Example: n = 10 and nAlign = 8 give (10 + 7) &amp; ~7 = 16; n = 16 stays 16; n = 0 stays 0.
    /// </summary>
    internal static int AlignSize(int n, uint nAlign) { return (n + (int)nAlign - 1) & ~((int)nAlign - 1); }

    /// <summary>
    /// Moves the concept pointer out of _Right into h; reading it first and nulling the source
    /// leaves exactly one owner.
    /// </summary>
    internal static std.OnDetachedFieldOwner* MoveOnDetachedFieldConcept(std.OnDetachedFieldOwner* h, std.OnDetachedFieldPtr* _Right)
    {
        var _Rawptr = ((OnDetachedField.OnDetachedFieldConcept**)_Right)[0];
        ((OnDetachedField.OnDetachedFieldConcept**)_Right)[0] = null;
        ((OnDetachedField.OnDetachedFieldConcept**)h)[0] = _Rawptr;
        return h;
    }

    /// <summary>
    /// Starts the pointer empty; the second argument only selects this overload.
    /// </summary>
    internal static std.OnDetachedFieldPtr* InitOnDetachedFieldPtrEmpty(std.OnDetachedFieldPtr* h, void* __unnamed001)
    {
        ((OnDetachedField.OnDetachedFieldConcept**)h)[0] = null;
        return h;
    }

    internal static void ReleaseComInterface(ComInterfacePtr* h) { ReleaseInterface(h); }

    /// <summary>
    /// Returns a fixed alignment of 16 (and 8 below) without reading h.
    /// </summary>
    internal static ulong GetAlignment16(AlignmentInfo* h) { return 16; }

    internal static ulong GetAlignment8(AlignmentInfo* h) { return 8; }

    /// <summary>
    /// True whenever a concept pointer is held; GetOnDetachedFieldConcept returns it without
    /// transferring ownership.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasOnDetachedFieldConcept(std.OnDetachedFieldOwner* h) { return ((OnDetachedField.OnDetachedFieldConcept**)h)[0] != null; }

    internal static OnDetachedField.OnDetachedFieldConcept* GetOnDetachedFieldConcept(std.OnDetachedFieldOwner* h)
    {
        return ((OnDetachedField.OnDetachedFieldConcept**)h)[0];
    }

    /// <summary>
    /// The state resets for the four string types do nothing.
    /// </summary>
    internal static void ResetWideStringPairState(std.WideStringPair* h) { }
    internal static void ResetWideStringValueState(std.WideStringValue* h) { }
    internal static void ResetNarrowStringPairState(std.NarrowStringPair* h) { }
    internal static void ResetNarrowStringValueState(std.NarrowStringValue* h) { }
    /// <summary>
    /// Mirror of MaxAddressOf: returns the pointer to the smaller value, and _Left on a tie.
    /// Example: *_Left = 2 and *_Right = 9 give _Left; *_Right = 1 gives _Right.
    /// </summary>
    internal static ulong* MinAddressOf(ulong* _Left, ulong* _Right) { return ((_Right[0] >= _Left[0]) ? _Left : _Right); }

    internal static std.OnDetachedFieldDeleter* IdentityOnDetachedFieldDeleter(std.OnDetachedFieldDeleter* _Arg) { return _Arg; }

    /// <summary>
    /// Only the concept pointer from *_Args2 is stored in the first word; _Val1 is not read.
    /// </summary>
    internal static std.OnDetachedFieldPair* ConstructOneThenVariadic(std.OnDetachedFieldPair* h, std._One_then_variadic_args_t __unnamed000, std.OnDetachedFieldDeleter* _Val1, OnDetachedField.OnDetachedFieldConcept** _Args2)
    {
        ((OnDetachedField.OnDetachedFieldConcept**)h)[0] = _Args2[0];
        return h;
    }

    /// <summary>
    /// Builds an empty pair that holds a null pointer.
    /// </summary>
    internal static std.EmptyDeleterPair* ConstructZeroThenVariadic(std.EmptyDeleterPair* h, std._Zero_then_variadic_args_t __unnamed000)
    {
        ((OnDetachedField.OnDetachedFieldConcept**)h)[0] = null;
        return h;
    }

    internal static sbyte* IdentitySbytePtr(sbyte* _Ptr) { return _Ptr; }

    internal static int* CastToIntPtr(std.SmallIndexValue* _Source) { return ((int*)_Source); }

    internal static std.WideCharAllocator* IdentityWideCharAllocator(std.WideCharAllocator* _Arg) { return _Arg; }

    internal static std.NarrowCharAllocator* IdentityNarrowCharAllocator(std.NarrowCharAllocator* _Arg) { return _Arg; }

    /// <summary>
    /// These casts reinterpret the pair or pointer as its deleter or allocator view at the same
    /// address.
    /// </summary>
    internal static std.DeleterBase* CastOnDetachedFieldPairToDeleterBase(std.OnDetachedFieldPair* h) { return ((std.DeleterBase*)h); }

    internal static std.OnDetachedFieldDeleter* CastEmptyDeleterPairToDeleter(std.EmptyDeleterPair* h) { return ((std.OnDetachedFieldDeleter*)h); }

    /// <summary>
    /// Releases ownership: returns the held concept and clears the slot, so deleting it falls to
    /// the caller.
    /// </summary>
    internal static OnDetachedField.OnDetachedFieldConcept* ReleaseOnDetachedFieldPtrConcept(std.OnDetachedFieldPtr* h)
    {
        var _Ptr = ((OnDetachedField.OnDetachedFieldConcept**)h)[0];
        ((OnDetachedField.OnDetachedFieldConcept**)h)[0] = null;
        return _Ptr;
    }

    internal static std.OnDetachedFieldDeleter* CastOnDetachedFieldPtrToDeleter(std.OnDetachedFieldPtr* h) { return ((std.OnDetachedFieldDeleter*)h); }

    internal static void ResetWideStringValueBxty(std.WideStringValue._Bxty* h) { }
    internal static void ResetNarrowStringValueBxty(std.NarrowStringValue._Bxty* h) { }

    /// <summary>
    /// Copy-constructing an allocator stores nothing, and h is returned as given.
    /// </summary>
    internal static std.NarrowCharAllocator* ConstructNarrowCharAllocatorFrom(std.NarrowCharAllocator* h, std.NarrowCharAllocator* __unnamed001) { return h; }

    internal static std.WideCharAllocator* CastWideStringStorageToAllocator(std.WideStringStorage* h) { return ((std.WideCharAllocator*)h); }

    internal static std.NarrowCharAllocator* CastNarrowStringStorageToAllocator(std.NarrowStringStorage* h) { return ((std.NarrowCharAllocator*)h); }
    internal static std.NarrowCharAllocator* CastNarrowStringStorageToAllocatorAlt(std.NarrowStringStorage* h) { return ((std.NarrowCharAllocator*)h); }

    /// <summary>
    /// The narrow storage reports long.MaxValue as its limit, while GetNarrowCharAllocatorMaxSize
    /// reports ulong.MaxValue.
    /// </summary>
    internal static ulong GetNarrowStringStorageMaxSize(std.NarrowStringStorage* h) { return long.MaxValue; }

    /// <summary>
    /// Assigning allocators and the empty bases below copies nothing and returns h.
    /// </summary>
    [SpecialName]
    internal static std.NarrowCharAllocator* AssignNarrowCharAllocator(std.NarrowCharAllocator* h, std.NarrowCharAllocator* __unnamed001)
    {
        return h;
    }

    [SpecialName]
    internal static std.FirstEmptyBase* AssignFirstEmptyBase(std.FirstEmptyBase* h, std.FirstEmptyBase* __unnamed001)
    {
        return h;
    }

    [SpecialName]
    internal static std.SecondEmptyBase* AssignSecondEmptyBase(std.SecondEmptyBase* h, std.SecondEmptyBase* __unnamed001)
    {
        return h;
    }

    [SpecialName]
    internal static std.ThirdEmptyBase* AssignThirdEmptyBase(std.ThirdEmptyBase* h, std.ThirdEmptyBase* __unnamed001)
    {
        return h;
    }

    [SpecialName]
    internal static std.WideCharAllocator* AssignWideCharAllocator(std.WideCharAllocator* h, std.WideCharAllocator* __unnamed001)
    {
        return h;
    }

    internal static std.DeleterBase* ConstructDeleterBaseFromDeleter(std.DeleterBase* h, std.OnDetachedFieldDeleter* __unnamed001) { return h; }

    /// <summary>
    /// Allocates room for _Capacity characters plus a terminator, then restores _Capacity so the
    /// caller's value is unchanged on return. Example: a capacity of 15 allocates 16 bytes and
    /// leaves 15.
    /// </summary>
    internal static sbyte* AllocateNarrowCharBuffer(std.NarrowCharAllocator* _Al, ulong* _Capacity)
    {
        // The temporary extra unit is the terminator slot; DeallocateNarrowCharBuffer adds the
        // same 1 when freeing.
        _Capacity[0] = _Capacity[0] + 1;
        void* pUTemp = AllocateRawBytes(_Capacity[0]);
        _Capacity[0] = _Capacity[0] - 1;
        return ((sbyte*)pUTemp);
    }

    /// <summary>
    /// Copies the pointer from *_Ptr into *_Obj; nothing is freed.
    /// </summary>
    internal static void AssignSbytePtr(sbyte** _Obj, sbyte** _Ptr) { _Obj[0] = _Ptr[0]; }
    internal static OnDetachedField.OnDetachedFieldConcept** IdentityOnDetachedFieldPtr(OnDetachedField.OnDetachedFieldConcept** _Arg) { return _Arg; }

    internal static std.WideCharAllocator* IdentityWideCharAllocatorRef(std.WideCharAllocator* _Arg) { return _Arg; }

    /// <summary>
    /// Wide version: the capacity plus one terminator character, two bytes each. Example: a
    /// capacity of 7 allocates 8 characters, 16 bytes, and _Capacity reads 7 again afterwards.
    /// </summary>
    internal static char* AllocateCharBuffer(std.WideCharAllocator* _Al, ulong* _Capacity)
    {
        _Capacity[0] = _Capacity[0] + 1;
        var _Newsize = _Capacity[0];
        // Checked before the multiply by 2, so a count above long.MaxValue throws instead of
        // letting the byte count exceed ulong.MaxValue.
        if (_Newsize > long.MaxValue) ThrowBadArrayNewLength();
        // DeallocateCharBuffer frees (capacity + 1) * 2 bytes, which matches this size.
        void* pUTemp = AllocateRawBytes(_Newsize * 2);
        _Capacity[0] = _Capacity[0] - 1;
        return ((char*)pUTemp);
    }

    internal static void AssignCharPtr(char** _Obj, char** _Ptr) { _Obj[0] = _Ptr[0]; }
    internal static char* IdentityCharPtr(char* _Ptr) { return _Ptr; }

    internal static std.NarrowCharAllocator* IdentityNarrowCharAllocatorRef(std.NarrowCharAllocator* _Arg) { return _Arg; }

    /// <summary>
    /// Stores the new value and returns the old one, using a plain read and write rather than an
    /// atomic exchange.
    /// </summary>
    internal static OnDetachedField.OnDetachedFieldConcept* ExchangeOnDetachedFieldPointer(OnDetachedField.OnDetachedFieldConcept** _Val, void** _New_val)
    {
        var _Result = _Val[0];
        _Val[0] = (OnDetachedField.OnDetachedFieldConcept*)_New_val[0];
        return _Result;
    }

    internal static long GetLongMax() { return long.MaxValue; }

    internal static std.WideStringValue* IdentityWideStringValue(std.WideStringValue* _Val) { return _Val; }

    internal static void AssignCharPtrCopy(char** _Obj, char** _Ptr) { _Obj[0] = _Ptr[0]; }

    internal static std.NarrowStringValue* IdentityNarrowStringValue(std.NarrowStringValue* _Val) { return _Val; }

    internal static void AssignSbytePtrCopy(sbyte** _Obj, sbyte** _Ptr) { _Obj[0] = _Ptr[0]; }

    internal static std.WideCharAllocator* CastWideStringPairToAllocator(std.WideStringPair* h) { return ((std.WideCharAllocator*)h); }

    internal static void ResetWideStringValueBxtyState(std.WideStringValue._Bxty* h) { }

    internal static void ResetWideStringValueObject(std.WideStringValue* h) { }

    internal static std.WideCharAllocator* ConstructWideCharAllocatorFrom(std.WideCharAllocator* h, std.WideCharAllocator* __unnamed001) { return h; }

    internal static std.NarrowCharAllocator* CastNarrowStringPairToAllocator(std.NarrowStringPair* h) { return ((std.NarrowCharAllocator*)h); }
    internal static std.NarrowCharAllocator* CastNarrowStringPairToAllocatorAlt(std.NarrowStringPair* h) { return ((std.NarrowCharAllocator*)h); }

    internal static void ResetNarrowStringValueBxtyState(std.NarrowStringValue._Bxty* h) { }
    internal static void ResetNarrowStringValueObject(std.NarrowStringValue* h) { }

    internal static ulong GetNarrowCharAllocatorMaxSize(std.NarrowCharAllocator* __unnamed000) { return ulong.MaxValue; }

    internal static std.WideCharAllocator* CastWideStringStorageToAllocatorAlt(std.WideStringStorage* h) { return ((std.WideCharAllocator*)h); }

    /// <summary>
    /// Assigning the storage does nothing.
    /// </summary>
    internal static void AssignWideStringStorage(std.WideStringStorage* h, std.WideStringStorage* __unnamed001) { }

    /// <summary>
    /// This is long.MaxValue - 1, one less than GetWideCharAllocatorMaxSize reports.
    /// </summary>
    internal static ulong GetWideStringStorageMaxSize(std.WideStringStorage* h) { return 9223372036854775806ul; }

    /// <summary>
    /// Frees a buffer from AllocateCharBuffer: a capacity of 7 frees (7 + 1) * 2 = 16 bytes, the
    /// same count that was allocated.
    /// </summary>
    internal static void DeallocateCharBuffer(std.WideCharAllocator* _Al, char* _Old_ptr, ulong _Capacity)
    {
        DeallocateBytes(_Old_ptr, (_Capacity + 1) * 2);
    }

    internal static void AssignNarrowStringStorage(std.NarrowStringStorage* h, std.NarrowStringStorage* __unnamed001) { }

    /// <summary>
    /// Frees capacity + 1 bytes, matching AllocateNarrowCharBuffer.
    /// </summary>
    internal static void DeallocateNarrowCharBuffer(std.NarrowCharAllocator* _Al, sbyte* _Old_ptr, ulong _Capacity)
    {
        DeallocateBytes(_Old_ptr, _Capacity + 1);
    }

    internal static void CopySbyteValue(sbyte* _Left, sbyte* _Right) { _Left[0] = _Right[0]; }

    /// <summary>
    /// Copies one 16-bit code unit through ushort.
    /// </summary>
    internal static void CopyCharValue(char* _Left, char* _Right) { ((ushort*)_Left)[0] = ((ushort*)_Right)[0]; }

    internal static sbyte** IdentitySbytePtrPtr(sbyte** _Arg) { return _Arg; }

    /// <summary>
    /// There is no terminator slot here, because the count is the exact number of bytes. This
    /// differs from AllocateNarrowCharBuffer.
    /// </summary>
    internal static sbyte* AllocateSbyteBuffer(std.NarrowCharAllocator* _Al, ulong* _Count) { return ((sbyte*)AllocateRawBytes(_Count[0])); }

    internal static sbyte** IdentitySbytePtrVal(sbyte** _Val) { return _Val; }

    internal static sbyte** IdentitySbytePtrRef(sbyte** _Arg) { return _Arg; }

    /// <summary>
    /// Writes *_Right into the slot and returns the slot's address for chaining.
    /// </summary>
    internal static sbyte** AssignSbytePtrLocation(sbyte** __unnamed000, sbyte** _Right)
    {
        __unnamed000[0] = _Right[0];
        return __unnamed000;
    }

    /// <summary>
    /// Uses the exact count with no terminator slot, unlike AllocateCharBuffer; the count is
    /// limited to long.MaxValue before doubling. Example: a count of 5 allocates 10 bytes.
    /// </summary>
    internal static char* AllocateCharBufferByCount(std.WideCharAllocator* _Al, ulong* _Count)
    {
        var nsize = _Count[0];
        if (nsize > long.MaxValue) ThrowBadArrayNewLength();
        return ((char*)AllocateRawBytes(nsize * 2));
    }

    internal static char** IdentityCharPtrVal(char** _Val) { return _Val; }

    internal static char** IdentityCharPtrRef(char** _Arg) { return _Arg; }

    internal static char** AssignCharPtrLocation(char** __unnamed000, char** _Right)
    {
        __unnamed000[0] = _Right[0];
        return __unnamed000;
    }

    internal static char** IdentityCharPtrArg(char** _Arg) { return _Arg; }

    internal static char** AssignCharPtrTarget(char** __unnamed000, char** _Right)
    {
        __unnamed000[0] = _Right[0];
        return __unnamed000;
    }

    internal static sbyte** AssignSbytePtrTarget(sbyte** __unnamed000, sbyte** _Right)
    {
        __unnamed000[0] = _Right[0];
        return __unnamed000;
    }

    /// <summary>
    /// Destroying a pointer slot does nothing; the buffer it points to is not freed.
    /// </summary>
    internal static void ResetCharPtrObject(char** _Obj) { }

    internal static void ResetSbytePtrObject(sbyte** _Obj) { }

    internal static std.WideCharAllocator* CastWideStringPairToAllocatorAlt(std.WideStringPair* h) { return ((std.WideCharAllocator*)h); }

    internal static ulong GetWideCharAllocatorMaxSize(std.WideCharAllocator* _Al) { return long.MaxValue; }

    internal static void CopySbyteValueAlt(sbyte* _Left, sbyte* _Right) { _Left[0] = _Right[0]; }

    internal static void CopyCharValueAlt(char* _Left, char* _Right) { ((ushort*)_Left)[0] = ((ushort*)_Right)[0]; }

    /// <summary>
    /// Frees _Count * 2 bytes with no terminator slot, matching AllocateWideAllocatorCharBuffer and
    /// AllocateCharBufferByCount.
    /// </summary>
    internal static void DeallocateWideAllocatorCharBuffer(std.WideCharAllocator* __unnamed000, char* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 2);
    }

    /// <summary>
    /// Frees exactly _Count bytes, matching AllocateNarrowAllocatorSbyteBuffer and
    /// AllocateSbyteBuffer.
    /// </summary>
    internal static void DeallocateNarrowAllocatorSbyteBuffer(std.NarrowCharAllocator* __unnamed000, sbyte* _Ptr, ulong _Count) { DeallocateBytes(_Ptr, _Count); }

    internal static void* AllocateRawBytes(ulong _Bytes)
    {
        // Callers must accept null for a zero-size request, for example AllocateCharBufferByCount
        // with a count of 0.
        if (_Bytes == 0) return null;
        if (_Bytes >= 4096) return AllocateAligned(_Bytes);
        return @new(_Bytes);
    }

    /// <summary>
    /// Limits _Count before doubling so the byte count cannot exceed ulong.MaxValue.
    /// </summary>
    internal static char* AllocateWideAllocatorCharBuffer(std.WideCharAllocator* __unnamed000, ulong _Count)
    {
        if (_Count > long.MaxValue) ThrowBadArrayNewLength();
        return ((char*)AllocateRawBytes(_Count * 2));
    }

    internal static sbyte* AllocateNarrowAllocatorSbyteBuffer(std.NarrowCharAllocator* __unnamed000, ulong _Count) { return ((sbyte*)AllocateRawBytes(_Count)); }

    /// <summary>
    /// Converts a character count to bytes and throws for counts above long.MaxValue; 3 gives 6.
    /// </summary>
    internal static ulong ComputeCharByteCount(ulong _Bytes)
    {
        if (_Bytes > long.MaxValue) ThrowBadArrayNewLength();
        return _Bytes * 2;
    }

    internal static ulong IdentityCount(ulong _Bytes) { return _Bytes; }

    internal static long ReadInt64Wrapper(Int64Wrapper* h) { return ((long*)h)[0]; }
}
internal unsafe partial class Module1
{
    /// <summary>
    /// Writes the native object of a managed proxy into *nativeObj. For a null proxy: with no
    /// convParam the output is left as it was, with SendDefault it is set to null, and otherwise an
    /// argument-null exception naming convParam.ArgName is thrown.
    /// </summary>
    internal static void ConvertBackgroundSettingsToNative(Autodesk.Revit.Proxy.DB.BackgroundSettingsProxy managedObj, BackgroundSettings** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj != null) { ((long*)nativeObj)[0] = ((long)managedObj.getNativeObjectAsBackgroundSettings()); return; }
        // With no conversion parameter, the output slot keeps its previous contents.
        if (convParam == null) return;
        if (convParam.Option == ManagedProxyToNativeOption.SendDefault) { ((long*)nativeObj)[0] = 0; return; }
        // The function name and source location travel in the exception to identify where the null
        // argument was rejected.
        const string FunctionName = "APIBackgroundSettingsProxyTypeConverter::ManagedToNative";
        throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\GraphicsAPI\\inc\\APIBackgroundSettingsProxyTypeConverter.h", 79, FunctionName), convParam.ArgName, convParam.ToString());
    }

    /// <summary>
    /// Wraps a native pointer in a new proxy; owned is passed unchanged to the proxy constructor.
    /// </summary>
    internal static object BackgroundSettingsProxy_BackgroundSettings_Creator(BackgroundSettings* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.BackgroundSettingsProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Frees the GC handle held in the type box.
    /// </summary>
    internal static void ReleaseTypeBox(APIUnmanagedBoxes.TypeBoxHandle* h) { FreeGcHandle((GcHandleHolder*)h); }

    /// <summary>
    /// Assigning a type box delegates to AssignGcHandle with the source holder and returns h.
    /// </summary>
    internal static APIUnmanagedBoxes.TypeBoxHandle* AssignTypeBox(
    APIUnmanagedBoxes.TypeBoxHandle* h,
    APIUnmanagedBoxes.TypeBoxHandle* __unnamed001)
    {
        AssignGcHandle((GcHandleHolder*)h, ((GcHandleHolder*)__unnamed001));
        return h;
    }

    /// <summary>
    /// Delegates to ConvertClipPlaneToManagedCore, passing managedObj by reference.
    /// </summary>
    internal static void ConvertClipPlaneToManaged(ClipPlane* nativeObj, ref Autodesk.Revit.Proxy.DB.DirectContext3D.ClipPlaneProxy managedObj)
    {
        ConvertClipPlaneToManagedCore(nativeObj, ref managedObj);
    }

    /// <summary>
    /// Follows the same null rules as ConvertBackgroundSettingsToNative.
    /// </summary>
    internal static void ConvertClipPlaneToNative(Autodesk.Revit.Proxy.DB.DirectContext3D.ClipPlaneProxy managedObj, ClipPlane** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj != null) { ((long*)nativeObj)[0] = ((long)managedObj.getNativeObjectAsClipPlane()); return; }
        if (convParam == null) return;
        if (convParam.Option == ManagedProxyToNativeOption.SendDefault) { ((long*)nativeObj)[0] = 0; return; }
        const string FunctionName = "APIClipPlaneProxyTypeConverter::ManagedToNative";
        throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\GraphicsAPI\\inc\\APIClipPlaneProxyTypeConverter.h", 69, FunctionName), convParam.ArgName, convParam.ToString());
    }

    internal static object ColorBackgroundSettingsProxy_ColorBackgroundSettings_Creator(
        ColorBackgroundSettings* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.ColorBackgroundSettingsProxy(pNativeObj, owned);
    }

    /// <summary>
    /// The 32-bit value is read as int and cast back to uint, so its bits are kept unchanged in the
    /// new proxy.
    /// </summary>
    internal static void ConvertColorToManaged(uint* nativeObj, ref Autodesk.Revit.Proxy.DB.ColorProxy managedObj)
    {
        managedObj = new Autodesk.Revit.Proxy.DB.ColorProxy((uint)((int*)nativeObj)[0]);
    }

    /// <summary>
    /// Unlike the pointer converters, a null proxy with SendDefault leaves *nativeObj untouched
    /// instead of zeroing it.
    /// </summary>
    internal static void ConvertColorToNative(Autodesk.Revit.Proxy.DB.ColorProxy managedObj, uint* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj != null) { ((int*)nativeObj)[0] = ((int)managedObj.getAColor()); return; }
        if (convParam == null) return;
        if (convParam.Option == ManagedProxyToNativeOption.SendDefault) return;
        const string FunctionName = "APIAColorProxyTypeConverter::ManagedToNative";
        throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\UtilityAPI\\Source\\APIAColorProxyTypeConverter.h", 40, FunctionName), convParam.ArgName, convParam.ToString());
    }

    /// <summary>
    /// Records cs in the block before entering it, so that LeaveCriticalBlock knows which section
    /// to leave. Each EnterCriticalBlock must be matched by one LeaveCriticalBlock on the same
    /// thread.
    /// </summary>
    internal static DiscardedObjectsHospice.CriticalBlock*
    EnterCriticalBlock(
    DiscardedObjectsHospice.CriticalBlock* h, _RTL_CRITICAL_SECTION* cs)
    {
        ((long*)h)[0] = ((long)cs);
        EnterCriticalSection(cs);
        return h;
    }

    internal static void LeaveCriticalBlock(DiscardedObjectsHospice.CriticalBlock* h)
    {
        // Reads back the section pointer stored by EnterCriticalBlock.
        LeaveCriticalSection((_RTL_CRITICAL_SECTION*)((long*)h)[0]);
    }

    internal static void ReleaseVoidPointer(void* __unnamed000) { }

    /// <summary>
    /// Wraps the native address in an IntPtr without copying or taking ownership of the data.
    /// </summary>
    internal static void ConvertPointerToIntPtr(void* nativeObj, ref System.IntPtr managedObj, _api_proxytype_tag_implicit __unnamed002)
    {
        managedObj = new System.IntPtr(nativeObj);
    }

    /// <summary>
    /// Follows the same null rules as ConvertBackgroundSettingsToNative.
    /// </summary>
    internal static void ConvertColorWithTransparencyToNative(Autodesk.Revit.Proxy.DB.ColorWithTransparencyProxy managedObj, ColorWithTransparency** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj != null) { ((long*)nativeObj)[0] = ((long)managedObj.getNativeObjectAsColorWithTransparency()); return; }
        if (convParam == null) return;
        if (convParam.Option == ManagedProxyToNativeOption.SendDefault) { ((long*)nativeObj)[0] = 0; return; }
        const string FunctionName = "APIColorWithTransparencyProxyTypeConverter::ManagedToNative";
        throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\GraphicsAPI\\inc\\APIColorWithTransparencyProxyTypeConverter.h", 82, FunctionName), convParam.ArgName, convParam.ToString());
    }
}
