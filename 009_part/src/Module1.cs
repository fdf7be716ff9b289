/*
 * Glue for a mixed managed and native module. It has three parts. The first declares native entry
 * points: runtime helpers, C++ library routines and Steam API calls. The second reimplements small
 * C++ library pieces as static methods on raw pointers with a fixed 32-bit layout: char traits,
 * error categories, basic_string editing, a string stream buffer and a growable array of task
 * pointers. The third is module start-up and tear-down: per-domain flags, a reference-counted
 * Monitor lock, two exit lists kept as encoded pointers, and GC handles that hold the message
 * reported if loading fails. The public wrappers near the end turn std.cz strings into C pointers
 * with String_CStr and forward to other members. An exit list accepts entries only after
 * _initatexit_m or _initatexit_app_domain has taken a lock reference and allocated its block.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using System.Diagnostics;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Threading;
using b;

internal partial class Module1
{
  /// <summary>
  /// Set to 1 by DomainUnload through Interlocked.Exchange. Because the exchange returns the
  /// previous value, only the first unload event that sees 0 runs the tear-down.
  /// ResetDomainUnloaded puts it back to 0.
  /// </summary>
  [FixedAddressValueType]
  internal static int domainUnloaded;
  
  /// <summary>
  /// The Progress.State fields are only returned to Uninitialized here, by the matching Reset
  /// methods. The code that advances them is not in this class.
  /// </summary>
  [FixedAddressValueType]
  internal static Progress.State initializedVtables;
  
  /// <summary>
  /// ResetIsDefaultDomain clears this flag. Nothing else in the shown code reads or writes it.
  /// </summary>
  [FixedAddressValueType]
  internal static bool isDefaultDomain;
  
  [FixedAddressValueType]
  internal static Progress.State initializedNative;
  
  /// <summary>
  /// DomainUnload does nothing while this is 0, so an unload event for a domain that never entered
  /// the module skips the reference decrement and the tear-down.
  /// </summary>
  [FixedAddressValueType]
  internal static int moduleEntered;
  
  [FixedAddressValueType]
  internal static Progress.State initializedPerAppDomain;
  
  [FixedAddressValueType]
  internal static Progress.State initializedPerProcess;
  
  /// <summary>
  /// Capacity, counted in 4-byte slots, of the per-domain exit list. _initatexit_app_domain sets it
  /// to 32 to match its 128-byte block, and _atexit_helper raises it whenever the block is
  /// reallocated.
  /// </summary>
  [FixedAddressValueType]
  internal static uint __exit_list_size_app_domain;
  
  /// <summary>
  /// Holds an EncodePointer result rather than a raw address, so every reader must pass it through
  /// DecodePointer before dereferencing. It equals the end field while the list is empty.
  /// </summary>
  [FixedAddressValueType]
  internal static unsafe delegate*<void>* __onexitbegin_app_domain;
  
  /// <summary>
  /// Encoded address one slot past the last registered function. _atexit_helper writes the new
  /// entry at the decoded value, then stores the encoded value 4 bytes further on.
  /// </summary>
  [FixedAddressValueType]
  internal static unsafe delegate*<void>* __onexitend_app_domain;

  /// <summary>
  /// Non-null means GetLockHandle can turn it into a GCHandle. SetLockObject zeroes it before
  /// handing the new object to ass.
  /// </summary>
  [FixedAddressValueType]
  internal static unsafe void* lockHandle;

  /// <summary>
  /// Number of InitializeLock calls not yet matched by ReleaseLock. AddLockReference resets it to 0
  /// when it creates a new lock object, and RemoveLockReference calls asu once it reaches 0.
  /// </summary>
  [FixedAddressValueType]
  internal static int lockRefCount;

  /// <summary>
  /// Reverses EncodePointer. _atexit_helper decodes both stored list pointers before reading or
  /// growing the list, because the stored values are not usable addresses.
  /// </summary>
  [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
  [SecurityCritical]
  [ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
  [SuppressUnmanagedCodeSecurity]
  public static extern unsafe void* DecodePointer(void* Ptr);

  /// <summary>
  /// Encodes list pointers before they go back into the static fields. _initatexit_m and
  /// _initatexit_app_domain store their fresh block this way.
  /// </summary>
  [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
  [ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
  [SecurityCritical]
  [SuppressUnmanagedCodeSecurity]
  public static extern unsafe void* EncodePointer(void* Ptr);

  /// <summary>
  /// The ThisCall imports below take the object address as the first argument, the way native
  /// member functions receive their instance. They construct, destroy and query objects laid out in
  /// unmanaged memory.
  /// </summary>
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe std._Container_base12* ContainerBase_Construct(std._Container_base12* self);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void ContainerBase_Destroy(std._Container_base12* self);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe std._Iterator_base12** ContainerBase_GetFirstIterator(std._Container_base12* self);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void ContainerBase_OrphanAll(std._Container_base12* self);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe std.locale.id* LocaleId_Construct(std.locale.id* self, uint value);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void StreamBuf_Destroy(std.ea* self);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void Ios_Destroy(std.ei* self);

  /// <summary>
  /// Builds an output stream over an existing buffer. The bool goes to native code as a single byte
  /// because of the U1 marshalling.
  /// </summary>
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe std.dj* Ostream_Construct(std.dj* self, std.ea* buffer, [MarshalAs(UnmanagedType.U1)] bool isStd, int mode);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void Ostream_Destroy(std.dj* self);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void Ostream_Flush(std.dj* self);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe std.dj* Ostream_Insert(std.dj* self, uint value);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe std.dj* Ostream_Insert(std.dj* self, ulong value);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe sbyte* StreamBuf_EBack(std.ea* self);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe sbyte* StreamBuf_GPtr(std.ea* self);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe sbyte* StreamBuf_PBase(std.ea* self);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe sbyte* StreamBuf_PPtr(std.ea* self);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe sbyte* StreamBuf_EGPtr(std.ea* self);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void StreamBuf_GBump(std.ea* self, int count);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void StreamBuf_SetG(std.ea* self, sbyte* first, sbyte* next, sbyte* last);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe sbyte* StreamBuf_EPPtr(std.ea* self);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void StreamBuf_PBump(std.ea* self, int count);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void StreamBuf_SetP(std.ea* self, sbyte* first, sbyte* last);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void StreamBuf_SetP(std.ea* self, sbyte* first, sbyte* next, sbyte* last);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe sbyte* StreamBuf_GetCurrent(std.ea* self);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe std.ei* Ios_Construct(std.ei* self);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe std.ea* StreamBuf_Construct(std.ea* self);

  /// <summary>
  /// Native allocation used by AllocateChars, AllocateProxies and AllocateTaskPtrs. Each caller
  /// checks for a null result and calls ThrowBadAlloc.
  /// </summary>
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void* @new(uint size);

  /// <summary>
  /// Cdecl imports from here on mix Steam API calls with C runtime and exception helpers. Every
  /// bool return is marshalled as one byte.
  /// </summary>
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [return: MarshalAs(UnmanagedType.U1)]
  internal static extern bool SteamAPI_Init();

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern int __CxxQueryExceptionSize();

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int __CxxDetectRethrow(void* exceptionPointers);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void SteamAPI_WriteMiniDump(uint exceptionCode, void* exceptionInfo, uint buildId);

  /// <summary>
  /// StdCall, unlike the Cdecl helpers around it. The throw-info pointer describes the exception
  /// object passed with it.
  /// </summary>
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void _CxxThrowException(void* exceptionObject, _s__ThrowInfo* throwInfo);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe ISteamMatchmaking* SteamMatchmaking();

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe ISteamApps* SteamApps();

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [return: MarshalAs(UnmanagedType.U1)]
  internal static extern bool SteamAPI_IsSteamRunning();

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void SteamAPI_RunCallbacks();

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void __CxxUnregisterExceptionObject(void* storage, int rethrow);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void delete(void* pointer);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void SteamAPI_Shutdown();

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int __CxxExceptionFilter(void* exception, void* type, int flags, void* copyFunction);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void FreeMemory(void* pointer);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe ISteamUser* SteamUser();

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void SteamAPI_SetMiniDumpComment(sbyte* comment);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe ISteamRemoteStorage* SteamRemoteStorage();

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int __CxxRegisterExceptionObject(void* exceptionPointers, void* storage);

  /// <summary>
  /// Used only through CharLength, which returns 0 without calling it when the first byte is
  /// already the terminator.
  /// </summary>
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe uint strlen(sbyte* text);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe ISteamUserStats* SteamUserStats();

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void _invalid_parameter(char* expression, char* function, char* file, uint line, uint reserved);

  /// <summary>
  /// memcmp, memmove and memcpy take a uint byte count, so a caller's char or element count must
  /// already be in bytes. CopyTasks multiplies by 4 for that reason.
  /// </summary>
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int memcmp(void* left, void* right, uint count);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void* memmove(void* destination, void* source, uint count);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe ISteamUtils* SteamUtils();

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void __ExceptionPtrCopy(void* destination, void* source);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void ThrowLengthError(sbyte* message);

  /// <summary>
  /// The int argument selects which native lock is taken. Lockit_Destroy releases the object built
  /// here.
  /// </summary>
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe std._Lockit* Lockit_Construct(std._Lockit* self, int kind);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void Lockit_Destroy(std._Lockit* self);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void ThrowOutOfRange(sbyte* message);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe std.exception* Exception_Copy(std.exception* self, std.exception* other);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void Exception_Destroy(std.exception* self);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void ThrowBadAlloc();

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe sbyte* SyserrorMap(int errorCode);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DebugMessage(char* message, char* file, uint line);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe sbyte* WinerrorMap(int errorCode);

  /// <summary>
  /// SteamAPI_UnregisterCallResult and SteamAPI_RegisterCallResult pair a callback object with a
  /// 64-bit call handle. The CallResult_Cancel overloads use the unregister side.
  /// </summary>
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void SteamAPI_UnregisterCallResult(CCallbackBase* callback, ulong apiCall);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe ISteamClient* SteamClient();

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe ISteamFriends* SteamFriends();

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void SteamAPI_RegisterCallResult(CCallbackBase* callback, ulong apiCall);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void* memcpy(void* destination, void* source, uint count);

  /// <summary>
  /// No DllImport is given. MethodImplOptions.Unmanaged with PreserveSig marks the body as
  /// unmanaged code in this image, called with its native signature unchanged.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void* _getFiberPtrId();

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void _amsg_exit(int code);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void __security_init_cookie();

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void Sleep(uint milliseconds);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void _cexit();

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* exceptionPointers);

  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void terminate();

  [SpecialName]
  internal static unsafe std.exception_ptr* ExceptionPtrAssign(std.exception_ptr* self, std.exception_ptr* _Rhs)
  {
    __ExceptionPtrCopy((void*) self, (void*) _Rhs);
    return self;
  }

  /// <summary>
  /// Placement form: it allocates nothing and hands back the caller's storage. The matching
  /// placement delete below is empty for the same reason.
  /// </summary>
  internal static unsafe void* @new(uint size, void* _Where)
  {
    void* result = _Where;
    return result;
  }

  internal static unsafe void delete(void* pointer, void* place)
  {
  }

  /// <summary>
  /// With a zero count the result is 0 without calling memcmp, so either pointer may be invalid in
  /// that case. Otherwise the sign of memcmp's result is passed through.
  /// </summary>
  internal static unsafe int CharCompare(sbyte* _First1, sbyte* _First2, uint _Count)
  {
    int compared;
    if (_Count == 0U)
      compared = 0;
    else
      compared = Module1.memcmp((void*) _First1, (void*) _First2, _Count);
    int result = compared;
    return result;
  }

  internal static unsafe uint CharLength(sbyte* _First)
  {
    // An empty string is detected from its first byte, skipping the strlen call. For a non-empty
    // string the length excludes the terminator.
    int length;
    if (*_First == (sbyte) 0)
      length = 0;
    else
      length = (int) Module1.strlen(_First);
    uint result = (uint) length;
    return result;
  }

  /// <summary>
  /// Uses memcpy, so the two ranges must not overlap. CharMove is the overlap-safe form. A zero
  /// count returns the destination without touching memory.
  /// </summary>
  internal static unsafe sbyte* CharCopy(sbyte* _First1, sbyte* _First2, uint _Count)
  {
    sbyte* copied;
    if (_Count == 0U)
      copied = _First1;
    else
      copied = (sbyte*) Module1.memcpy((void*) _First1, (void*) _First2, _Count);
    sbyte* result = copied;
    return result;
  }

  /// <summary>
  /// Uses memmove, so source and destination may overlap. String_Erase and String_Replace depend on
  /// this when shifting text inside one buffer.
  /// </summary>
  internal static unsafe sbyte* CharMove(sbyte* _First1, sbyte* _First2, uint _Count)
  {
    sbyte* moved;
    if (_Count == 0U)
      moved = _First1;
    else
      moved = (sbyte*) Module1.memmove((void*) _First1, (void*) _First2, _Count);
    sbyte* result = moved;
    return result;
  }

  internal static unsafe void CharAssign(sbyte* _Left, sbyte* _Right)
  {
    *_Left = *_Right;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool CharEquals(sbyte* _Left, sbyte* _Right)
  {
    int equal;
    if ((int) *_Left == (int) *_Right)
      equal = 1;
    else
      equal = 0;
    bool result = equal != 0;
    return result;
  }

  /// <summary>
  /// Truncates to the low 8 bits. An int of 300 becomes (sbyte)44.
  /// </summary>
  internal static unsafe sbyte IntToChar(int* _Meta)
  {
    sbyte result = (sbyte) *_Meta;
    return result;
  }

  /// <summary>
  /// Converts through byte so high characters come out as 128 to 255 and never collide with Eof's
  /// -1. For example, (sbyte)-1 yields 255.
  /// </summary>
  internal static unsafe int CharToInt(sbyte* _Ch)
  {
    int result = (int) (byte) *_Ch;
    return result;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IntTypeEquals(int* _Left, int* _Right)
  {
    int equal;
    if (*_Left == *_Right)
      equal = 1;
    else
      equal = 0;
    bool result = equal != 0;
    return result;
  }

  /// <summary>
  /// Returns the value unchanged unless it equals Eof. Since Eof is -1, the expression Eof()==0 is
  /// false and the EOF case yields 0, a value that is not EOF.
  /// </summary>
  internal static unsafe int NotEof(int* _Meta)
  {
    int value;
    if (*_Meta != Module1.Eof())
      value = *_Meta;
    else
      value = Module1.Eof() == 0 ? 1 : 0;
    int result = value;
    return result;
  }

  /// <summary>
  /// Every EOF check in this class compares against this -1. StringBuf_Underflow returns it when no
  /// character can be read.
  /// </summary>
  internal static int Eof()
  {
    int result = -1;
    return result;
  }

  /// <summary>
  /// Zeroes two 4-byte words, making 8 bytes. That matches AllocateProxies reserving 8 bytes per
  /// proxy.
  /// </summary>
  internal static unsafe std._Container_proxy* ContainerProxy_Construct(std._Container_proxy* self)
  {
    *(int*) self = 0;
    *(int*) ((long) self + 4L) = 0;
    return self;
  }

  /// <summary>
  /// An iterator starts with no owning proxy at offset 0 and no next link at offset 4.
  /// </summary>
  internal static unsafe std._Iterator_base12* IteratorBase_Construct(std._Iterator_base12* self)
  {
    *(int*) self = 0;
    *(int*) ((long) self + 4L) = 0;
    return self;
  }

  /// <summary>
  /// Both words are zeroed before acz runs, so acz sees a detached iterator and not leftover
  /// memory.
  /// </summary>
  [SpecialName]
  internal static unsafe std._Iterator_base12* IteratorBase_Construct(std._Iterator_base12* self, std._Iterator_base12* _Right)
  {
    *(int*) self = 0;
    *(int*) ((long) self + 4L) = 0;
    Module1.acz(self, _Right);
    return self;
  }

  /// <summary>
  /// Only the proxy word at offset 0 is cleared. The next-iterator link at offset 4 is left as it
  /// was.
  /// </summary>
  internal static unsafe void IteratorBase_ClearProxy(std._Iterator_base12* self)
  {
    *(int*) self = 0;
  }

  /// <summary>
  /// Returns the address of the link slot at offset 4 instead of its value, so callers can rewrite
  /// the link in place.
  /// </summary>
  internal static unsafe std._Iterator_base12** IteratorBase_NextIterator(std._Iterator_base12* self)
  {
    std._Iterator_base12** result = (std._Iterator_base12**) ((long) self + 4L);
    return result;
  }

  [SpecialName]
  internal static unsafe std.cy* Cy_Assign(std.cy* self, std.cy* other)
  {
    return self;
  }

  /// <summary>
  /// The error types are torn down as a chain: IosFailure_Destroy calls SystemError_Destroy, which
  /// calls this, which ends in the native Exception_Destroy.
  /// </summary>
  internal static unsafe void RuntimeError_Destroy(std.runtime_error* self)
  {
    Module1.Exception_Destroy((std.exception*) self);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool ErrorCategoryEquals(std.error_category* self, std.error_category* _Right)
  {
    int equal;
    if ((long) self == (long) _Right)
      equal = 1;
    else
      equal = 0;
    bool result = equal != 0;
    return result;
  }

  internal static unsafe int ErrorCode_Value(std.error_code* self)
  {
    // An error_code is an int value at offset 0 followed by a 4-byte category pointer at offset 4.
    // The two accessors below read those words.
    int result = *(int*) self;
    return result;
  }

  internal static unsafe std.error_category* ErrorCode_Category(std.error_code* self)
  {
    std.error_category* result = (std.error_category*) *(int*) ((long) self + 4L);
    return result;
  }

  /// <summary>
  /// Stores the category address as a 4-byte int. This relies on 32-bit pointers, as the rest of
  /// the layout code in this class does.
  /// </summary>
  internal static unsafe std.error_condition* ErrorCondition_Construct(std.error_condition* self, int _Val, std.error_category* _Cat)
  {
    *(int*) self = _Val;
    *(int*) ((long) self + 4L) = (int) _Cat;
    return self;
  }

  internal static unsafe int ErrorCondition_Value(std.error_condition* self)
  {
    int result = *(int*) self;
    return result;
  }

  internal static unsafe std.error_category* ErrorCondition_Category(std.error_condition* self)
  {
    std.error_category* result = (std.error_category*) *(int*) ((long) self + 4L);
    return result;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool ErrorConditionEquals(std.error_condition* self, std.error_condition* _Right)
  {
    int equal;
    // A condition matches only when the category has the same identity and the value is equal.
    // Value 5 in two different category objects does not match.
    if (Module1.ErrorCategoryEquals(Module1.ErrorCondition_Category(self), Module1.ErrorCondition_Category(_Right)) && Module1.ErrorCondition_Value(self) == Module1.ErrorCondition_Value(_Right))
      equal = 1;
    else
      equal = 0;
    bool result = equal != 0;
    return result;
  }

  internal static unsafe std.error_condition* ErrorCategory_DefaultErrorCondition(std.error_category* self, std.error_condition* condition, int _Errval)
  {
    // Pairs the value with this category and writes it into the caller's storage, then returns
    // that storage.
    Module1.ErrorCondition_Construct(condition, _Errval, self);
    std.error_condition* result = condition;
    return result;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool ErrorCategory_Equivalent(std.error_category* self, std.error_code* _Code, int _Errval)
  {
    int equal;
    // Same rule as ErrorConditionEquals, applied to an error_code and a bare value. The category
    // is compared by address and the code's value must equal _Errval.
    if (Module1.ErrorCategoryEquals(self, Module1.ErrorCode_Category(_Code)) && Module1.ErrorCode_Value(_Code) == _Errval)
      equal = 1;
    else
      equal = 0;
    bool result = equal != 0;
    return result;
  }

  internal static unsafe void SystemError_Destroy(std.system_error* self)
  {
    Module1.RuntimeError_Destroy((std.runtime_error*) self);
  }

  internal static unsafe void GenericErrorCategory_Destroy(std._Generic_error_category* self)
  {
    // The category destructors form a chain: iostream and system categories fall through to
    // GenericErrorCategory_Destroy, which ends in ado on the base.
    Module1.ado((std.error_category*) self);
  }

  internal static unsafe void IostreamErrorCategory_Destroy(std._Iostream_error_category* self)
  {
    Module1.GenericErrorCategory_Destroy((std._Generic_error_category*) self);
  }

  internal static unsafe std.error_condition* SystemErrorCategory_DefaultErrorCondition(std._System_error_category* self, std.error_condition* condition, int _Errval)
  {
    std.error_condition* result;
    // The choice depends only on whether SyserrorMap returns a non-null text for the value. A
    // mapped value is paired with aer()'s category and an unmapped one with aes()'s.
    if (Module1.SyserrorMap(_Errval) != null)
    {
      Module1.ErrorCondition_Construct(condition, _Errval, Module1.aer());
      result = condition;
    }
    else
    {
      Module1.ErrorCondition_Construct(condition, _Errval, Module1.aes());
      result = condition;
    }
    return result;
  }

  internal static unsafe void SystemErrorCategory_Destroy(std._System_error_category* self)
  {
    Module1.GenericErrorCategory_Destroy((std._Generic_error_category*) self);
  }

  internal static unsafe void IosFailure_Destroy(std.ios_base.failure* self)
  {
    Module1.SystemError_Destroy((std.system_error*) self);
  }

  /// <summary>
  /// Clears the low word. Then the three masks together clear all 32 bits of the high word, so the
  /// 64-bit id reads as 0 afterwards.
  /// </summary>
  internal static unsafe CSteamID* SteamID_Construct(CSteamID* self)
  {
    *(int*) self = *(int*) self & 0;
    *(int*) ((long) self + 4L) = *(int*) ((long) self + 4L) & -15728641;
    *(int*) ((long) self + 4L) = *(int*) ((long) self + 4L) & 16777215;
    *(int*) ((long) self + 4L) = *(int*) ((long) self + 4L) & -1048576;
    return self;
  }

  internal static unsafe CSteamID* SteamID_Construct(CSteamID* self, ulong ulSteamID)
  {
    Module1.SteamID_SetFromUInt64(self, ulSteamID);
    return self;
  }

  /// <summary>
  /// Writes all 8 bytes at once, so the bit fields that SteamID_Construct clears one mask at a time
  /// are replaced as a whole.
  /// </summary>
  internal static unsafe void SteamID_SetFromUInt64(CSteamID* self, ulong ulSteamID)
  {
    *(long*) self = (long) ulSteamID;
  }

  internal static unsafe ulong SteamID_ConvertToUInt64(CSteamID* self)
  {
    ulong result = (ulong) *(long*) self;
    return result;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool SteamID_Equals(CSteamID* self, CSteamID* val)
  {
    int equal;
    // Equality is a plain 64-bit comparison, so two ids differ whenever any of their packed fields
    // differ.
    if (*(long*) self == *(long*) val)
      equal = 1;
    else
      equal = 0;
    bool result = equal != 0;
    return result;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool SteamID_NotEquals(CSteamID* self, CSteamID* val)
  {
    int different;
    if (!Module1.SteamID_Equals(self, val))
      different = 1;
    else
      different = 0;
    bool result = different != 0;
    return result;
  }

  /// <summary>
  /// Writes three flag bytes, then calls ajo on the member at offset 4. Bytes 0, 1 and 2 are the
  /// offsets that State_Enable, State_EnableLogging and State_IsInitialized use on the object agm
  /// returns.
  /// </summary>
  internal static unsafe Steam.CState* State_Construct(Steam.CState* self)
  {
    *(sbyte*) self = (sbyte) 0;
    *(sbyte*) ((long) self + 1L) = (sbyte) 1;
    *(sbyte*) ((long) self + 2L) = (sbyte) 0;
    Module1.ajo((std.fa*) ((long) self + 4L));
    return self;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool Task_IsDone(Steam.CState.CTask* self)
  {
    int done;
    // A task's status int sits at offset 4. Task_SetDone writes 2, Task_Reset writes 0, and only 2
    // counts as done.
    if (*(int*) ((long) self + 4L) == 2)
      done = 1;
    else
      done = 0;
    bool result = done != 0;
    return result;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool Task_Init(Steam.CState.CTask* self)
  {
    // The base initialisation always succeeds here, so each listener Init below always goes on to
    // register its id.
    bool result = true;
    return result;
  }

  internal static unsafe void Task_OnLobby(Steam.CState.CTask* self, ulong uiLobbyID)
  {
  }

  internal static unsafe void Task_SetDone(Steam.CState.CTask* self)
  {
    *(int*) ((long) self + 4L) = 2;
  }

  internal static unsafe void Task_Reset(Steam.CState.CTask* self)
  {
    *(int*) ((long) self + 4L) = 0;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool MicroTransactionListener_Init(Steam.CState.CTaskMicroTransactionAuthorizationRequestResponseListener* self)
  {
    bool result;
    if (!Module1.Task_Init((Steam.CState.CTask*) self))
    {
      result = false;
    }
    else
    {
      ulong uiID = 152UL;
      Module1.afu(self, uiID);
      result = true;
    }
    return result;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool LobbyInviteListener_Init(Steam.CState.CTaskLobbyInviteListener* self)
  {
    bool result;
    if (!Module1.Task_Init((Steam.CState.CTask*) self))
    {
      result = false;
    }
    else
    {
      ulong uiID = 503UL;
      Module1.agd(self, uiID);
      result = true;
    }
    return result;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool InviteAcceptedByMeListener_Init(Steam.CState.CTaskInviteAcceptedByMeListener* self)
  {
    bool result;
    if (!Module1.Task_Init((Steam.CState.CTask*) self))
    {
      result = false;
    }
    else
    {
      ulong uiID = 333UL;
      Module1.agh(self, uiID);
      result = true;
    }
    return result;
  }

  internal static unsafe LeaderboardEntry_t* LeaderboardEntry_Construct(LeaderboardEntry_t* self)
  {
    // Only the leading CSteamID part of the entry is constructed, so that id starts at 0. Any
    // later fields are left as they were.
    Module1.SteamID_Construct((CSteamID*) self);
    return self;
  }

  internal static unsafe void StringStream_Destroy(std.dp* self)
  {
    // Both calls act on the sub-object at offset 80: first aju, then the native ios destructor.
    Module1.aju((std.dp*) ((long) self + 80L));
    Module1.Ios_Destroy((std.ei*) ((long) self + 80L));
  }

  internal static unsafe void State_Destroy(Steam.CState* self)
  {
    // Undoes State_Construct's ajo call on the same member at offset 4.
    Module1.ajp((std.fa*) ((long) self + 4L));
  }

  internal static unsafe void State_Enable([MarshalAs(UnmanagedType.U1)] bool bEnable)
  {
    // When disabling while byte 2 (the initialised flag read by State_IsInitialized) is set, agt
    // runs before the enabled byte is cleared. agt is also what Release calls.
    if (!bEnable && (int) *(byte*) ((long) Module1.agm() + 2L) != 0)
      Module1.agt();
    *(bool*) Module1.agm() = bEnable;
  }

  internal static unsafe void State_EnableLogging([MarshalAs(UnmanagedType.U1)] bool bEnable)
  {
    *(bool*) ((long) Module1.agm() + 1L) = bEnable;
  }

  internal static unsafe void TaskIterator_Destroy(std.dq* self)
  {
    // TaskIterator_Destroy and TaskConstIterator_Destroy each just cast and fall through, ending
    // in ada on the base iterator.
    Module1.TaskConstIterator_Destroy((std.dr*) self);
  }

  internal static unsafe void TaskConstIterator_Destroy(std.dr* self)
  {
    Module1.TaskIteratorBase_Destroy((std.ds*) self);
  }

  internal static unsafe std.dq* TaskIterator_Copy(std.dq* self, std.dq* other)
  {
    Module1.TaskConstIterator_Copy((std.dr*) self, (std.dr*) other);
    std.dq* result = self;
    return result;
  }

  [SpecialName]
  internal static unsafe std.ds* TaskIteratorBase_Construct(std.ds* self, std.ds* other)
  {
    Module1.IteratorBase_Construct((std._Iterator_base12*) self, (std._Iterator_base12*) other);
    return self;
  }

  internal static unsafe void TaskIteratorBase_Destroy(std.ds* self)
  {
    Module1.ada((std._Iterator_base12*) self);
  }

  internal static unsafe std.dr* TaskConstIterator_Copy(std.dr* self, std.dr* other)
  {
    // The base part is re-linked by acz through TaskIteratorBase_Assign, then the element pointer
    // at offset 8 is copied.
    Module1.TaskIteratorBase_Assign((std.ds*) self, (std.ds*) other);
    *(int*) ((long) self + 8L) = *(int*) ((long) other + 8L);
    std.dr* result = self;
    return result;
  }

  internal static unsafe std.ds* TaskIteratorBase_Assign(std.ds* self, std.ds* other)
  {
    Module1.acz((std._Iterator_base12*) self, (std._Iterator_base12*) other);
    std.ds* result = self;
    return result;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool State_IsInitialized()
  {
    // Reads byte 2 of the object agm returns. That is the byte State_Enable checks before calling
    // agt.
    bool result = (int) *(byte*) ((long) Module1.agm() + 2L) != 0;
    return result;
  }

  internal static unsafe void State_SetMiniDumpComment(sbyte* szComment)
  {
    Module1.SteamAPI_SetMiniDumpComment(szComment);
  }

  internal static unsafe void State_WriteMiniDump(uint uiExceptionCode, void* pException, uint uiVersion)
  {
    Module1.SteamAPI_WriteMiniDump(uiExceptionCode, pException, uiVersion);
  }

  internal static unsafe void WarningMessageHook(int severity, sbyte* szMessage)
  {
    // The severity value is ignored. Only the message text goes to agq, the same sink that Log
    // uses.
    Module1.agq(szMessage);
  }

  internal static unsafe std.cz* String_PlusAssign(std.cz* self, sbyte* _Ptr)
  {
    std.cz* result = Module1.ako(self, _Ptr);
    return result;
  }

  internal static unsafe sbyte* String_CStr(std.cz* self)
  {
    // Yields the buffer start chosen by StringVal_ConstPtr, either the inline bytes or the heap
    // pointer, depending on capacity.
    sbyte* result = Module1.StringVal_ConstPtr((std.fl*) self);
    return result;
  }

  internal static unsafe int String_Compare(std.cz* self, std.cz* _Right)
  {
    // Compares this string's whole range, from 0 for its size at offset 20, against the other
    // string's data and size. aie produces the ordering result.
    int result = Module1.aie(self, 0U, (uint) *(int*) ((long) self + 20L), Module1.StringVal_ConstPtr((std.fl*) _Right), Module1.String_Size(_Right));
    return result;
  }

  internal static unsafe int GetCallbackSizeBytes(et* self)
  {
    // The GetCallbackSizeBytes overloads return fixed byte counts per callback type: 16, 24 or 32.
    // None of them look at the object.
    int result = 16;
    return result;
  }

  internal static unsafe int GetCallbackSizeBytes(eu* self)
  {
    int result = 24;
    return result;
  }

  internal static unsafe int GetCallbackSizeBytes(ev* self)
  {
    int result = 32;
    return result;
  }

  internal static unsafe int GetCallbackSizeBytes(ew* self)
  {
    int result = 24;
    return result;
  }

  internal static unsafe int GetCallbackSizeBytes(ex* self)
  {
    int result = 16;
    return result;
  }

  internal static unsafe int GetCallbackSizeBytes(ey* self)
  {
    int result = 24;
    return result;
  }

  internal static unsafe int GetCallbackSizeBytes(ez* self)
  {
    int result = 16;
    return result;
  }

  internal static unsafe int StringBuf_Underflow(std.fb* self)
  {
    // Reads one character without consuming it. The current get character is returned if one is
    // left. Otherwise the get area may be extended up to the high-water mark at offset 56, which
    // tracks how far the put area has written.
    int result;
    // No get area at all means nothing can be read.
    if (Module1.StreamBuf_GPtr((std.ea*) self) == null)
      result = Module1.Eof();
    else if ((long) Module1.StreamBuf_GPtr((std.ea*) self) < (long) Module1.StreamBuf_EGPtr((std.ea*) self))
      result = Module1.CharToInt(Module1.StreamBuf_GPtr((std.ea*) self));
    else if ((*(int*) ((long) self + 60L) & 4) != 0 || Module1.StreamBuf_PPtr((std.ea*) self) == null || (long) Module1.StreamBuf_PPtr((std.ea*) self) <= (long) Module1.StreamBuf_GPtr((std.ea*) self) && !((long) (uint) *(int*) ((long) self + 56L) > (long) Module1.StreamBuf_GPtr((std.ea*) self)))
    {
      result = Module1.Eof();
    }
    else
    {
      // The high-water mark is raised to pptr when writes have gone past it, so characters written
      // since the last read become readable.
      if (!((long) (uint) *(int*) ((long) self + 56L) >= (long) Module1.StreamBuf_PPtr((std.ea*) self)))
        *(int*) ((long) self + 56L) = (int) Module1.StreamBuf_PPtr((std.ea*) self);
      // Keeps eback and gptr and moves the get end to the high-water mark. For example, with gptr
      // at buffer+3 and pptr at buffer+7, the get area becomes buffer+3 to buffer+7 and the
      // character at buffer+3 is returned.
      Module1.StreamBuf_SetG((std.ea*) self, Module1.StreamBuf_EBack((std.ea*) self), Module1.StreamBuf_GPtr((std.ea*) self), (sbyte*) *(int*) ((long) self + 56L));
      result = Module1.CharToInt(Module1.StreamBuf_GPtr((std.ea*) self));
    }
    return result;
  }

  internal static unsafe Steam.CState.CTask** TaskIterator_Deref(std.dq* self)
  {
    // Dereferencing and incrementing go through the const-iterator helpers alv and alw on the same
    // object.
    Steam.CState.CTask** result = Module1.alv((std.dr*) self);
    return result;
  }

  internal static unsafe std.dq* TaskIterator_Increment(std.dq* self)
  {
    Module1.alw((std.dr*) self);
    std.dq* result = self;
    return result;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool TaskConstIterator_NotEquals(std.dr* self, std.dr* _Right)
  {
    int different;
    // Defined as the negation of TaskConstIterator_Equals, so it gets the amt check too.
    if (!Module1.TaskConstIterator_Equals(self, _Right))
      different = 1;
    else
      different = 0;
    bool result = different != 0;
    return result;
  }

  internal static unsafe void StringIterator_Destroy(std.fc* self)
  {
    Module1.StringConstIterator_Destroy((std.fd*) self);
  }

  internal static unsafe void StringConstIterator_Destroy(std.fd* self)
  {
    Module1.StringIteratorBase_Destroy((std.fe*) self);
  }

  [SpecialName]
  internal static unsafe std.fc* StringIterator_Construct(std.fc* self, std.fc* other)
  {
    // String iterators copy through akl on the const part. StringIterator_Destroy and
    // StringConstIterator_Destroy just cast down to the base.
    Module1.akl((std.fd*) self, (std.fd*) other);
    return self;
  }

  internal static unsafe void StringIteratorBase_Destroy(std.fe* self)
  {
    Module1.ada((std._Iterator_base12*) self);
  }

  [SpecialName]
  internal static unsafe std.fe* StringIteratorBase_Construct(std.fe* self, std.fe* other)
  {
    Module1.IteratorBase_Construct((std._Iterator_base12*) self, (std._Iterator_base12*) other);
    return self;
  }

  internal static unsafe std.cz* String_PlusAssign(std.cz* self, std.cz* _Right)
  {
    std.cz* result = Module1.String_Append(self, _Right);
    return result;
  }

  internal static unsafe std.cz* String_AssignRange(std.cz* self, std.cz* _Right, uint _Roff, uint _Count)
  {
    // An offset past _Right's end goes to amf. An offset equal to the size is allowed and gives an
    // empty assignment.
    if (Module1.String_Size(_Right) < _Roff)
      Module1.amf(self);
    uint length = Module1.String_Size(_Right) - _Roff;
    // Copies at most the characters that remain after _Roff. For example, size 6, offset 2 and
    // count 10 give length 4.
    if (_Count < length)
      length = _Count;
    // Self-assignment is done by erasing in place. The tail goes first, because erasing the head
    // first would shift the characters and make _Roff + length point past the wanted range. For
    // example, "abcdef" with offset 1 and count 3 becomes "abcd", then "bcd".
    if ((long) self == (long) _Right)
    {
      Module1.String_Erase(self, _Roff + length);
      Module1.String_Erase(self, 0U, _Roff);
    }
    else if (Module1.String_Grow(self, length, false))
    {
      Module1.CharCopy(Module1.StringVal_Ptr((std.fl*) self), (sbyte*) ((long) Module1.StringVal_ConstPtr((std.fl*) _Right) + (long) _Roff), length);
      // amd receives the new length after the characters are in place.
      Module1.amd(self, length);
    }
    std.cz* result = self;
    return result;
  }

  internal static unsafe uint String_Size(std.cz* self)
  {
    // The string's size lives at offset 20 and its capacity at offset 24. Both are read as 4-byte
    // ints throughout this class.
    uint result = (uint) *(int*) ((long) self + 20L);
    return result;
  }

  internal static unsafe std.ff* CharAllocator_Construct(std.ff* self)
  {
    return self;
  }

  internal static unsafe void CharAllocator_Deallocate(std.ff* self, sbyte* _Ptr, uint count)
  {
    // The count is ignored. The block is released with the same delete that pairs with @new in
    // AllocateChars.
    Module1.delete((void*) _Ptr);
  }

  internal static unsafe sbyte* CharAllocator_Allocate(std.ff* self, uint _Count)
  {
    sbyte* result = Module1.AllocateChars(_Count, null);
    return result;
  }

  internal static unsafe void StringAllocHolder_Release(std.fh* self, std.fi* allocator)
  {
  }

  internal static unsafe std.fi* StringAllocHolder_GetAllocator(std.fh* self, std.fi* allocator)
  {
    Module1.StringAllocator_Construct(allocator);
    std.fi* result = allocator;
    return result;
  }

  internal static unsafe sbyte* StringVal_ConstPtr(std.fl* self)
  {
    sbyte* pointer;
    // A capacity of 16 or more means the data is on the heap and offset 4 holds its pointer. Below
    // 16, the bytes sit inline at offset 4. For example, capacity 15 gives self+4, and capacity 31
    // gives the stored pointer.
    if (16U <= (uint) *(int*) ((long) self + 24L))
      pointer = Module1.PointerTo((sbyte*) *(int*) ((long) self + 4L));
    else
      pointer = (sbyte*) ((long) self + 4L);
    sbyte* result = pointer;
    return result;
  }

  internal static unsafe void CallResult_Cancel(et* self)
  {
    // Offset 16 holds the pending 64-bit call handle. It is zeroed after unregistering, so
    // cancelling twice, or cancelling with nothing pending, makes no native call.
    if (*(long*) ((long) self + 16L) != 0L)
    {
      Module1.SteamAPI_UnregisterCallResult((CCallbackBase*) self, (ulong) *(long*) ((long) self + 16L));
      *(long*) ((long) self + 16L) = 0L;
    }
  }

  internal static unsafe void CallResult_Cancel(eu* self)
  {
    if (*(long*) ((long) self + 16L) != 0L)
    {
      Module1.SteamAPI_UnregisterCallResult((CCallbackBase*) self, (ulong) *(long*) ((long) self + 16L));
      *(long*) ((long) self + 16L) = 0L;
    }
  }

  internal static unsafe void CallResult_Cancel(ev* self)
  {
    if (*(long*) ((long) self + 16L) != 0L)
    {
      Module1.SteamAPI_UnregisterCallResult((CCallbackBase*) self, (ulong) *(long*) ((long) self + 16L));
      *(long*) ((long) self + 16L) = 0L;
    }
  }

  internal static unsafe void CallResult_Cancel(ew* self)
  {
    if (*(long*) ((long) self + 16L) != 0L)
    {
      Module1.SteamAPI_UnregisterCallResult((CCallbackBase*) self, (ulong) *(long*) ((long) self + 16L));
      *(long*) ((long) self + 16L) = 0L;
    }
  }

  internal static unsafe void CallResult_Cancel(ex* self)
  {
    if (*(long*) ((long) self + 16L) != 0L)
    {
      Module1.SteamAPI_UnregisterCallResult((CCallbackBase*) self, (ulong) *(long*) ((long) self + 16L));
      *(long*) ((long) self + 16L) = 0L;
    }
  }

  internal static unsafe void CallResult_Cancel(ey* self)
  {
    if (*(long*) ((long) self + 16L) != 0L)
    {
      Module1.SteamAPI_UnregisterCallResult((CCallbackBase*) self, (ulong) *(long*) ((long) self + 16L));
      *(long*) ((long) self + 16L) = 0L;
    }
  }

  internal static unsafe void CallResult_Cancel(ez* self)
  {
    if (*(long*) ((long) self + 16L) != 0L)
    {
      Module1.SteamAPI_UnregisterCallResult((CCallbackBase*) self, (ulong) *(long*) ((long) self + 16L));
      *(long*) ((long) self + 16L) = 0L;
    }
  }

  internal static unsafe std.fu* TaskPtrAllocator_Construct(std.fu* self)
  {
    return self;
  }

  internal static unsafe void StringBuf_Tidy(std.fb* self)
  {
    // Only a buffer marked with flag 1 (set by StringBuf_Init when it allocated) is freed here.
    // Otherwise the pointers are just cleared.
    if ((*(int*) ((long) self + 60L) & 1) != 0)
    {
      sbyte* end;
      // The allocation ends at the put area's end when one exists, or at the get area's end
      // otherwise. StringBuf_Init can leave the get area pointing into the put allocation.
      if (Module1.StreamBuf_PPtr((std.ea*) self) != null)
        end = Module1.StreamBuf_EPPtr((std.ea*) self);
      else
        end = Module1.StreamBuf_EGPtr((std.ea*) self);
      Module1.CharAllocator_Deallocate((std.ff*) ((long) self + 64L), Module1.StreamBuf_EBack((std.ea*) self), (uint) ((long) end - (long) Module1.StreamBuf_EBack((std.ea*) self)));
    }
    // After the reset the buffer has no get or put area and a high-water mark of 0, and flag 1 is
    // cleared so a second Tidy frees nothing.
    Module1.StreamBuf_SetG((std.ea*) self, (sbyte*) null, (sbyte*) null, (sbyte*) null);
    Module1.StreamBuf_SetP((std.ea*) self, (sbyte*) null, (sbyte*) null);
    *(int*) ((long) self + 56L) = 0;
    *(int*) ((long) self + 60L) = *(int*) ((long) self + 60L) & -2;
  }

  internal static unsafe std.dq* TaskIterator_Construct(std.dq* self, Steam.CState.CTask** _Parg, std._Container_base12* _Pvector)
  {
    Module1.agv((std.dr*) self, _Parg, _Pvector);
    return self;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool TaskConstIterator_Equals(std.dr* self, std.dr* _Right)
  {
    // amt is called before the comparison of the element pointers at offset 8, so its checks on
    // the pair run first.
    Module1.amt(self, _Right);
    int equal;
    if (*(int*) ((long) self + 8L) == *(int*) ((long) _Right + 8L))
      equal = 1;
    else
      equal = 0;
    bool result = equal != 0;
    return result;
  }

  /// <summary>
  /// Offset 0 holds the position, offset 8 a second 64-bit part and offset 16 an int. The
  /// constructor zeroes the last two.
  /// </summary>
  internal static unsafe std.eq* StreamPos_Construct(std.eq* self, long _Off)
  {
    *(long*) self = _Off;
    *(long*) ((long) self + 8L) = 0L;
    *(int*) ((long) self + 16L) = 0;
    return self;
  }

  internal static unsafe long StreamPos_ToOffset(std.eq* self)
  {
    // The offset is the sum of the two 64-bit parts. StreamPos_Construct(100) reads back as 100.
    long result = *(long*) self + *(long*) ((long) self + 8L);
    return result;
  }

  internal static unsafe void StringVal_Destroy(std.fl* self)
  {
    Module1.ContainerBase_Destroy((std._Container_base12*) self);
  }

  internal static unsafe void VectorVal_Destroy(std.fx* self)
  {
    Module1.ContainerBase_Destroy((std._Container_base12*) self);
  }

  internal static unsafe std.cz* String_Append(std.cz* self, std.cz* _Right)
  {
    // Passes the static us as the count. String_Append then clamps it to the characters _Right has
    // from offset 0.
    std.cz* result = Module1.String_Append(self, _Right, 0U, Module1.us);
    return result;
  }

  internal static unsafe std.cz* String_Erase(std.cz* self, uint _Off)
  {
    // An offset beyond the size goes to amf. Otherwise amd receives the offset as the new length,
    // dropping everything from there on.
    if ((uint) *(int*) ((long) self + 20L) < _Off)
      Module1.amf(self);
    Module1.amd(self, _Off);
    std.cz* result = self;
    return result;
  }

  internal static unsafe std.cz* String_Erase(std.cz* self, uint _Off, uint _Count)
  {
    if ((uint) *(int*) ((long) self + 20L) < _Off)
      Module1.amf(self);
    std.cz* result;
    // When the erase reaches the end of the string it becomes a truncation to _Off. A zero count
    // changes nothing.
    if ((uint) ((long) *(int*) ((long) self + 20L) - (long) _Off) <= _Count)
    {
      Module1.amd(self, _Off);
    }
    else if (0U < _Count)
    {
      // Shifts the kept tail left over the erased span. For example, "abcdef" with offset 1 and
      // count 2 gives a new size of 4, and the 3 characters "def" move to position 1, giving
      // "adef".
      sbyte* start = (sbyte*) ((long) Module1.StringVal_Ptr((std.fl*) self) + (long) _Off);
      uint newSize = (uint) *(int*) ((long) self + 20L) - _Count;
      Module1.CharMove(start, (sbyte*) ((long) start + (long) _Count), newSize - _Off);
      Module1.amd(self, newSize);
    }
    result = self;
    return result;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool String_Grow(std.cz* self, uint _Newsize, [MarshalAs(UnmanagedType.U1)] bool _Trim)
  {
    // A request above amu(self) goes to amx before any memory is touched.
    if (Module1.amu(self) < _Newsize)
      Module1.amx(self);
    // Below the target capacity, amv reallocates and keeps the current size's worth of characters.
    if ((uint) *(int*) ((long) self + 24L) < _Newsize)
    {
      Module1.amv(self, _Newsize, (uint) *(int*) ((long) self + 20L));
    }
    else if (_Trim && _Newsize < 16U)
    {
      // This picks the smaller of _Newsize and the current size as the number of characters to
      // keep. Shrinking with trim below 16 keeps no more than the string holds.
      uint keep = !(_Newsize < (uint) *(int*) ((long) self + 20L)) ? (uint) *(int*) ((long) self + 20L) : _Newsize;
      Module1.akt(self, true, keep);
    }
    else if (_Newsize == 0U)
    {
      Module1.amd(self, 0U);
    }
    // The result only says whether the new size is non-zero. Callers copy characters only when it
    // is true, so an empty request copies nothing.
    int grown = 0U < _Newsize ? 1 : 0;
    bool result = grown != 0;
    return result;
  }

  internal static unsafe std.fi* StringAllocator_Construct(std.fi* self)
  {
    Module1.CharAllocator_Construct((std.ff*) self);
    return self;
  }

  internal static unsafe std.fi* StringAllocator_Construct(std.fi* self, std.ff* _Right)
  {
    Module1.CharAllocator_Construct((std.ff*) self, _Right);
    return self;
  }

  internal static unsafe void StringAllocator_Deallocate(std.fi* self, sbyte* _Ptr, uint _Count)
  {
    Module1.CharAllocator_Deallocate((std.ff*) self, _Ptr, _Count);
  }

  internal static unsafe std.ff* CharAllocator_CopyFrom(std.ff* self, std.ff* _Al)
  {
    // The argument order is reversed on purpose: SelectOnContainerCopy constructs its second
    // parameter from its first, so self receives the copy of _Al.
    Module1.CharAllocator_SelectOnContainerCopy(_Al, self);
    std.ff* result = self;
    return result;
  }

  internal static unsafe sbyte* StringVal_Ptr(std.fl* self)
  {
    sbyte* pointer;
    // Same inline or heap rule as StringVal_ConstPtr, giving a writable pointer.
    if (16U <= (uint) *(int*) ((long) self + 24L))
      pointer = Module1.PointerTo((sbyte*) *(int*) ((long) self + 4L));
    else
      pointer = (sbyte*) ((long) self + 4L);
    sbyte* result = pointer;
    return result;
  }

  internal static unsafe std.gb* VectorVal_GetAllocator(std.fw* self, std.gb* allocator)
  {
    // The allocator is built in the caller's storage and returned, not kept in the vector.
    Module1.TaskAllocator_Construct(allocator);
    std.gb* result = allocator;
    return result;
  }

  internal static unsafe void TaskAllocator_Deallocate(std.gb* self, Steam.CState.CTask** _Ptr, uint _Count)
  {
    Module1.TaskPtrAllocator_Deallocate((std.fu*) self, _Ptr, _Count);
  }

  internal static unsafe void StringBuf_Init(std.fb* self, sbyte* _Ptr, uint _Count, int _State)
  {
    *(int*) ((long) self + 56L) = 0;
    *(int*) ((long) self + 60L) = _State;
    if (_Count != 0U && (*(int*) ((long) self + 60L) & 6) != 6)
    {
      // Copies the caller's text into a new block, so the buffer never keeps _Ptr.
      sbyte* start = Module1.CharAllocator_Allocate((std.ff*) ((long) self + 64L), _Count);
      Module1.CharCopy(start, _Ptr, _Count);
      *(int*) ((long) self + 56L) = (int) ((long) start + (long) _Count);
      // Flag 4 clear gives a get area covering the whole copy, with reading starting at its first
      // character.
      if ((*(int*) ((long) self + 60L) & 4) == 0)
        Module1.StreamBuf_SetG((std.ea*) self, start, start, (sbyte*) ((long) start + (long) _Count));
      if ((*(int*) ((long) self + 60L) & 2) == 0)
      {
        sbyte* next;
        // Flag 16 puts the write position at the end of the copy so new output appends. Without
        // it, writing starts at the beginning and overwrites.
        if ((*(int*) ((long) self + 60L) & 16) != 0)
          next = (sbyte*) ((long) start + (long) _Count);
        else
          next = start;
        Module1.StreamBuf_SetP((std.ea*) self, start, next, (sbyte*) ((long) start + (long) _Count));
        // A write-only buffer still gets an empty get area at the block start, so
        // StringBuf_Underflow can later extend it up to the high-water mark.
        if (Module1.StreamBuf_GPtr((std.ea*) self) == null)
          Module1.StreamBuf_SetG((std.ea*) self, start, (sbyte*) null, start);
      }
      *(int*) ((long) self + 60L) = *(int*) ((long) self + 60L) | 1;
    }
  }

  internal static unsafe int StringBuf_GetState(std.fb* self, int _Mode)
  {
    // Maps mode bits to buffer flags: mode 1 absent sets 4, mode 2 absent sets 2, mode 8 is kept
    // as 8, and mode 4 sets 16. For example, mode 3 gives 0 and mode 5 gives 18.
    int state = 0;
    if ((_Mode & 1) == 0)
      state |= 4;
    if ((_Mode & 2) == 0)
      state |= 2;
    if ((_Mode & 8) != 0)
      state |= 8;
    if ((_Mode & 4) != 0)
      state |= 16;
    int result = state;
    return result;
  }

  internal static unsafe std.fc* StringIterator_Construct(std.fc* self, sbyte* _Parg, std._Container_base12* _Pstring)
  {
    Module1.akl((std.fd*) self, _Parg, _Pstring);
    return self;
  }

  internal static unsafe std.ds* TaskIteratorBase_Construct(std.ds* self)
  {
    Module1.IteratorBase_Construct((std._Iterator_base12*) self);
    return self;
  }

  internal static unsafe std.cz* String_Append(std.cz* self, std.cz* _Right, uint _Roff, uint _Count)
  {
    // Same offset check as String_AssignRange. Then the count is clamped to what _Right holds
    // after _Roff. For example, "xyz" with offset 1 and count 5 gives 2.
    if (Module1.String_Size(_Right) < _Roff)
      Module1.amf(self);
    uint available = Module1.String_Size(_Right) - _Roff;
    if (available < _Count)
      _Count = available;
    // amx runs when the current size plus the count would reach the static us.
    if ((uint) ((int) Module1.us - *(int*) ((long) self + 20L)) <= _Count)
      Module1.amx(self);
    if (0U < _Count)
    {
      uint newSize = (uint) *(int*) ((long) self + 20L) + _Count;
      if (Module1.String_Grow(self, newSize, false))
      {
        // Copies into the position just past the old size, read before amd changes it. "ab" plus
        // "yz" gives "abyz" with size 4.
        Module1.CharCopy((sbyte*) ((long) Module1.StringVal_Ptr((std.fl*) self) + (long) *(int*) ((long) self + 20L)), (sbyte*) ((long) Module1.StringVal_ConstPtr((std.fl*) _Right) + (long) _Roff), _Count);
        Module1.amd(self, newSize);
      }
    }
    std.cz* result = self;
    return result;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool String_Inside(std.cz* self, sbyte* _Ptr)
  {
    bool result;
    // True only for a pointer inside the live characters [data, data + size). Null, a pointer
    // before the start and the end address itself all give false.
    if (_Ptr == null || (long) _Ptr < (long) Module1.StringVal_Ptr((std.fl*) self) || (long) Module1.StringVal_Ptr((std.fl*) self) + (long) *(int*) ((long) self + 20L) <= (long) _Ptr)
      result = false;
    else
      result = true;
    return result;
  }

  internal static unsafe std.ff* CharAllocator_SelectOnContainerCopy(std.ff* self, std.ff* copy)
  {
    // Builds the copy in the second parameter's storage from self, then returns that storage.
    Module1.CharAllocator_Construct(copy, self);
    std.ff* result = copy;
    return result;
  }

  [SpecialName]
  internal static unsafe std.ff* CharAllocator_Construct(std.ff* self, std.ff* other)
  {
    return self;
  }

  [SpecialName]
  internal static unsafe std.fm* StringValBase_Copy(std.fm* self, std.fm* other)
  {
    return self;
  }

  internal static unsafe void TaskPtrAllocator_Deallocate(std.fu* self, Steam.CState.CTask** _Ptr, uint count)
  {
    Module1.delete((void*) _Ptr);
  }

  internal static unsafe std.gb* TaskAllocator_Construct(std.gb* self)
  {
    Module1.TaskPtrAllocator_Construct((std.fu*) self);
    return self;
  }

  internal static unsafe std.ge* ProxyAllocator_Construct(std.ge* self)
  {
    return self;
  }

  internal static unsafe void ProxyAllocator_Deallocate(std.ge* self, std._Container_proxy* _Ptr, uint count)
  {
    Module1.delete((void*) _Ptr);
  }

  internal static unsafe std._Container_proxy* ProxyAllocator_Allocate(std.ge* self, uint _Count)
  {
    std._Container_proxy* result = Module1.AllocateProxies(_Count, null);
    return result;
  }

  internal static unsafe void ProxyIterator_Destroy(std.gg* self)
  {
    Module1.ProxyIteratorBase_Destroy((std.gh*) self);
  }

  internal static unsafe std.fe* StringIteratorBase_Construct(std.fe* self)
  {
    Module1.IteratorBase_Construct((std._Iterator_base12*) self);
    return self;
  }

  [SpecialName]
  internal static unsafe std.gh* ProxyIteratorBase_Construct(std.gh* self, std.gh* other)
  {
    Module1.IteratorBase_Construct((std._Iterator_base12*) self, (std._Iterator_base12*) other);
    return self;
  }

  internal static unsafe void ProxyIteratorBase_Destroy(std.gh* self)
  {
    Module1.ada((std._Iterator_base12*) self);
  }

  internal static unsafe sbyte* StringAllocator_Allocate(std.fi* self, uint _Count)
  {
    sbyte* result = Module1.CharAllocator_Allocate((std.ff*) self, _Count);
    return result;
  }

  internal static unsafe uint StringAllocator_MaxSize(std.fi* self)
  {
    uint result = Module1.CharAllocatorTraits_MaxSize((std.ff*) self);
    return result;
  }

  internal static unsafe uint CharAllocatorTraits_MaxSize(std.ff* _Al)
  {
    uint result = Module1.CharAllocator_MaxSize(_Al);
    return result;
  }

  [SpecialName]
  internal static unsafe std.gf* ProxyIterator_Copy(std.gf* self, std.gf* other)
  {
    Module1.ang((std.gg*) self, (std.gg*) other);
    return self;
  }

  internal static unsafe uint CharAllocator_MaxSize(std.ff* self)
  {
    // The char allocator limit is the full uint range. AllocateChars uses the same bound before
    // calling @new.
    uint result = uint.MaxValue;
    return result;
  }

  internal static unsafe int StringConstIterator_Difference(std.fd* self, std.fd* _Right)
  {
    // anr checks the pair first. The result is the distance in characters between the two element
    // pointers at offset 8.
    Module1.anr(self, _Right);
    int result = *(int*) ((long) self + 8L) - *(int*) ((long) _Right + 8L);
    return result;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool StringNotEquals(std.cz* _Left, std.cz* _Right)
  {
    int different;
    if (!Module1.StringEquals(_Left, _Right))
      different = 1;
    else
      different = 0;
    bool result = different != 0;
    return result;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool StringNotEquals(sbyte* _Left, std.cz* _Right)
  {
    int different;
    if (!Module1.StringEquals(_Left, _Right))
      different = 1;
    else
      different = 0;
    bool result = different != 0;
    return result;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool StringEquals(std.cz* _Left, std.cz* _Right)
  {
    int equal;
    // Equal means String_Compare returns exactly 0. StringNotEquals inverts this result.
    if (Module1.String_Compare(_Left, _Right) == 0)
      equal = 1;
    else
      equal = 0;
    bool result = equal != 0;
    return result;
  }

  internal static unsafe std.cz* StringForward(std.cz* _Arg)
  {
    std.cz* result = _Arg;
    return result;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool StringAllocatorNotEquals(std.fi* _Left, std.fi* _Right)
  {
    int different;
    // apr decides allocator equality. This overload just negates it.
    if (!Module1.apr(_Left, _Right))
      different = 1;
    else
      different = 0;
    bool result = different != 0;
    return result;
  }

  internal static unsafe Steam.CState.CTask** CopyTasks(Steam.CState.CTask** _First, Steam.CState.CTask** _Last, Steam.CState.CTask** _Dest)
  {
    // The tag only selects the four-argument overload. Its value carries no data.
    std._Scalar_ptr_iterator_tag category = Module1.PtrCategory(_First, _Dest);
    Steam.CState.CTask** result = Module1.CopyTasks(_First, _Last, _Dest, category);
    return result;
  }

  internal static unsafe void StringAllocator_ConstructPtr(std.fi* self, sbyte** _Ptr, sbyte** _V0)
  {
    Module1.CharAllocatorTraits_Construct((std.ff*) self, _Ptr, Module1.CharPtrForward(_V0));
  }

  internal static unsafe void StringAllocator_DestroyPtr(std.fi* self, sbyte** _Ptr)
  {
    Module1.CharAllocatorTraits_Destroy((std.ff*) self, _Ptr);
  }

  internal static unsafe sbyte* PointerTo(sbyte* _Val)
  {
    sbyte* result = _Val;
    return result;
  }

  internal static unsafe sbyte* AllocateChars(uint _Count, sbyte* typeTag)
  {
    // A zero count returns null without calling @new. Any other count that @new cannot satisfy
    // goes to ThrowBadAlloc, so a non-zero request never quietly returns null.
    void* block = (void*) null;
    if (_Count != 0U)
    {
      if (uint.MaxValue >= _Count)
        block = Module1.@new(_Count);
      if (block == null)
        Module1.ThrowBadAlloc();
    }
    sbyte* result = (sbyte*) block;
    return result;
  }

  internal static unsafe void DestroyTasks(Steam.CState.CTask** _First, Steam.CState.CTask** _Last, std.gb* _Al)
  {
    std._Scalar_ptr_iterator_tag category = Module1.PtrCategory(_First, _Last);
    // Chooses the four-argument overload, whose body is empty, so the pointer elements are not
    // touched.
    Module1.DestroyTasks(_First, _Last, _Al, category);
  }

  internal static unsafe void ProxyAllocator_Destroy(std.ge* self, std._Container_proxy* _Ptr)
  {
  }

  internal static unsafe std._Container_proxy* AllocateProxies(uint _Count, std._Container_proxy* typeTag)
  {
    void* block = (void*) null;
    if (_Count != 0U)
    {
      // 536870911 is the largest count whose product with 8 still fits in 32 bits. For 536870912
      // the product would wrap to 0, so @new is skipped and the null block leads to ThrowBadAlloc.
      if (536870911U >= _Count)
        block = Module1.@new(_Count * 8U);
      if (block == null)
        Module1.ThrowBadAlloc();
    }
    std._Container_proxy* result = (std._Container_proxy*) block;
    return result;
  }

  internal static unsafe void String_Reserve(std.cz* self, uint _Newcap)
  {
    // Runs only when the new capacity can hold the current size and differs from the present
    // capacity. String_Grow is called with trim, and amd then restores the old size.
    if ((uint) *(int*) ((long) self + 20L) <= _Newcap && *(int*) ((long) self + 24L) != (int) _Newcap)
    {
      uint oldSize = (uint) *(int*) ((long) self + 20L);
      if (Module1.String_Grow(self, _Newcap, true))
        Module1.amd(self, oldSize);
    }
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool TaskVector_Inside(std.fa* self, Steam.CState.CTask** _Ptr)
  {
    int inside;
    // True when the pointer lies in [first, last), read as 4-byte addresses from offsets 4 and 8.
    // The end address itself is outside.
    if (!((ulong) (uint) _Ptr >= (ulong) (uint) *(int*) ((long) self + 8L)) && !((ulong) (uint) *(int*) ((long) self + 4L) > (ulong) (uint) _Ptr))
      inside = 1;
    else
      inside = 0;
    bool result = inside != 0;
    return result;
  }

  internal static unsafe void TaskVector_Reserve(std.fa* self, uint _Count)
  {
    // Grows only when fewer than _Count free slots remain. For example, capacity 10, size 8 and
    // count 5 give 2 unused slots, so apg is called with TaskVector_GrowTo(13), which is 15.
    if (Module1.TaskVector_Unused(self) < _Count)
    {
      // aph runs when ape(self) minus the size is smaller than the request.
      if (Module1.ape(self) - Module1.TaskVector_Size(self) < _Count)
        Module1.aph(self);
      Module1.apg(self, Module1.TaskVector_GrowTo(self, Module1.TaskVector_Size(self) + _Count));
    }
  }

  internal static unsafe sbyte* StringIterator_Deref(std.fc* self)
  {
    sbyte* result = Module1.api((std.fd*) self);
    return result;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool StringConstIterator_Equals(std.fd* self, std.fd* _Right)
  {
    // Same check-then-compare sequence as TaskConstIterator_Equals, applied to string iterators.
    Module1.anr(self, _Right);
    int equal;
    if (*(int*) ((long) self + 8L) == *(int*) ((long) _Right + 8L))
      equal = 1;
    else
      equal = 0;
    bool result = equal != 0;
    return result;
  }

  internal static unsafe std.cz* String_Replace(std.cz* self, uint _Off, uint _N0, std.cz* _Right, uint _Roff, uint _Count)
  {
    // An out-of-range offset in either string goes to amf. Then the removed span and the source
    // count are clamped to what each string actually has.
    if ((uint) *(int*) ((long) self + 20L) < _Off || Module1.String_Size(_Right) < _Roff)
      Module1.amf(self);
    if ((uint) ((long) *(int*) ((long) self + 20L) - (long) _Off) < _N0)
      _N0 = (uint) *(int*) ((long) self + 20L) - _Off;
    uint available = Module1.String_Size(_Right) - _Roff;
    if (available < _Count)
      _Count = available;
    // amx runs when adding the inserted count to the kept characters would reach uint.MaxValue.
    if (uint.MaxValue - _Count <= (uint) (*(int*) ((long) self + 20L) - (int) _N0))
      Module1.amx(self);
    // tailLength is the number of characters after the replaced span. newSize is the final length.
    // For example, "abcdef" with off 0, n0 1 and count 3 gives a tail of 5 and a new size of 8.
    uint tailLength = (uint) *(int*) ((long) self + 20L) - _N0 - _Off;
    uint newSize = (uint) *(int*) ((long) self + 20L) + _Count - _N0;
    if ((uint) *(int*) ((long) self + 20L) < newSize)
      Module1.String_Grow(self, newSize, false);
    // When the source is another string, moving the tail and then copying the replacement cannot
    // overwrite the source.
    if ((long) self != (long) _Right)
    {
      Module1.CharMove((sbyte*) ((long) Module1.StringVal_Ptr((std.fl*) self) + (long) _Off + (long) _Count), (sbyte*) ((long) Module1.StringVal_Ptr((std.fl*) self) + (long) _Off + (long) _N0), tailLength);
      Module1.CharCopy((sbyte*) ((long) Module1.StringVal_Ptr((std.fl*) self) + (long) _Off), (sbyte*) ((long) Module1.StringVal_ConstPtr((std.fl*) _Right) + (long) _Roff), _Count);
    }
    else if (_Count <= _N0)
    {
      Module1.CharMove((sbyte*) ((long) Module1.StringVal_Ptr((std.fl*) self) + (long) _Off), (sbyte*) ((long) Module1.StringVal_Ptr((std.fl*) self) + (long) _Roff), _Count);
      Module1.CharMove((sbyte*) ((long) Module1.StringVal_Ptr((std.fl*) self) + (long) _Off + (long) _Count), (sbyte*) ((long) Module1.StringVal_Ptr((std.fl*) self) + (long) _Off + (long) _N0), tailLength);
    }
    else if (_Roff <= _Off)
    {
      Module1.CharMove((sbyte*) ((long) Module1.StringVal_Ptr((std.fl*) self) + (long) _Off + (long) _Count), (sbyte*) ((long) Module1.StringVal_Ptr((std.fl*) self) + (long) _Off + (long) _N0), tailLength);
      Module1.CharMove((sbyte*) ((long) Module1.StringVal_Ptr((std.fl*) self) + (long) _Off), (sbyte*) ((long) Module1.StringVal_Ptr((std.fl*) self) + (long) _Roff), _Count);
    }
    else if (_Off + _N0 <= _Roff)
    {
      Module1.CharMove((sbyte*) ((long) Module1.StringVal_Ptr((std.fl*) self) + (long) _Off + (long) _Count), (sbyte*) ((long) Module1.StringVal_Ptr((std.fl*) self) + (long) _Off + (long) _N0), tailLength);
      Module1.CharMove((sbyte*) ((long) Module1.StringVal_Ptr((std.fl*) self) + (long) _Off), (sbyte*) ((long) Module1.StringVal_Ptr((std.fl*) self) + (long) (ulong) (_Roff + _Count - _N0)), _Count);
    }
    else
    {
      Module1.CharMove((sbyte*) ((long) Module1.StringVal_Ptr((std.fl*) self) + (long) _Off), (sbyte*) ((long) Module1.StringVal_Ptr((std.fl*) self) + (long) _Roff), _N0);
      Module1.CharMove((sbyte*) ((long) Module1.StringVal_Ptr((std.fl*) self) + (long) _Off + (long) _Count), (sbyte*) ((long) Module1.StringVal_Ptr((std.fl*) self) + (long) _Off + (long) _N0), tailLength);
      Module1.CharMove((sbyte*) ((long) Module1.StringVal_Ptr((std.fl*) self) + (long) _Off + (long) _N0), (sbyte*) ((long) Module1.StringVal_Ptr((std.fl*) self) + (long) _Roff + (long) _Count), _Count - _N0);
    }
    Module1.amd(self, newSize);
    std.cz* result = self;
    return result;
  }

  internal static unsafe uint TaskVector_Unused(std.fa* self)
  {
    // The vector keeps first, last and end pointers at offsets 4, 8 and 12, with 4-byte slots.
    // Unused, Size and Capacity are byte differences divided by 4.
    uint result = (uint) (*(int*) ((long) self + 12L) - *(int*) ((long) self + 8L) >> 2);
    return result;
  }

  internal static unsafe uint TaskVector_Size(std.fa* self)
  {
    uint result = (uint) (*(int*) ((long) self + 8L) - *(int*) ((long) self + 4L) >> 2);
    return result;
  }

  internal static unsafe uint TaskVector_GrowTo(std.fa* self, uint _Count)
  {
    uint capacity = Module1.TaskVector_Capacity(self);
    // Grows by half when ape(self) leaves room for it, and falls back to the requested count when
    // that is larger. For example, capacity 10 gives 15, but a request of 20 gives 20.
    uint grown = Module1.ape(self) - capacity / 2U >= capacity ? capacity + capacity / 2U : 0U;
    uint chosen;
    if (grown < _Count)
    {
      uint requested = _Count;
      chosen = requested;
    }
    else
      chosen = grown;
    uint result = chosen;
    return result;
  }

  internal static unsafe uint TaskVector_Capacity(std.fa* self)
  {
    uint result = (uint) (*(int*) ((long) self + 12L) - *(int*) ((long) self + 4L) >> 2);
    return result;
  }

  internal static unsafe Steam.CState.CTask** TaskAllocator_Allocate(std.gb* self, uint _Count)
  {
    Steam.CState.CTask** result = Module1.TaskPtrAllocator_Allocate((std.fu*) self, _Count);
    return result;
  }

  internal static unsafe uint TaskAllocator_MaxSize(std.gb* self)
  {
    uint result = Module1.TaskAllocatorTraits_MaxSize((std.fu*) self);
    return result;
  }

  internal static unsafe Steam.CState.CTask** TaskPtrAllocator_Allocate(std.fu* self, uint _Count)
  {
    Steam.CState.CTask** result = Module1.AllocateTaskPtrs(_Count, null);
    return result;
  }

  internal static unsafe uint TaskAllocatorTraits_MaxSize(std.fu* _Al)
  {
    uint result = Module1.TaskPtrAllocator_MaxSize(_Al);
    return result;
  }

  internal static unsafe uint TaskPtrAllocator_MaxSize(std.fu* self)
  {
    // Largest count for which count times 4 fits in 32 bits. AllocateTaskPtrs checks against the
    // same value.
    uint result = 1073741823U;
    return result;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool StringEquals(sbyte* _Left, std.cz* _Right)
  {
    int equal;
    // Compares the C string against _Right through aie. Only a result of exactly 0 counts as
    // equal.
    if (Module1.aie(_Right, _Left) == 0)
      equal = 1;
    else
      equal = 0;
    bool result = equal != 0;
    return result;
  }

  internal static unsafe std._Scalar_ptr_iterator_tag PtrCategory(Steam.CState.CTask** first, Steam.CState.CTask** last)
  {
    std._Scalar_ptr_iterator_tag result = default(std._Scalar_ptr_iterator_tag);
    return result;
  }

  internal static unsafe Steam.CState.CTask** CopyTasks(Steam.CState.CTask** _First, Steam.CState.CTask** _Last, Steam.CState.CTask** _Dest, std._Scalar_ptr_iterator_tag category)
  {
    // The byte span divided by 4 gives the element count. memmove moves count times 4 bytes, so
    // the ranges may overlap, and the result points just past the last slot written. For 3
    // pointers that is _Dest plus 12 bytes.
    int count = (int) ((long) _Last - (long) _First >> 2);
    Module1.memmove((void*) _Dest, (void*) _First, (uint) (count * 4));
    Steam.CState.CTask** result = (Steam.CState.CTask**) ((long) _Dest + (long) (count * 4));
    return result;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool CharAllocatorEquals(std.ff* left, std.ff* right)
  {
    bool result = true;
    return result;
  }

  internal static unsafe sbyte** CharPtrForward(sbyte** _Arg)
  {
    sbyte** result = _Arg;
    return result;
  }

  internal static unsafe void CharAllocatorTraits_Construct(std.ff* _Al, sbyte** _Ptr, sbyte** _V0)
  {
    Module1.aqd(_Al, _Ptr, Module1.CharPtrForward(_V0));
  }

  internal static unsafe void CharAllocatorTraits_Destroy(std.ff* _Al, sbyte** _Ptr)
  {
    Module1.CharAllocator_Destroy(_Al, _Ptr);
  }

  internal static unsafe void DestroyTasks(Steam.CState.CTask** _First, Steam.CState.CTask** _Last, std.gb* _Al, std._Scalar_ptr_iterator_tag category)
  {
  }

  internal static unsafe std._Container_proxy* ProxyForward(std._Container_proxy* _Arg)
  {
    std._Container_proxy* result = _Arg;
    return result;
  }

  internal static unsafe Steam.CState.CTask** TaskPtrIdentity(Steam.CState.CTask** _Val)
  {
    Steam.CState.CTask** result = _Val;
    return result;
  }

  internal static unsafe Steam.CState.CTask** TaskPtrForward(Steam.CState.CTask** _Arg)
  {
    Steam.CState.CTask** result = _Arg;
    return result;
  }

  internal static unsafe void TaskAllocator_ConstructPtr(std.gb* self, Steam.CState.CTask** _Ptr, Steam.CState.CTask** _V0)
  {
    Module1.TaskAllocatorTraits_Construct((std.fu*) self, _Ptr, Module1.TaskPtrForward(_V0));
  }

  internal static unsafe Steam.CState.CTask** AllocateTaskPtrs(uint _Count, Steam.CState.CTask** typeTag)
  {
    void* block = (void*) null;
    if (_Count != 0U)
    {
      if (1073741823U >= _Count)
        block = Module1.@new(_Count * 4U);
      if (block == null)
        Module1.ThrowBadAlloc();
    }
    Steam.CState.CTask** result = (Steam.CState.CTask**) block;
    return result;
  }

  internal static unsafe void CharAllocator_Destroy(std.ff* self, sbyte** _Ptr)
  {
  }

  internal static unsafe void TaskAllocatorTraits_Construct(std.fu* _Al, Steam.CState.CTask** _Ptr, Steam.CState.CTask** _V0)
  {
    Module1.aqh(_Al, _Ptr, Module1.TaskPtrForward(_V0));
  }

  internal static unsafe Steam.CState.CTask** UninitializedCopyTasks(Steam.CState.CTask** _First, Steam.CState.CTask** _Last, Steam.CState.CTask** _Dest, std.gb* _Al)
  {
    std._Scalar_ptr_iterator_tag category = Module1.PtrCategory(_First, _Dest);
    // NoCheckedEnd returns null, so aqj receives null as its checked end, together with the
    // scalar-pointer tag.
    Steam.CState.CTask** result = Module1.aqj(_First, _Last, _Dest, _Al, Module1.NoCheckedEnd(_First), category);
    return result;
  }

  internal static unsafe Steam.CState.CTask** NoCheckedEnd(Steam.CState.CTask** _Unchecked_last)
  {
    Steam.CState.CTask** result = (Steam.CState.CTask**) null;
    return result;
  }

  internal static void Enable([MarshalAs(UnmanagedType.U1)] bool bEnable)
  {
    Module1.State_Enable(bEnable);
  }

  internal static void EnableLogging([MarshalAs(UnmanagedType.U1)] bool bEnable)
  {
    Module1.State_EnableLogging(bEnable);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool Init()
  {
    // The public Steam wrappers below each forward to one member. Those taking std.cz first
    // convert it with String_CStr, so the text passed on lives inside the caller's string.
    bool result = Module1.ags();
    return result;
  }

  internal static void Release()
  {
    Module1.agt();
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool IsInitialized()
  {
    bool result = Module1.State_IsInitialized();
    return result;
  }

  internal static void Start()
  {
    Module1.ahc();
  }

  internal static void Update()
  {
    Module1.ahs();
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool IsRunning()
  {
    bool result = Module1.ahe();
    return result;
  }

  internal static ulong GetSteamID()
  {
    ulong result = Module1.ahf();
    return result;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool IsOverlayEnabled()
  {
    bool result = Module1.ahn();
    return result;
  }

  internal static unsafe sbyte* GetCurrentGameLanguage()
  {
    sbyte* result = Module1.ahg();
    return result;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool SetAchievement(sbyte* strAch, [MarshalAs(UnmanagedType.U1)] bool bUpload)
  {
    bool result = Module1.ahi(strAch, bUpload);
    return result;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool SetStat(std.cz* strStat, int iStat, [MarshalAs(UnmanagedType.U1)] bool bUpload)
  {
    bool result = Module1.ahh(Module1.String_CStr(strStat), iStat, bUpload);
    return result;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool UploadStats()
  {
    bool result = Module1.ahj();
    return result;
  }

  internal static unsafe void SetScore(std.cz* strScore, int iScore, [MarshalAs(UnmanagedType.U1)] bool bDelta)
  {
    Module1.ahl(Module1.String_CStr(strScore), iScore, bDelta);
  }

  internal static void ResetAllStats()
  {
    Module1.ahk();
  }

  internal static unsafe void Log(std.cz* strLog)
  {
    Module1.agq(Module1.String_CStr(strLog));
  }

  internal static void Invite(ulong uiInviteeSteamID)
  {
    Module1.ahq(uiInviteeSteamID);
  }

  internal static void OnLaunchCmdLineConnectLobby(ulong uiLobbyID)
  {
    Module1.ahr(uiLobbyID);
  }

  internal static unsafe void GetFriends(ulong* auiSteamIDFriends, int iFriendsArraySize, int* piFriendsCount)
  {
    Module1.aho(auiSteamIDFriends, iFriendsArraySize, piFriendsCount);
  }

  internal static unsafe sbyte* GetFriendPersona(ulong uiSteamIDFriend)
  {
    sbyte* result = Module1.ahp(uiSteamIDFriend);
    return result;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool IsDlcInstalled(uint uiAppId)
  {
    bool result = Module1.aht(uiAppId);
    return result;
  }

  internal static unsafe void SetMiniDumpComment(std.cz* strComment)
  {
    Module1.State_SetMiniDumpComment(Module1.String_CStr(strComment));
  }

  internal static unsafe void WriteMiniDump(uint uiExceptionCode, void* pException, uint uiVersion)
  {
    Module1.State_WriteMiniDump(uiExceptionCode, pException, uiVersion);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool GetAuthSessionTicket(byte* pTicket, uint uiMaxSize, uint* puiGivenSize, uint* phTicket)
  {
    // The ticket buffer is passed on as signed bytes. The size limit and both out-pointers are
    // forwarded unchanged.
    bool result = Module1.ahw((sbyte*) pTicket, uiMaxSize, puiGivenSize, phTicket);
    return result;
  }

  internal static void CancelAuthTicket(uint hTicket)
  {
    Module1.ahx(hTicket);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool IsInDllMain()
  {
    int inside;
    // uint.MaxValue is the value meaning no DllMain call is in progress. Any other reason value
    // counts as being inside it.
    if (Module1.__native_dllmain_reason != uint.MaxValue)
      inside = 1;
    else
      inside = 0;
    bool result = inside != 0;
    return result;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool IsInProcessAttach()
  {
    int attaching;
    // Reason 1 is process attach and reason 0 is process detach, the standard DllMain reason
    // codes.
    if (Module1.__native_dllmain_reason == 1U)
      attaching = 1;
    else
      attaching = 0;
    bool result = attaching != 0;
    return result;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool IsInProcessDetach()
  {
    int detaching;
    if (Module1.__native_dllmain_reason == 0U)
      detaching = 1;
    else
      detaching = 0;
    bool result = detaching != 0;
    return result;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool IsSafeForManagedCode()
  {
    int safe;
    bool result;
    // Managed code is allowed outside DllMain. Inside it, only reasons other than process attach
    // and detach are allowed, for example a thread notification.
    if (!Module1.IsInDllMain())
    {
      result = true;
    }
    else
    {
      if (!Module1.IsInProcessAttach() && !Module1.IsInProcessDetach())
        safe = 1;
      else
        safe = 0;
      result = safe != 0;
    }
    return result;
  }

  internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
  {
    throw new ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
  }

  internal static void ThrowModuleLoadException(string errorMessage)
  {
    throw new ModuleLoadException(errorMessage);
  }

  internal static void ThrowModuleLoadException(string errorMessage, Exception innerException)
  {
    throw new ModuleLoadException(errorMessage, innerException);
  }

  internal static void RegisterModuleUninitializer(EventHandler handler)
  {
    ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
  }

  [SecuritySafeCritical]
  internal static unsafe Guid FromGUID(_GUID* guid)
  {
    // Reads the 4-byte first field, the two 2-byte fields at offsets 4 and 6, and the 8 bytes from
    // offset 8 in order, building a Guid with the same fields.
    Guid converted = new Guid((uint) *(int*) guid, *(ushort*) ((long) guid + 4L), *(ushort*) ((long) guid + 6L), *(byte*) ((long) guid + 8L + 1L * 0L), *(byte*) ((long) guid + 9L), *(byte*) ((long) guid + 8L + 1L * 2L), *(byte*) ((long) guid + 8L + 1L * 3L), *(byte*) ((long) guid + 8L + 1L * 4L), *(byte*) ((long) guid + 8L + 1L * 5L), *(byte*) ((long) guid + 8L + 1L * 6L), *(byte*) ((long) guid + 8L + 1L * 7L));
    Guid result = converted;
    return result;
  }

  [SecuritySafeCritical]
  internal static unsafe int VoidCallback(void* cookie)
  {
    GC.KeepAlive((object) int.MaxValue);
    int result = 0;
    return result;
  }

  [SecuritySafeCritical]
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool NeedsInitialization()
  {
    int needed;
    // Initialization is needed when arl() holds and abo is false, or when arm() holds, abq is
    // false and the native start-up state is still uninitialized.
    if ((!Module1.arl() || Module1.abo) && (!Module1.arm() || Module1.abq || Module1.__native_startup_state != __enative_startup_state.__uninitialized))
      needed = 0;
    else
      needed = 1;
    bool result = needed != 0;
    return result;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool NeedsUninitialization()
  {
    bool result = Module1.abp;
    return result;
  }

  internal static void ResetModuleEntered()
  {
    Module1.moduleEntered = 0;
  }

  internal static void ResetDomainUnloaded()
  {
    Module1.domainUnloaded = 0;
  }

  internal static void ResetIsDefaultDomain()
  {
    Module1.isDefaultDomain = false;
  }

  internal static void ResetInitializedPerAppDomain()
  {
    Module1.initializedPerAppDomain = Progress.State.Uninitialized;
  }

  internal static void ResetInitializedNative()
  {
    Module1.initializedNative = Progress.State.Uninitialized;
  }

  internal static void ResetInitializedPerProcess()
  {
    Module1.initializedPerProcess = Progress.State.Uninitialized;
  }

  internal static void ResetInitializedVtables()
  {
    Module1.initializedVtables = Progress.State.Uninitialized;
  }

  [SecurityCritical]
  internal static unsafe void InitializeDefaultAppDomain(LanguageSupport* self)
  {
    // Replaces the rooted failure message first, so an exception raised by arp is reported with
    // this domain-specific text.
    Module1.GcRoot_Assign((ko*) self, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
    Module1.arp();
  }

  [DebuggerStepThrough]
  [SecurityCritical]
  internal static unsafe void InitializeUninitializer(LanguageSupport* self)
  {
    EventHandler handler = (EventHandler) null;
    // The message is set before the handler is created, so a failure while registering reports the
    // unload-registration text.
    Module1.GcRoot_Assign((ko*) self, "The C++ module failed to load during registration for the unload events.\n");
    handler = new EventHandler(Module1.DomainUnload);
    Module1.RegisterModuleUninitializer(handler);
  }

  [SecurityCritical]
  internal static void UninitializeAppDomain()
  {
    Module1._app_exit_callback();
  }

  [SecurityCritical]
  internal static unsafe int UninitializeDefaultDomain(void* cookie)
  {
    // Runs the exit callbacks and clears abo. The C runtime is shut down and the start-up state
    // reset only when abz is set. abq is cleared in every case.
    Debug.Assert(AppDomain.CurrentDomain.IsDefaultAppDomain(), "This function must be called in the default domain");
    Module1._exit_callback();
    Module1.abo = false;
    if (Module1.abz)
    {
      Module1._cexit();
      Module1.__native_startup_state = __enative_startup_state.__uninitialized;
      Module1.abz = false;
    }
    Module1.abq = false;
    int result = 0;
    return result;
  }

  [ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
  [PrePrepareMethod]
  [SecurityCritical]
  internal static void DomainUnload(object source, EventArgs arguments)
  {
    // Ignored unless the module was entered. The exchange lets only the first caller continue, so
    // a repeated unload event cannot decrement abr twice.
    if (Module1.moduleEntered != 0 && Interlocked.Exchange(ref Module1.domainUnloaded, 1) == 0)
    {
      int lastReference;
      // The caller that brings abr to zero also runs asg after this domain's own tear-down.
      if (Interlocked.Decrement(ref Module1.abr) == 0)
        lastReference = 1;
      else
        lastReference = 0;
      bool isLast = lastReference != 0;
      Module1.UninitializeAppDomain();
      if (isLast)
        Module1.asg();
    }
  }

  [ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
  [DebuggerStepThrough]
  [SecurityCritical]
  internal static unsafe void Cleanup(LanguageSupport* self, Exception innerException)
  {
    // Undoes a partial load: the same decrement-and-tear-down as DomainUnload. Any failure here is
    // wrapped together with the original exception through ThrowNestedModuleLoadException.
    try
    {
      int lastReference;
      if (Interlocked.Decrement(ref Module1.abr) == 0)
        lastReference = 1;
      else
        lastReference = 0;
      bool isLast = lastReference != 0;
      Module1.UninitializeAppDomain();
      if (isLast)
        Module1.asg();
    }
    catch (Exception ex)
    {
      Module1.ThrowNestedModuleLoadException(innerException, ex);
    }
    catch
    {
      Module1.ThrowNestedModuleLoadException(innerException, (Exception) null);
    }
  }

  [SecurityCritical]
  internal static unsafe LanguageSupport* LanguageSupport_Construct(LanguageSupport* self)
  {
    Module1.GcRoot_Construct((ko*) self);
    return self;
  }

  [SecurityCritical]
  internal static unsafe void LanguageSupport_Destroy(LanguageSupport* self)
  {
    Module1.GcRoot_Destroy((ko*) self);
  }

  [DebuggerStepThrough]
  [ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
  [SecurityCritical]
  internal static unsafe void LanguageSupport_Initialize(LanguageSupport* self)
  {
    bool entered;
    
    // Records whether abr was incremented, so the catch blocks undo the increment only when it
    // really happened.
    entered = false;
    RuntimeHelpers.PrepareConstrainedRegions();
    try
    {
      // The default failure text. Later GcRoot_Assign calls on the same root replace it, and the
      // catch blocks report whatever text is rooted when the exception arrives.
      Module1.GcRoot_Assign((ko*) self, "The C++ module failed to load.\n");
      RuntimeHelpers.PrepareConstrainedRegions();
      // The empty try with the work in its finally, inside a prepared constrained region, keeps
      // the increment and the entered flag from being separated by an asynchronous abort.
      try
      {
      }
      finally
      {
        Interlocked.Increment(ref Module1.abr);
        entered = true;
      }
      Module1.asd(self);
    }
    catch (Exception ex)
    {
      if (entered)
        Module1.Cleanup(self, ex);
      // Cleanup runs before the throw, so abr is back to its earlier value when the
      // ModuleLoadException leaves this method.
      Module1.ThrowModuleLoadException(Module1.GcRoot_Get((ko*) self), ex);
    }
    catch
    {
      if (entered)
        Module1.Cleanup(self, (Exception) null);
      Module1.ThrowModuleLoadException(Module1.GcRoot_Get((ko*) self), (Exception) null);
    }
  }

  [DebuggerStepThrough]
  [SecuritySafeCritical]
  internal static unsafe ko* GcRoot_Construct(ko* self)
  {
    // Allocates a handle with no target and stores it as a 4-byte int at self. GcRoot_Assign and
    // GcRoot_Get rebuild the GCHandle from that word.
    IntPtr intPtr = (IntPtr) GCHandle.Alloc((object) null);
    *(int*) self = (int) intPtr.ToPointer();
    return self;
  }

  [DebuggerStepThrough]
  [SecurityCritical]
  internal static unsafe void GcRoot_Destroy(ko* self)
  {
    IntPtr handlePtr = new IntPtr(*(int*) self);
    GCHandle handle = (GCHandle) handlePtr;
    // Frees the handle and zeroes the stored word, so the freed handle is not reused through this
    // root.
    handle.Free();
    *(int*) self = 0;
  }

  [DebuggerStepThrough]
  [SecurityCritical]
  internal static unsafe ko* GcRoot_Assign(ko* self, string arg)
  {
    IntPtr handlePtr = new IntPtr(*(int*) self);
    ko* result;
    GCHandle handle = (GCHandle) handlePtr;
    // Changes the target of the existing handle instead of allocating a new one, so each
    // assignment replaces the earlier message.
    handle.Target = (object) arg;
    result = self;
    return result;
  }

  [SecuritySafeCritical]
  internal static unsafe string GcRoot_Get(ko* self)
  {
    IntPtr handlePtr = new IntPtr(*(int*) self);
    GCHandle handle = (GCHandle) handlePtr;
    string result = (string) handle.Target;
    return result;
  }

  [SecurityCritical]
  [DebuggerStepThrough]
  internal static unsafe ValueType GetLockHandle()
  {
    ValueType result;
    // A null lockHandle yields null instead of a GCHandle, so callers can test the result.
    if (Module1.lockHandle != null)
    {
      IntPtr handlePtr = new IntPtr(Module1.lockHandle);
      result = (ValueType) GCHandle.FromIntPtr(handlePtr);
    }
    else
      result = (ValueType) null;
    return result;
  }

  [DebuggerStepThrough]
  [SecurityCritical]
  internal static unsafe void SetLockObject(object value)
  {
    // Zeroes the handle before ass receives the new object.
    Module1.lockHandle = (void*) 0;
    Module1.ass(value);
  }

  [DebuggerStepThrough]
  [SecuritySafeCritical]
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool IsLockInitialized()
  {
    int initialized;
    if (Module1.ast() != null)
      initialized = 1;
    else
      initialized = 0;
    bool result = initialized != 0;
    return result;
  }

  [DebuggerStepThrough]
  [SecurityCritical]
  internal static void AddLockReference()
  {
    // The first reference creates the lock object and starts the count at 0. Every call then adds
    // one.
    if (!Module1.IsLockInitialized())
    {
      Module1.SetLockObject((object) new object());
      Module1.lockRefCount = 0;
    }
    Module1.lockRefCount = Module1.lockRefCount + 1;
  }

  [SecurityCritical]
  [DebuggerStepThrough]
  internal static void RemoveLockReference()
  {
    int positive;
    if (Module1.lockRefCount > 0)
      positive = 1;
    else
      positive = 0;
    // Asserts that the count is positive before decrementing. When it reaches 0, asu is called
    // after asserting the lock exists.
    Debug.Assert(positive != 0, "Reference count must be greater than zero");
    Module1.lockRefCount = Module1.lockRefCount - 1;
    if (Module1.lockRefCount != 0)
      return;
    Debug.Assert(Module1.IsLockInitialized(), "Lock must be initialized");
    Module1.asu();
  }

  [SecurityCritical]
  [DebuggerStepThrough]
  internal static void EnterLock()
  {
    // EnterLock and ExitLock call Monitor on ast()'s object directly. TryEnterLock and TryExitLock
    // add the initialised check.
    Monitor.Enter(Module1.ast());
  }

  [DebuggerStepThrough]
  [SecurityCritical]
  internal static void ExitLock()
  {
    Monitor.Exit(Module1.ast());
  }

  [DebuggerStepThrough]
  [SecurityCritical]
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool TryEnterLock()
  {
    bool result = false;
    // Returns false without blocking when no lock object exists. _atexit_helper relies on this to
    // reject registration before set-up.
    if (Module1.IsLockInitialized())
    {
      Module1.EnterLock();
      result = true;
    }
    return result;
  }

  [DebuggerStepThrough]
  [SecurityCritical]
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool TryExitLock()
  {
    bool result = false;
    if (Module1.IsLockInitialized())
    {
      Module1.ExitLock();
      result = true;
    }
    return result;
  }

  [SecurityCritical]
  [DebuggerStepThrough]
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool InitializeLock()
  {
    // Adds a reference, creating the lock if needed, then reports whether a lock object now
    // exists.
    Module1.AddLockReference();
    bool result = Module1.IsLockInitialized();
    return result;
  }

  [SecurityCritical]
  [DebuggerStepThrough]
  internal static void ReleaseLock()
  {
    Module1.RemoveLockReference();
  }

  [SecurityCritical]
  internal static unsafe int _atexit_helper(delegate*<void> func, uint* __pexit_list_size, delegate*<void>** __ponexitend_e, delegate*<void>** __ponexitbegin_e)
  {
    bool locked = true;
    delegate*<void> registered = null;
    uint growBy = 0U;
    int result;
    // A null function is rejected with -1 before the lock is taken.
    if (func == null)
    {
      result = -1;
    }
    else
    {
      // If the lock is not initialised, nothing is registered and the result is -1.
      if (Module1.TryEnterLock() == locked)
      {
        try
        {
          try
          {
            // Both list pointers are stored encoded, so they are decoded before any arithmetic.
            delegate*<void>* begin = (delegate*<void>*) Module1.DecodePointer((void*) *(int*) __ponexitbegin_e);
            delegate*<void>* end = (delegate*<void>*) Module1.DecodePointer((void*) *(int*) __ponexitend_e);
            // Grows when the slots in use exceed size minus 1, that is, when the list is full.
            if ((ulong) (uint) (*(int*) __pexit_list_size - 1) < (ulong) ((long) end - (long) begin) / 4UL)
            {
              try
              {
                // The growth in bytes is 4 times the slot count, capped at 2048. With 32 slots the
                // block is reallocated to 256 bytes.
                if ((uint) (*(int*) __pexit_list_size * 4) < 2048U)
                  growBy = (uint) (*(int*) __pexit_list_size * 4);
                else
                  growBy = 2048U;
                IntPtr newSize = new IntPtr(*(int*) __pexit_list_size * 4 + (int) growBy);
                IntPtr oldBlock = new IntPtr((void*) begin);
                IntPtr newBlock = Marshal.ReAllocHGlobal(oldBlock, newSize);
                // end is rebased onto the new block using its old offset from begin, because
                // ReAllocHGlobal may move the memory.
                end = (delegate*<void>*) ((long) newBlock.ToPointer() + (long) end - (long) begin);
                begin = (delegate*<void>*) newBlock.ToPointer();
                uint added;
                // The capacity rises by the current size, capped at 512 slots, so 32 becomes 64,
                // and the increase matches the bytes added.
                if (512U < (uint) *(int*) __pexit_list_size)
                  added = 512U;
                else
                  added = (uint) *(int*) __pexit_list_size;
                *(int*) __pexit_list_size = *(int*) __pexit_list_size + (int) added;
              }
              catch (OutOfMemoryException)
              {
                // If the larger reallocation runs out of memory, a retry adds room for just 2 more
                // 4-byte slots.
                IntPtr newSize = new IntPtr(*(int*) __pexit_list_size * 4 + 8);
                IntPtr oldBlock = new IntPtr((void*) begin);
                IntPtr newBlock = Marshal.ReAllocHGlobal(oldBlock, newSize);
                end = (delegate*<void>*) ((long) newBlock.ToPointer() + (long) end - (long) begin);
                begin = (delegate*<void>*) newBlock.ToPointer();
                *(int*) __pexit_list_size = *(int*) __pexit_list_size + 2;
              }
            }
            *(int*) end = (int) func;
            delegate*<void>* newEnd = (delegate*<void>*) ((long) end + 4L);
            // registered becomes non-null only after the slot is written. Both pointers are then
            // encoded and stored.
            registered = func;
            *(int*) __ponexitbegin_e = (int) Module1.EncodePointer((void*) begin);
            *(int*) __ponexitend_e = (int) Module1.EncodePointer((void*) newEnd);
          }
          catch (OutOfMemoryException)
          {
          }
        }
        finally
        {
          // The lock is released whether registration succeeded, ran out of memory or threw.
          Module1.TryExitLock();
        }
      }
      int status;
      // 0 means the function was stored. -1 covers a null function, a missing lock and an
      // out-of-memory failure caught above.
      if (registered == null)
        status = -1;
      else
        status = 0;
      result = status;
    }
    return result;
  }

  [DebuggerStepThrough]
  [SecurityCritical]
  internal static unsafe int _initatexit_m()
  {
    bool locked = true;
    Debug.Assert(AppDomain.CurrentDomain.IsDefaultAppDomain(), "This function must be called in the default domain");
    int initialized = 0;
    int result;
    if (Module1.InitializeLock() == locked)
    {
      // 128 bytes gives 32 slots of 4 bytes, matching the size stored in acd. Begin and end start
      // equal, so the list is empty.
      IntPtr hglobal = Marshal.AllocHGlobal(128);
      Module1.ace = (delegate*<void>*) Module1.EncodePointer(hglobal.ToPointer());
      Module1.acf = Module1.ace;
      Module1.acd = 32U;
      initialized = 1;
    }
    // Returns 1 only when the lock was set up and the list allocated, and 0 otherwise.
    result = initialized;
    return result;
  }

  [DebuggerStepThrough]
  [SecurityCritical]
  internal static unsafe int _initatexit_app_domain()
  {
    bool locked = true;
    int result;
    if (Module1.InitializeLock() == locked)
    {
      // Same set-up for the per-domain list, but the result is 1 even when InitializeLock fails
      // and no list was allocated.
      IntPtr hglobal = Marshal.AllocHGlobal(128);
      Module1.__onexitbegin_app_domain = (delegate*<void>*) Module1.EncodePointer(hglobal.ToPointer());
      Module1.__onexitend_app_domain = Module1.__onexitbegin_app_domain;
      Module1.__exit_list_size_app_domain = 32U;
    }
    result = 1;
    return result;
  }

  [ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
  [SecurityCritical]
  [SecurityPermission(SecurityAction.Assert, UnmanagedCode = true)]
  internal static unsafe int TerminateOnCppException(_EXCEPTION_POINTERS* pExPtrs)
  {
    int result;
    // The exception record pointer is the first 4-byte field of the pointers structure. The
    // record's first int is compared with a fixed code, and only a match calls terminate.
    EHExceptionRecord* record = (EHExceptionRecord*) *(int*) pExPtrs;
    if (*(int*) record == -529697949)
      Module1.terminate();
    result = 0;
    return result;
  }

  [DebuggerStepThrough]
  internal static ModuleHandle ThisModuleHandle()
  {
    // The module that declares ThisModule supplies the handle used to resolve metadata tokens in
    // ResolveMethod.
    ModuleHandle moduleHandle = typeof (ThisModule).Module.ModuleHandle;
    return moduleHandle;
  }

  [DebuggerStepThrough]
  [SecurityCritical]
  internal static unsafe delegate*<void*> ResolveMethod(delegate*<void*> methodToken)
  {
    ModuleHandle moduleHandle = Module1.ThisModuleHandle();
    // The pointer value is treated as a method metadata token. It is resolved in this module and
    // the method's native entry point is returned as a function pointer.
    RuntimeMethodHandle runtimeMethodHandle = moduleHandle.ResolveMethodHandle((int) methodToken);
    IntPtr functionPointer = runtimeMethodHandle.GetFunctionPointer();
    delegate*<void*> pFunc = (delegate*<void*>) functionPointer.ToPointer();
    return pFunc;
  }
}
