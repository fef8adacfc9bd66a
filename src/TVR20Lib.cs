/*
 * Declares managed bindings for a COM control so that .NET code can drive it through late-bound
 * IDispatch calls and receive its callbacks. _Tvr20 lists the callable methods by dispatch ID.
 * _Tvr20Events lists the callbacks the control fires, and _Tvr20Events_Event re-exposes them as
 * ordinary .NET events typed by the delegates declared here. Tvr20 joins both sides into one
 * interface that C# can instantiate, so a caller creates a Tvr20, subscribes to its events and
 * calls its methods. No member has a managed body; the runtime forwards every call to the COM
 * object.
 */
namespace TVR20Lib {
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.CompilerServices;
  
  
  /// <summary>
  /// Because this is an IDispatch interface, each call goes through IDispatch::Invoke using the
  /// method's DispId, not a vtable slot. The DispId numbers and parameter order must therefore
  /// match the control exactly, and renumbering a method sends calls to a different member or makes
  /// them fail. FHidden only hides the interface from type browsers.
  /// </summary>
  [ComImport]
  [Guid("EC9FDB88-8549-4CEA-A9AE-DB17F487DCD0")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
  public interface _Tvr20 {
    
    /// <summary>
    /// The signature gives the caller no result or argument to check.
    /// </summary>
    [DispId(1)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void Logout();
    
    /// <summary>
    /// Short parameters here and below travel as 2-byte integer variants. A caller holding an int
    /// must cast it, so a value outside -32768 to 32767 throws in a checked context and wraps in an
    /// unchecked one.
    /// </summary>
    [DispId(2)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    bool SetDisplayMode(short Type);
    
    [DispId(3)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    bool SetCameraMap(short Channel, short Camera);
    
    [DispId(4)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    bool ShowMotionGrid(short GridType, short Camera);
    
    [DispId(5)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int GetArchiveProgress();
    
    [DispId(6)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    bool SetCovertMask(int Mask);
    
    [DispId(7)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int GetAlarmStatus(short Channel);
    
    [DispId(8)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    bool SetAudioBroadcast(short Status, short Type);
    
    [DispId(9)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    bool SetFullScreen(short Status);
    
    /// <summary>
    /// Strings marked BStr are marshaled as COM BSTRs for the call. The leading IP, Port, SessionID
    /// and Mask parameters recur in the same order across the stream methods below, and arguments
    /// are matched by position, so their order is part of the contract.
    /// </summary>
    [DispId(10)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int LiveStream([MarshalAs(UnmanagedType.BStr)] string IP, int Port, [MarshalAs(UnmanagedType.BStr)] string SessionID, int Mask, [MarshalAs(UnmanagedType.BStr)] string uiqCode);
    
    /// <summary>
    /// BlockID is a double, so it crosses as an 8-byte floating-point variant. A whole-number
    /// identifier above 2^53 (9,007,199,254,740,992) cannot be held exactly; for example, 2^53 + 1
    /// arrives as 2^53.
    /// </summary>
    [DispId(11)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int PlaybackStream([MarshalAs(UnmanagedType.BStr)] string IP, int Port, [MarshalAs(UnmanagedType.BStr)] string SessionID, int Mask, int StartTime, double BlockID, [MarshalAs(UnmanagedType.BStr)] string uiqCode);
    
    /// <summary>
    /// This signature spells the parameter MaxFileLenth, while ArchiveStreamEx and EventStreamEx
    /// use MaxFileLength. C# named arguments must use the spelling declared on the method being
    /// called.
    /// </summary>
    [DispId(12)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int ArchiveStream([MarshalAs(UnmanagedType.BStr)] string IP, int Port, [MarshalAs(UnmanagedType.BStr)] string SessionID, int Mask, int StartTime, int EndTime, int MaxFileLenth, short rcdType, [MarshalAs(UnmanagedType.BStr)] string uiqCode);
    
    /// <summary>
    /// This method takes Camera as an int, while ShowMotionGrid takes it as a short, so the
    /// caller's type differs by method. GridInfo travels as a double, which is also the type
    /// ReturnMotionGrid returns for the same Camera and Index pair.
    /// </summary>
    [DispId(13)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    bool SetMotionGrid(int Camera, int Index, double GridInfo);
    
    [DispId(14)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    double ReturnMotionGrid(int Camera, int Index);
    
    [DispId(15)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int GetMouseDownCamera();
    
    /// <summary>
    /// This method returns bool, while EventStreamEx returns short, so code switching between the
    /// two must handle a different result type.
    /// </summary>
    [DispId(16)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    bool EventStream([MarshalAs(UnmanagedType.BStr)] string IP, int Port, [MarshalAs(UnmanagedType.BStr)] string SessionID, int Mask, int StartTime, int EndTime, int MaxFileLenth, double BlockID, [MarshalAs(UnmanagedType.BStr)] string FolderPath, int EventType, short rcdType, [MarshalAs(UnmanagedType.BStr)] string uiqCode);
    
    /// <summary>
    /// The runtime converts the returned BSTR into a managed string, so callers hold only that
    /// managed string.
    /// </summary>
    [DispId(17)]
    [return: MarshalAs(UnmanagedType.BStr)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    string GetArchiveFolder();
    
    [DispId(18)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int AudioStream([MarshalAs(UnmanagedType.BStr)] string IP, int Port, [MarshalAs(UnmanagedType.BStr)] string SessionID);
    
    /// <summary>
    /// EncodeLogin takes two BStr strings and returns one. DecodeUserName and DecodePassword each
    /// take a single BStr and return one, under their own dispatch IDs.
    /// </summary>
    [DispId(19)]
    [return: MarshalAs(UnmanagedType.BStr)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    string EncodeLogin([MarshalAs(UnmanagedType.BStr)] string Username, [MarshalAs(UnmanagedType.BStr)] string Password);
    
    [DispId(20)]
    [return: MarshalAs(UnmanagedType.BStr)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    string DecodeUserName([MarshalAs(UnmanagedType.BStr)] string EncodeString);
    
    [DispId(21)]
    [return: MarshalAs(UnmanagedType.BStr)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    string DecodePassword([MarshalAs(UnmanagedType.BStr)] string EncodeString);
    
    /// <summary>
    /// This method takes no arguments and returns nothing. OnButtonJpgEx adds pathType and filePath
    /// and returns a short.
    /// </summary>
    [DispId(22)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void OnButtonJpg();
    
    [DispId(23)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void SetVolume(short nVolume);
    
    [DispId(24)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    short GetVolume();
    
    /// <summary>
    /// bStopRec is declared as an int, not a bool, so the caller passes a number. RecordToHDEx
    /// takes the same leading parameters and appends pathType and filePath.
    /// </summary>
    [DispId(25)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int RecordToHD([MarshalAs(UnmanagedType.BStr)] string IP, int Port, [MarshalAs(UnmanagedType.BStr)] string SessionID, int Mask, int StartTime, int bStopRec);
    
    [DispId(26)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int GetFrameRecTime();
    
    [DispId(27)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    short OnButtonJpgEx(short pathType, [MarshalAs(UnmanagedType.BStr)] string filePath);
    
    /// <summary>
    /// This method repeats ArchiveStream's parameters and inserts pathType and filePath just before
    /// uiqCode, so a positional call copied from ArchiveStream would shift uiqCode into the wrong
    /// slot.
    /// </summary>
    [DispId(28)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int ArchiveStreamEx([MarshalAs(UnmanagedType.BStr)] string IP, int Port, [MarshalAs(UnmanagedType.BStr)] string SessionID, int Mask, int StartTime, int EndTime, int MaxFileLength, short rcdType, short pathType, [MarshalAs(UnmanagedType.BStr)] string filePath, [MarshalAs(UnmanagedType.BStr)] string uiqCode);
    
    /// <summary>
    /// This method inserts pathType between rcdType and uiqCode. Unlike EventStream it returns a
    /// short.
    /// </summary>
    [DispId(29)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    short EventStreamEx([MarshalAs(UnmanagedType.BStr)] string IP, int Port, [MarshalAs(UnmanagedType.BStr)] string SessionID, int Mask, int StartTime, int EndTime, int MaxFileLength, double BlockID, [MarshalAs(UnmanagedType.BStr)] string FolderPath, int EventType, short rcdType, short pathType, [MarshalAs(UnmanagedType.BStr)] string uiqCode);
    
    /// <summary>
    /// This method ends with filePath and has no uiqCode parameter, unlike ArchiveStreamEx.
    /// </summary>
    [DispId(30)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int RecordToHDEx([MarshalAs(UnmanagedType.BStr)] string IP, int Port, [MarshalAs(UnmanagedType.BStr)] string SessionID, int Mask, int StartTime, int bStopRec, short pathType, [MarshalAs(UnmanagedType.BStr)] string filePath);
    
    [DispId(31)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    bool SetDateTimeformat(short Format, short i1224);
    
    [DispId(32)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int GetArchiveEstimateTime();
    
    [DispId(33)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void ShowMetaText(short sDisplay);
    
    [DispId(34)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void SetNoStreamMask();
    
    [DispId(35)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    bool SetFitScreen(short bStatus);

	/// <summary>
	/// This method repeats PlaybackStream's parameters in the same order and appends Dst as a short
	/// at the end.
	/// </summary>
	[DispId(36)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	int PlaybackStreamDst([MarshalAs(UnmanagedType.BStr)] string IP, int Port, [MarshalAs(UnmanagedType.BStr)] string SessionID, int Mask, int StartTime, double BlockID, [MarshalAs(UnmanagedType.BStr)] string uiqCode, short Dst);

	[DispId(37)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	bool SetHighLightCH(short nCH);

	[DispId(38)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	bool Set3DBorder(short b3DLOOK);

	[DispId(39)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	bool SettitleandTS(short showtitle, short showTS);
  }
  
  /// <summary>
  /// This interface shares its GUID with _Tvr20, so a QueryInterface for it resolves to the
  /// control's default interface. The CoClass attribute makes new Tvr20() in C# create the named
  /// class. Inheriting _Tvr20Events_Event puts methods and events on one reference.
  /// </summary>
  [ComImport]
  [Guid("EC9FDB88-8549-4CEA-A9AE-DB17F487DCD0")]
  [CoClass(typeof(Tvr20Class))]
  public interface Tvr20 : _Tvr20, _Tvr20Events_Event {
  }
  
  /// <summary>
  /// Each delegate matches the argument list of the _Tvr20Events callback with the same name
  /// suffix. ComVisible(false) keeps these managed-only types out of any exported type library.
  /// </summary>
  [ComVisible(false)]
  public delegate void _Tvr20Events_EventMsgEventHandler(short MsgCode);
  
  [ComVisible(false)]
  public delegate void _Tvr20Events_AlarmStatusEventHandler(short Channel);
  
  [ComVisible(false)]
  public delegate void _Tvr20Events_TestCodeEventHandler(short TTCode);
  
  [ComVisible(false)]
  public delegate void _Tvr20Events_DblClickEventHandler();
  
  [ComVisible(false)]
  public delegate void _Tvr20Events_ClickEventHandler();
  
  /// <summary>
  /// This is the source interface the control calls into. It has its own GUID, distinct from
  /// _Tvr20, and its DispIds must match what the control sends.
  /// </summary>
  [ComImport]
  [Guid("3F255BCB-101A-4D3D-B10D-E4BB82FFC4C9")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  [TypeLibType(TypeLibTypeFlags.FDispatchable)]
  public interface _Tvr20Events {
    
    /// <summary>
    /// The control raises each callback by these numbers, so DispIds 1 to 3 must stay fixed for
    /// handlers to receive the matching callback.
    /// </summary>
    [DispId(1)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void EventMsg(short MsgCode);
    
    [DispId(2)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void AlarmStatus(short Channel);
    
    [DispId(3)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void TestCode(short TTCode);
    
    /// <summary>
    /// -601 is the standard OLE dispatch ID for a double click, DISPID_DBLCLICK.
    /// </summary>
    [DispId(-601)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void DblClick();
    
    /// <summary>
    /// -600 is the standard OLE dispatch ID for a click, DISPID_CLICK.
    /// </summary>
    [DispId(-600)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void Click();
  }
  
  /// <summary>
  /// ComEventInterface ties these .NET events to _Tvr20Events and names the provider type the
  /// runtime uses when handlers are added or removed. This lets subscribers avoid implementing the
  /// dispatch interface themselves.
  /// </summary>
  [ComEventInterface(typeof(_Tvr20Events), typeof(_Tvr20Events_EventProvider))]
  [ComVisible(false)]
  [TypeLibType(TypeLibTypeFlags.FHidden)]
  public interface _Tvr20Events_Event {
    
    /// <summary>
    /// Each event uses the delegate with the matching name. A handler attached with += runs when
    /// the control invokes the callback of the same name.
    /// </summary>
    event _Tvr20Events_EventMsgEventHandler EventMsg;
    
    event _Tvr20Events_AlarmStatusEventHandler AlarmStatus;
    
    event _Tvr20Events_TestCodeEventHandler TestCode;
    
    event _Tvr20Events_DblClickEventHandler DblClick;
    
    event _Tvr20Events_ClickEventHandler Click;
  }
}
