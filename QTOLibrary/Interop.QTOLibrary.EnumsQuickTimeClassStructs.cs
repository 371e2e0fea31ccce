/*
 * Declares the QuickTime COM interop surface: integer enums for matrix types, movie
 * characteristics, controller types and object classes; a COM-imported class whose members are
 * implemented by the runtime and forwarded to the native object; and two fixed-layout structs for
 * points and rectangles. The enum values and struct layouts cross the COM boundary unchanged, so
 * they must match what the native library expects.
 */
namespace QTOLibrary
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Members are listed alphabetically, not by value, so code must rely on the assigned numbers
    /// (0 through 6) and never on declaration position.
    /// </summary>
    public enum QTMatrixTypes
    {
        qtIdentityMatrixType = 0,
        qtLinearMatrixType = 4,
        qtLinearTranslateMatrixType = 5,
        qtPerspectiveMatrixType = 6,
        qtScaleMatrixType = 2,
        qtScaleTranslateMatrixType = 3,
        qtTranslateMatrixType = 1
    }

    /// <summary>
    /// No member has the value 0, so a default-initialized variable of this type matches no named
    /// characteristic.
    /// </summary>
    public enum QTMovieCharacteristicsEnum
    {
        qtMovieCharacteristicCanSendVideo = 1937138751,
        qtMovieCharacteristicCanStep = 1937010751,
        qtMovieCharacteristicHasAlternateLanguages = 1818324543,
        qtMovieCharacteristicHasAudio = 1700885107,
        qtMovieCharacteristicHasChapters = 1667788863,
        qtMovieCharacteristicHasDuration = 1685418559,
        qtMovieCharacteristicHasMPEG = 1835495487,
        qtMovieCharacteristicHasSkinData = 1936420415,
        qtMovieCharacteristicHasText = 1954051135,
        qtMovieCharacteristicHasVideo = 1702454643,
        qtMovieCharacteristicHasVideoFrameRate = 1986425407,
        qtMovieCharacteristicIsFastStart = 1718842431,
        qtMovieCharacteristicIsInteractive = 1064595321,
        qtMovieCharacteristicIsLiveStream = 1819505727,
        qtMovieCharacteristicIsLocal = 1819239231,
        qtMovieCharacteristicIsStoredStream = 1936946239,
        qtMovieCharacteristicIsStreaming = 1937011263,
        qtMovieCharacteristicIsVRMovie = 1769174642,
        qtMovieCharacteristicNonLinear = 1852598591,
        qtMovieCharacteristicProvidesKeyFocus = 1801812287
    }

    public enum QTMovieControllerTypesEnum
    {
        /// <summary>
        /// Zero is also what default(QTMovieControllerTypesEnum) yields, so an uninitialized field
        /// reads as this member.
        /// </summary>
        qtMovieControllerTypeDefault = 0,
        qtMovieControllerTypeNone = 1852796517,
        qtMovieControllerTypeQTVR = 1903457906,
        qtMovieControllerTypeQTVR1_0Object = 1937010273,
        qtMovieControllerTypeQTVR1_0Panorama = 1398042734,
        qtMovieControllerTypeStandard = 7566436
    }

    /// <summary>
    /// As with the characteristics enum, no member is 0, so a default value names no object class.
    /// </summary>
    public enum QTObjectClassesEnum
    {
        qtObjectClassExporter = 1702391924,
        qtObjectClassHotSpot = 1752395892,
        qtObjectClassMovie = 1836019574,
        qtObjectClassNode = 1852793957,
        qtObjectClassQuickTime = 1903454573,
        qtObjectClassSettings = 1886545254,
        qtObjectClassStream = 1937011309,
        qtObjectClassTrack = 1953653099
    }

    /// <summary>
    /// The GUID picks the native class the runtime creates; the source-interface string names one
    /// event interface, ended by the double null that list format needs.
    /// </summary>
    [ComImport, Guid("30063361-BAE0-480A-BF2B-417D18530A0D"), ComSourceInterfaces("QTOLibrary._IQTObjectEvents\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class QTQuickTimeClass : IQTQuickTime, QTQuickTime, _IQTObjectEvents_Event, _IQTEventCapture, _IQTBaseObjectPriv
    {
        /// <summary>
        /// A ref int passes the native side the address of that int, so a larger buffer is passed
        /// as a ref to its first element, with its size in valueBufferSize; outValueSize is read
        /// back after the call.
        /// </summary>
        [DispId(0xa1119), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void _GetObjectProperty([In] int propertyClass, [In] int propertyID, [In] int desiredFormat, [In, Out] ref int valueBuffer, [In] int valueBufferSize, [In, Out] ref int outValueSize, [In] ref int paramArray, [In] int paramArrayCount);
        [DispId(0xa111a), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void _SetObjectProperty([In] int propertyClass, [In] int propertyID, [In] int valueFormat, [In] ref int valueBuffer, [In] int valueBufferSize, [In] int valueFlags, [In] ref int paramArray, [In] int paramArrayCount);
        /// <summary>
        /// The DispId values are the dispatch IDs of late-bound calls, so changing one makes
        /// IDispatch callers reach a different member.
        /// </summary>
        [DispId(0x1007), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_ComponentVersion([In] int Type, [In] int SubType, [In] int Manufacturer);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void _FireErrorEvent([In] int ErrorCode);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern Error _GetErrorObject();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int _GetErrorHandlingOption();
        /// <summary>
        /// Cancel is in/out, so the value the caller passes may come back changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void _FireQTEvent([In] int MsgClass, [In] int MsgID, [In] int Flags, [In] int MsgRef, [In, Out] ref bool Cancel);
        /// <summary>
        /// Adding or removing a handler is forwarded by the runtime to the event interface named on
        /// the class.
        /// </summary>
        public virtual extern event _IQTObjectEvents_ErrorEventHandler Error;
        public virtual extern event _IQTObjectEvents_QTEventEventHandler QTEvent;
    }

    /// <summary>
    /// Sequential layout with Pack=4 and two ints gives an 8-byte struct with no padding, in field
    /// order.
    /// </summary>
    [Guid("334BEC9E-5090-429F-B976-A3762FC8A27A"), StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct QTPOINT
    {
        public int x;
        public int y;
    }

    [Guid("AA2F3A0A-92D7-49CE-AFD6-60F74EE92D36"), StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct QTRECT
    {
        /// <summary>
        /// The native side reads these four ints in this order as a 16-byte block, so reordering
        /// the fields changes which value it sees as which edge.
        /// </summary>
        public int left;
        public int top;
        public int right;
        public int bottom;
    }
}
