/*
 * Wraps a COM ActiveX control for managed code. Tvr20Class is a runtime-callable wrapper whose
 * methods have no managed bodies; the runtime forwards each call to the COM object.
 * _Tvr20Events_SinkHelper goes the other way: the COM object calls it through _Tvr20Events, and it
 * passes each of the five callbacks to a managed delegate. The sink keeps one delegate field per
 * event and an integer cookie, and it forwards a callback only when the matching delegate has been
 * assigned.
 */
namespace TVR20Lib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ClassInterfaceType.None means COM sees only the _Tvr20Events interface this class
    /// implements, with no generated class interface of its own. FHidden marks the type as hidden
    /// in type-library browsers.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _Tvr20Events_SinkHelper : _Tvr20Events
    {
        /// <summary>
        /// The delegate fields are public so event wiring code can assign or combine handlers
        /// directly. A null field means the matching callback is dropped, and a multicast delegate
        /// lets several subscribers share one field.
        /// </summary>
        public _Tvr20Events_EventMsgEventHandler m_EventMsgDelegate;
        public _Tvr20Events_AlarmStatusEventHandler m_AlarmStatusDelegate;
        public _Tvr20Events_TestCodeEventHandler m_TestCodeDelegate;
        public _Tvr20Events_DblClickEventHandler m_DblClickDelegate;
        public _Tvr20Events_ClickEventHandler m_ClickDelegate;
        /// <summary>
        /// Set to zero in a new sink. No method of this class reads or changes it afterwards.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Internal, so only code in the same assembly can create a sink. The explicit zero and
        /// null assignments equal the default field values, so a new sink forwards nothing until
        /// delegates are assigned.
        /// </summary>
        internal _Tvr20Events_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_EventMsgDelegate = null;
            this.m_AlarmStatusDelegate = null;
            this.m_TestCodeDelegate = null;
            this.m_DblClickDelegate = null;
            this.m_ClickDelegate = null;
        }

        /// <summary>
        /// The COM object calls this when it raises EventMsg, and the 16-bit code reaches the
        /// delegate unchanged. Without the null check, a callback with no subscriber would throw
        /// NullReferenceException, and COM interop would hand that back to the caller as a failure
        /// HRESULT.
        /// </summary>
        public void EventMsg(short MsgCode)
        {
            if (this.m_EventMsgDelegate != null)
            {
                this.m_EventMsgDelegate(MsgCode);
            }
        }

        /// <summary>
        /// Forwards the channel number unchanged, with the same null guard as EventMsg.
        /// </summary>
        public void AlarmStatus(short Channel)
        {
            if (this.m_AlarmStatusDelegate != null)
            {
                this.m_AlarmStatusDelegate(Channel);
            }
        }

        /// <summary>
        /// Forwards the code unchanged, guarded the same way.
        /// </summary>
        public void TestCode(short TTCode)
        {
            if (this.m_TestCodeDelegate != null)
            {
                this.m_TestCodeDelegate(TTCode);
            }
        }

        /// <summary>
        /// Click and DblClick have no arguments, so they carry only the fact that the event fired.
        /// </summary>
        public void DblClick()
        {
            if (this.m_DblClickDelegate != null)
            {
                this.m_DblClickDelegate();
            }
        }

        public void Click()
        {
            if (this.m_ClickDelegate != null)
            {
                this.m_ClickDelegate();
            }
        }
    }

    [ComImport, Guid("4CEE4809-A181-4164-B934-CB52370CD96F"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("TVR20Lib._Tvr20Events\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    public partial class Tvr20Class : _Tvr20, Tvr20, _Tvr20Events_Event
    {
        /// <summary>
        /// Every method here is extern with InternalCall and MethodCodeType.Runtime, so the CLR
        /// supplies the body and sends the call to the COM object behind this ComImport class.
        /// PreserveSig keeps the declared signature, with no HRESULT-to-exception translation.
        /// DispId gives each member its dispatch identifier, numbered 1 to 39 in declaration order.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        public virtual extern void Logout();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        public virtual extern bool SetDisplayMode(short Type);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        public virtual extern bool SetCameraMap(short Channel, short Camera);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        public virtual extern bool ShowMotionGrid(short GridType, short Camera);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        public virtual extern int GetArchiveProgress();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        public virtual extern bool SetCovertMask(int Mask);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        public virtual extern int GetAlarmStatus(short Channel);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        public virtual extern bool SetAudioBroadcast(short Status, short Type);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
        public virtual extern bool SetFullScreen(short Status);
        /// <summary>
        /// The IP, SessionID and uiqCode strings are marshalled as BSTRs. LiveStream returns an
        /// int, and the meaning of that value is set by the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        public virtual extern int LiveStream([MarshalAs(UnmanagedType.BStr)] string IP, int Port, [MarshalAs(UnmanagedType.BStr)] string SessionID, int Mask, [MarshalAs(UnmanagedType.BStr)] string uiqCode);
        /// <summary>
        /// Takes LiveStream's arguments plus StartTime and a double BlockID, placed before uiqCode.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
        public virtual extern int PlaybackStream([MarshalAs(UnmanagedType.BStr)] string IP, int Port, [MarshalAs(UnmanagedType.BStr)] string SessionID, int Mask, int StartTime, double BlockID, [MarshalAs(UnmanagedType.BStr)] string uiqCode);
        /// <summary>
        /// Adds an EndTime, a maximum file length and a short rcdType to the playback-style
        /// arguments. There is no BlockID here, unlike PlaybackStream.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        public virtual extern int ArchiveStream([MarshalAs(UnmanagedType.BStr)] string IP, int Port, [MarshalAs(UnmanagedType.BStr)] string SessionID, int Mask, int StartTime, int EndTime, int MaxFileLenth, short rcdType, [MarshalAs(UnmanagedType.BStr)] string uiqCode);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13)]
        public virtual extern bool SetMotionGrid(int Camera, int Index, double GridInfo);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(14)]
        public virtual extern double ReturnMotionGrid(int Camera, int Index);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(15)]
        public virtual extern int GetMouseDownCamera();
        /// <summary>
        /// Takes both a BlockID and an EndTime/length range, plus a folder path and event type. It
        /// returns bool, while EventStreamEx (DispId 29) returns short, so callers of the two read
        /// results differently.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(16)]
        public virtual extern bool EventStream([MarshalAs(UnmanagedType.BStr)] string IP, int Port, [MarshalAs(UnmanagedType.BStr)] string SessionID, int Mask, int StartTime, int EndTime, int MaxFileLenth, double BlockID, [MarshalAs(UnmanagedType.BStr)] string FolderPath, int EventType, short rcdType, [MarshalAs(UnmanagedType.BStr)] string uiqCode);
        /// <summary>
        /// The BSTR return attribute makes the marshaller convert the native string into a managed
        /// string.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(17)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetArchiveFolder();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(18)]
        public virtual extern int AudioStream([MarshalAs(UnmanagedType.BStr)] string IP, int Port, [MarshalAs(UnmanagedType.BStr)] string SessionID);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(19)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string EncodeLogin([MarshalAs(UnmanagedType.BStr)] string Username, [MarshalAs(UnmanagedType.BStr)] string Password);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(20)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string DecodeUserName([MarshalAs(UnmanagedType.BStr)] string EncodeString);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(21)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string DecodePassword([MarshalAs(UnmanagedType.BStr)] string EncodeString);
        /// <summary>
        /// No arguments and no return value, so no result comes back from this call. OnButtonJpgEx
        /// (DispId 27) adds a pathType and file path and returns a short.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(22)]
        public virtual extern void OnButtonJpg();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(23)]
        public virtual extern void SetVolume(short nVolume);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(24)]
        public virtual extern short GetVolume();
        /// <summary>
        /// bStopRec is an int, not a bool. Whatever values the COM object accepts are passed
        /// through unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(25)]
        public virtual extern int RecordToHD([MarshalAs(UnmanagedType.BStr)] string IP, int Port, [MarshalAs(UnmanagedType.BStr)] string SessionID, int Mask, int StartTime, int bStopRec);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(26)]
        public virtual extern int GetFrameRecTime();
        /// <summary>
        /// Each Ex method repeats its base method's arguments and adds a short pathType. Most also
        /// add a filePath string, but EventStreamEx keeps FolderPath and adds only pathType.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(27)]
        public virtual extern short OnButtonJpgEx(short pathType, [MarshalAs(UnmanagedType.BStr)] string filePath);
        /// <summary>
        /// Adds pathType and filePath to ArchiveStream's arguments, just before uiqCode. It spells
        /// the length parameter MaxFileLength, where ArchiveStream uses MaxFileLenth. Callers that
        /// pass arguments by name must use the exact spelling.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(28)]
        public virtual extern int ArchiveStreamEx([MarshalAs(UnmanagedType.BStr)] string IP, int Port, [MarshalAs(UnmanagedType.BStr)] string SessionID, int Mask, int StartTime, int EndTime, int MaxFileLength, short rcdType, short pathType, [MarshalAs(UnmanagedType.BStr)] string filePath, [MarshalAs(UnmanagedType.BStr)] string uiqCode);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(29)]
        public virtual extern short EventStreamEx([MarshalAs(UnmanagedType.BStr)] string IP, int Port, [MarshalAs(UnmanagedType.BStr)] string SessionID, int Mask, int StartTime, int EndTime, int MaxFileLength, double BlockID, [MarshalAs(UnmanagedType.BStr)] string FolderPath, int EventType, short rcdType, short pathType, [MarshalAs(UnmanagedType.BStr)] string uiqCode);
        /// <summary>
        /// Extends RecordToHD with pathType and filePath after bStopRec.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(30)]
        public virtual extern int RecordToHDEx([MarshalAs(UnmanagedType.BStr)] string IP, int Port, [MarshalAs(UnmanagedType.BStr)] string SessionID, int Mask, int StartTime, int bStopRec, short pathType, [MarshalAs(UnmanagedType.BStr)] string filePath);
        /// <summary>
        /// Both arguments are shorts passed straight to the control, and the bool result comes back
        /// as the COM object returns it.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(31)]
        public virtual extern bool SetDateTimeformat(short Format, short i1224);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(32)]
        public virtual extern int GetArchiveEstimateTime();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(33)]
        public virtual extern void ShowMetaText(short sDisplay);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(34)]
        public virtual extern void SetNoStreamMask();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(35)]
        public virtual extern bool SetFitScreen(short bStatus);
        /// <summary>
        /// Takes the same arguments as PlaybackStream in the same order, plus a trailing short Dst,
        /// so a call can move from one to the other by adding Dst.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(36)]
        public virtual extern int PlaybackStreamDst([MarshalAs(UnmanagedType.BStr)] string IP, int Port, [MarshalAs(UnmanagedType.BStr)] string SessionID, int Mask, int StartTime, double BlockID, [MarshalAs(UnmanagedType.BStr)] string uiqCode, short Dst);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(37)]
        public virtual extern bool SetHighLightCH(short nCH);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(38)]
        public virtual extern bool Set3DBorder(short b3DLOOK);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(39)]
        public virtual extern bool SettitleandTS(short showtitle, short showTS);
        /// <summary>
        /// The events are also extern, so the runtime provides add and remove through
        /// _Tvr20Events_Event, using the source interface named in ComSourceInterfaces. Each
        /// delegate type matches one sink helper field and one _Tvr20Events callback.
        /// </summary>
        public virtual extern event _Tvr20Events_EventMsgEventHandler EventMsg;
        public virtual extern event _Tvr20Events_AlarmStatusEventHandler AlarmStatus;
        public virtual extern event _Tvr20Events_TestCodeEventHandler TestCode;
        public virtual extern event _Tvr20Events_DblClickEventHandler DblClick;
        public virtual extern event _Tvr20Events_ClickEventHandler Click;
    }
}
