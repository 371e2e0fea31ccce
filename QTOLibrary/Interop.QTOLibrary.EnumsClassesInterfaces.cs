/*
 * Declares the managed view of a COM type library: integer enums that callers pass to native
 * objects, a fixed-layout listener record, coclass wrappers and dual interfaces whose methods have
 * no managed bodies. Each extern method is marked InternalCall with MethodCodeType.Runtime, so the
 * runtime forwards the call to the underlying COM object. Arguments are marshalled as the
 * MarshalAs attributes describe: BStr for strings, VARIANT for object parameters, interface
 * pointers for COM types, and IEnumVARIANT turned into IEnumerator for enumerations. Enum values
 * and DispIds cross the boundary unchanged as integers, so both must match the native side
 * exactly. Apart from the listener struct, no type here holds managed fields.
 */
namespace QTOLibrary {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;
    
    
    /// <summary>
    /// Fixed-layout record of four 32-bit ints, marshalled in declaration order with 4-byte
    /// packing, so it is 16 bytes with no padding; reordering or retyping a field changes what
    /// native code reads at each offset. Enum values are stored as plain int, so assigning a
    /// QTEventClassesEnum or QTEventIDsEnum member needs an explicit cast.
    /// </summary>
    [Guid("41CB181D-5877-4D2A-81F3-85CAB5306DB9")]
    [StructLayout(LayoutKind.Sequential, Pack=4)]
public struct QTEventListener {
        
        /// <summary>
        /// QTEventClassesEnum
        ///</summary>
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
        public int EventClass;
        
        /// <summary>
        /// QTEventIDsEnum
        ///</summary>
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
        public int EventID;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
        public int Flags;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
        public int Context;
    }

    /// <summary>
    /// Four contiguous options, 0 to 3. C# lets any int be cast to this enum without error, so a
    /// value read back from native code can fall outside these members.
    /// </summary>
    public enum QTErrorHandlingOptionsEnum {
        
        qtErrorHandlingSetErrorCodeOnly = 0,

        qtErrorHandlingFireErrorEvent = 1,

        qtErrorHandlingRaiseException = 2,

        qtErrorHandlingReturnErrorCode = 3,
    }
    
    /// <summary>
    /// IQTTrack's annotation methods take a plain int, not this enum, so a member must be cast
    /// before passing, for example (int)QTAnnotationsEnum.qtAnnotationAlbum gives 1634493037. All
    /// the values fit in a signed 32-bit int and must not be renumbered.
    /// </summary>
    public enum QTAnnotationsEnum {
        
        qtAnnotationArtwork = 1634890871,
        
        qtAnnotationAlbum = 1634493037,
        
        qtAnnotationArtist = 1634890867,
        
        qtAnnotationAuthor = 1635087464,
        
        qtAnnotationComments = 1668115828,
        
        qtAnnotationComposer = 1668246896,
        
        qtAnnotationCopyright = 1668313716,
        
        qtAnnotationDescription = 1684370275,
        
        qtAnnotationDirector = 1685352306,
        
        qtAnnotationGenre = 1734700658,
        
        qtAnnotationFullName = 1851878757,
        
        qtAnnotationInformation = 1768842863,
        
        qtAnnotationOriginalFormat = 1869769062,
        
        qtAnnotationOriginalSource = 1869769075,
        
        qtAnnotationPerformers = 1885696614,
        
        qtAnnotationProducer = 1886547812,
        
        qtAnnotationSoftware = 1936680564,
        
        qtAnnotationWriter = 2003989618,
    }
    
    /// <summary>
    /// qtConnectionSpeedIntranet is int.MaxValue, the largest value this int-based enum can hold,
    /// so it compares above every other member. The remaining members rise strictly in the listed
    /// order, for example 56Kbps is 5600 and 112Kbps is 11200.
    /// </summary>
    public enum QTConnectionsSpeedsEnum {
        qtConnectionSpeed28_8Kbps = 2800,
        
        qtConnectionSpeed56Kbps = 5600,
        
        qtConnectionSpeed112Kbps = 11200,
        
        qtConnectionSpeed256Kbps = 25600,
        
        qtConnectionSpeed384Kbps = 38400,
        
        qtConnectionSpeed512Kbps = 51200,
        
        qtConnectionSpeed768Kbps = 76800,
        
        qtConnectionSpeed1Mbps = 100000,
        
        qtConnectionSpeed1_5Mbps = 150000,
        
        qtConnectionSpeedIntranet = 2147483647,
    }
    
    /// <summary>
    /// Two members share numbers with QTEventObjectParametersEnum: qtEventClassStateChange equals
    /// qtEventParamLoadState (1937006964) and qtEventClassTemporal equals qtEventParamMovieTime
    /// (1953066341). A raw int therefore cannot be mapped back to one enum without knowing which
    /// one it came from.
    /// </summary>
    public enum QTEventClassesEnum {
        qtEventClassAudio = 1635083369,
        qtEventClassSpatial = 1936745317,
        qtEventClassStateChange = 1937006964,
        qtEventClassTemporal = 1953066341,
        qtEventClassApplicationRequest = 1634758764,
        qtEventClassProgress = 1886545779,
    }
    
    /// <summary>
    /// Several IDs reuse numbers from QTEventObjectParametersEnum: qtEventAudioMuteDidChange and
    /// qtEventParamAudioMute are both 1836414053, and the balance and rate members pair up the same
    /// way. Enum.GetName on the wrong enum type returns a different member's name for the same int.
    /// </summary>
    public enum QTEventIDsEnum {
        qtEventAudioVolumeDidChange = 1668706156,
        
        qtEventAudioMuteDidChange = 1836414053,
        
        qtEventAudioBalanceDidChange = 1650551923,
        
        qtEventSizeDidChange = 1936292453,
        
        qtEventRateWillChange = 1918989413,
        
        qtEventChapterListDidChange = 1667785072,
        
        qtEventCurrentChapterDidChange = 1668183405,
        
        qtEventLoadStateDidChange = 1819238756,
        
        qtEventMovieDidEnd = 1835363940,
        
        qtEventMovieSelectionDidChange = 1936024424,
        
        qtEventMovieWasEdited = 1701079412,
        
        qtEventTimeWillChange = 1668573549,
        
        qtEventEnterFullScreenRequest = 1718839151,
        
        qtEventExitFullScreenRequest = 1718838648,
        
        qtEventCloseWindowRequest = 1668050803,
        
        qtEventLinkToURLRequest = 1819636332,
        
        qtEventShowStatusStringRequest = 1937011827,
        
        qtEventShowMessageStringRequest = 1936552807,
        
        qtEventGetNextURLRequest = 1852143732,
        
        qtEventExportProgress = 1702391924,
    }
    
    /// <summary>
    /// These are the IDs GetParam on QTEventObjectClass takes. GetParam marshals the result back as
    /// a VARIANT, so the managed type of each parameter's value depends on what the native side
    /// stores.
    /// </summary>
    public enum QTEventObjectParametersEnum {
        qtEventParamAudioVolume = 1987013741,
        
        qtEventParamAudioMute = 1836414053,
        
        qtEventParamAudioBalance = 1650551923,
        
        qtEventParamMovieTime = 1953066341,
        
        qtEventParamMovieRate = 1918989413,
        
        qtEventParamStatusString = 1937012083,
        
        qtEventParamStatusCode = 1935896420,
        
        qtEventParamMessageString = 1836282994,
        
        qtEventParamURL = 1970433119,
        
        qtEventParamLoadState = 1937006964,
        
        qtEventParamSelectionStart = 1936026739,
        
        qtEventParamSelectionDuration = 1936026724,
        
        qtEventParamChapterIndex = 1853189474,
        
        qtEventParamAmount = 1634561652,
    }
    
    /// <summary>
    /// Each nonzero member is a distinct power of two, so members combine with bitwise OR. For
    /// example, CaseSensitive | WrapAround is 2 | 8 = 10, and the four high options start at 65536
    /// and leave the low bits free. qtFindTextDefaultFlags is 0, the empty combination.
    /// </summary>
    public enum QTFindTextFlagsEnum {
        qtFindTextFlagCaseSensitive = 2,
        
        qtFindTextFlagReverseSearch = 4,
        
        qtFindTextFlagWrapAround = 8,
        
        qtFindTextDontGoToFoundTime = 65536,
        
        qtFindTextDontHiliteFoundText = 131072,
        
        qtFindTextOneTrackOnly = 262144,
        
        qtFindTextEnabledTracksOnly = 524288,
        
        qtFindTextDefaultFlags = 0,
    }
    
    /// <summary>
    /// Coclass wrapper with no managed state. ClassInterfaceType.None means it exposes only the
    /// interfaces it lists, and every extern method below is dispatched by the runtime to the
    /// native object.
    /// </summary>
    [ComImport()]
    [Guid("0098D378-843B-41A7-A261-77390BF749FA")]
    [ClassInterface(ClassInterfaceType.None)]
    public class QTChapterClass : IQTChapter, QTChapter {
        
        /// <summary>
        /// valueBuffer and outValueSize are In/Out by-ref ints, so native code receives the
        /// addresses of the caller's variables and whatever it writes there is copied back after
        /// the call. paramArray is by-ref but In only, so native changes to it are not returned.
        /// The size and count arguments travel separately by value.
        /// </summary>
        [DispId(659737)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void _GetObjectProperty([In()] int propertyClass, [In()] int propertyID, [In()] int desiredFormat, [In()] [Out()] ref int valueBuffer, [In()] int valueBufferSize, [In()] [Out()] ref int outValueSize, [In()] ref int paramArray, [In()] int paramArrayCount);
        
        /// <summary>
        /// Unlike the getter, valueBuffer here is In only, so native code reads the caller's int
        /// but nothing is copied back; valueFlags is passed straight through as an int.
        /// </summary>
        [DispId(659738)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void _SetObjectProperty([In()] int propertyClass, [In()] int propertyID, [In()] int valueFormat, [In()] ref int valueBuffer, [In()] int valueBufferSize, [In()] int valueFlags, [In()] ref int paramArray, [In()] int paramArrayCount);
    }
    
    [ComImport()]
    [Guid("841EC59E-226D-4D9A-AC1B-2E8AB594B6C7")]
    [ClassInterface(ClassInterfaceType.None)]
    public class QTChaptersClass : IQTChapters, QTChapters, System.Collections.IEnumerable {
        
        /// <summary>
        /// DispId -4 is the standard COM DISPID_NEWENUM. EnumeratorToEnumVariantMarshaler wraps the
        /// returned IEnumVARIANT in a managed IEnumerator, which is what lets foreach walk the
        /// collection. Items come out as object and must be cast.
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }
    
    [ComImport()]
    [Guid("200C1EF3-9EB9-4FC7-BF55-46F19EBDF96A")]
    [ClassInterface(ClassInterfaceType.None)]
    public class QTEventListenersClass : IQTEventListeners, QTEventListeners {
        
        /// <summary>
        /// EventClass and EventID go across as their underlying int values. Flags and Context are
        /// object parameters marshalled as VARIANT and marked Optional, so C# callers may omit
        /// them, or pass a boxed value or null explicitly.
        /// </summary>
        [DispId(659457)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Add([In()] QTEventClassesEnum EventClass, [In()] QTEventIDsEnum EventID, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Flags, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Context);
        
        /// <summary>
        /// Takes only the class and ID pair, unlike Add, which also carries Flags and Context.
        /// </summary>
        [DispId(659458)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Remove([In()] QTEventClassesEnum EventClass, [In()] QTEventIDsEnum EventID);
        
        [DispId(659459)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RemoveAll();
    }
    
    [ComImport()]
    [Guid("4BD4ADEE-26BB-4874-9FC7-EA835F91ACED")]
    [ClassInterface(ClassInterfaceType.None)]
    public class QTEventObjectClass : IQTEventObject, QTEventObject {
        
        /// <summary>
        /// The result is a VARIANT unwrapped into object, so its runtime type depends on the
        /// parameter asked for and should be checked before casting.
        /// </summary>
        [DispId(659464)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetParam([In()] QTEventObjectParametersEnum ParameterID);
        
        /// <summary>
        /// Returned as a COM interface pointer wrapped for managed use, not as a VARIANT like
        /// GetParam.
        /// </summary>
        [DispId(659465)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CFObject GetParams();
    }
    
    [ComImport()]
    [Guid("E46C7ED1-C750-4C41-A8BB-A0EE2B87C5C9")]
    [ClassInterface(ClassInterfaceType.None)]
    public class QTExporterClass : IQTExporter, QTExporter {
        
        /// <summary>
        /// Same marshalling as the chapter class: valueBuffer and outValueSize are copied back
        /// after the call, and paramArray is not.
        /// </summary>
        [DispId(659737)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void _GetObjectProperty([In()] int propertyClass, [In()] int propertyID, [In()] int desiredFormat, [In()] [Out()] ref int valueBuffer, [In()] int valueBufferSize, [In()] [Out()] ref int outValueSize, [In()] ref int paramArray, [In()] int paramArrayCount);
        
        [DispId(659738)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void _SetObjectProperty([In()] int propertyClass, [In()] int propertyID, [In()] int valueFormat, [In()] ref int valueBuffer, [In()] int valueBufferSize, [In()] int valueFlags, [In()] ref int paramArray, [In()] int paramArrayCount);
        
        /// <summary>
        /// Any object implementing IQTObject is accepted and passed to native code as an interface
        /// pointer.
        /// </summary>
        [DispId(659458)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetDataSource([In()] [MarshalAs(UnmanagedType.Interface)] IQTObject pDataSource);
        
        /// <summary>
        /// ShowSettingsDialog, ShowExportDialog, BeginExport and CancelExport use DispIds 8193 to
        /// 8196, a separate range from the 659xxx IDs above. Late-bound callers depend on these
        /// exact numbers.
        /// </summary>
        [DispId(8193)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ShowSettingsDialog();
        
        [DispId(8194)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ShowExportDialog();
        
        [DispId(8195)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void BeginExport();
        
        [DispId(8196)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CancelExport();
    }
    
    [ComImport()]
    [Guid("89D8BDCD-9C5F-4574-B578-8E23F9CBDD95")]
    [ClassInterface(ClassInterfaceType.None)]
    public class QTExportersClass : IQTExporters, QTExporters, System.Collections.IEnumerable {
        
        /// <summary>
        /// Same DISPID_NEWENUM enumerator as the chapters collection, so foreach works over
        /// exporters.
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Item is marshalled as a VARIANT, so any boxed value or COM object can be passed. Which
        /// kinds the native side accepts is decided there.
        /// </summary>
        [DispId(659458)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Remove([In()] [MarshalAs(UnmanagedType.Struct)] object Item);
        
        [DispId(659457)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Add();
    }
    
    [ComImport()]
    [Guid("69B51ED1-7975-4EF5-A494-8C683A091790")]
    [ClassInterface(ClassInterfaceType.None)]
    public class QTHotspotClass : IQTHotspot, QTHotspot {
        
        /// <summary>
        /// Same By-ref In/Out marshalling as the chapter class's property getter.
        /// </summary>
        [DispId(659737)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void _GetObjectProperty([In()] int propertyClass, [In()] int propertyID, [In()] int desiredFormat, [In()] [Out()] ref int valueBuffer, [In()] int valueBufferSize, [In()] [Out()] ref int outValueSize, [In()] ref int paramArray, [In()] int paramArrayCount);
        
        [DispId(659738)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void _SetObjectProperty([In()] int propertyClass, [In()] int propertyID, [In()] int valueFormat, [In()] ref int valueBuffer, [In()] int valueBufferSize, [In()] int valueFlags, [In()] ref int paramArray, [In()] int paramArrayCount);
    }
    
    [ComImport()]
    [Guid("6F1F8C67-9046-4AAB-B199-9D95119568DF")]
    [ClassInterface(ClassInterfaceType.None)]
    public class QTHotspotsClass : IQTHotspots, QTHotspots, System.Collections.IEnumerable {
        
        /// <summary>
        /// Enumerator exposed through DISPID_NEWENUM and the IEnumVARIANT marshaler, so hotspots
        /// can be walked with foreach.
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// FCanCreate marks a class that can be created directly.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport()]
    [Guid("A882BDEE-BD01-4B16-9EAF-04B74A43DF7C")]
    [ClassInterface(ClassInterfaceType.None)]
    public class QTMatrixClass : IQTMatrix, QTMatrix {
        
        [DispId(659457)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetIdentity();
        
        /// <summary>
        /// Offsets are 32-bit floats passed by value, so double values must be narrowed with a
        /// cast.
        /// </summary>
        [DispId(659458)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Translate([In()] float OffsetX, [In()] float OffsetY);
        
        /// <summary>
        /// Rotate, SetScale and Skew each take an About point as two floats after their own
        /// arguments, all passed by value.
        /// </summary>
        [DispId(659459)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Rotate([In()] float Degrees, [In()] float AboutX, [In()] float AboutY);
        
        [DispId(659460)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetScale([In()] float ScaleX, [In()] float ScaleY, [In()] float AboutX, [In()] float AboutY);
        
        [DispId(659461)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Skew([In()] float SkewX, [In()] float SkewY, [In()] float AboutX, [In()] float AboutY);
        
        /// <summary>
        /// Both rectangles are passed by reference but marked In only, so native code reads the
        /// caller's QTRECT structs and nothing it changes is copied back.
        /// </summary>
        [DispId(659462)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RectToRect([In()] ref QTRECT SourceRect, [In()] ref QTRECT DestRect);
        
        /// <summary>
        /// The matrix elements come back as a VARIANT unwrapped into object, so the actual managed
        /// type must be checked before casting.
        /// </summary>
        [DispId(659463)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetElements();
        
        /// <summary>
        /// pArray is marshalled as a VARIANT; a managed array placed in it is converted to a
        /// SAFEARRAY by the interop marshaller.
        /// </summary>
        [DispId(659464)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetElements([In()] [MarshalAs(UnmanagedType.Struct)] object pArray);
    }
    
    /// <summary>
    /// A dual, dispatchable interface. For a ComImport interface the declaration order fixes the
    /// vtable slots, so members must not be reordered, added in the middle or removed.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [ComImport()]
    [Guid("7B63E33C-76F2-4891-A920-FBF4D91EE33F")]
    public interface IQTTrack : IQTObject {
        
        [DispId(659737)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void _GetObjectProperty([In()] int propertyClass, [In()] int propertyID, [In()] int desiredFormat, [In()] [Out()] ref int valueBuffer, [In()] int valueBufferSize, [In()] [Out()] ref int outValueSize, [In()] ref int paramArray, [In()] int paramArrayCount);
        
        [DispId(659738)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void _SetObjectProperty([In()] int propertyClass, [In()] int propertyID, [In()] int valueFormat, [In()] ref int valueBuffer, [In()] int valueBufferSize, [In()] int valueFlags, [In()] ref int paramArray, [In()] int paramArrayCount);
        
        /// <summary>
        /// Getter and setter pairs share one DispId (1001 here, then 1008 and 1034 below), which is
        /// how IDispatch exposes one property with both accessors. Because they are declared as
        /// methods, C# callers invoke get_ and set_ directly rather than through property syntax.
        /// </summary>
        [DispId(1001)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Annotation([In()] int annotationID);
        
        /// <summary>
        /// pVal is marshalled as a BSTR, and annotationID stays a raw int.
        /// </summary>
        [DispId(1001)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_Annotation([In()] int annotationID, [In()] [MarshalAs(UnmanagedType.BStr)] string pVal);
        
        /// <summary>
        /// QTPOINT is returned by value, so the caller gets its own copy of the struct.
        /// </summary>
        [DispId(1008)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        QTPOINT get_Dimensions();
        
        /// <summary>
        /// Passed by reference but In only, so native changes to pVal are not copied back to the
        /// caller.
        /// </summary>
        [DispId(1008)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_Dimensions([In()] ref QTPOINT pVal);
        
        [DispId(1015)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool get_HasCharacteristic([In()] QTTrackCharacteristicsEnum characteristicID);
        
        [DispId(1034)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        QTRECT get_Rectangle();
        
        /// <summary>
        /// Same In-only by-ref passing as set_Dimensions, here for a QTRECT.
        /// </summary>
        [DispId(1034)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_Rectangle([In()] ref QTRECT pVal);
        
        /// <summary>
        /// Takes a raw int ID, like the annotation getter and setter above.
        /// </summary>
        [DispId(1035)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RemoveAnnotation([In()] int id);
    }
    
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [ComImport()]
    [Guid("0C1EACCD-B10C-4930-83EB-F147E69F5572")]
    public interface IQTTracks : System.Collections.IEnumerable {
        
        /// <summary>
        /// Redeclared with new so the COM version, with DispId -4 and the IEnumVARIANT marshaler,
        /// hides the GetEnumerator inherited from IEnumerable in this interface's vtable.
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Item is marshalled as a VARIANT, so the caller may pass any boxed value or COM object.
        /// </summary>
        [DispId(659458)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Remove([In()] [MarshalAs(UnmanagedType.Struct)] object Item);
    }
    
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [ComImport()]
    [Guid("3CEAE58F-44BD-4905-96DC-971D72780878")]
    public interface IQTUtils {
        
        /// <summary>
        /// fcc is passed as an int and the result comes back as a BSTR string; StringToFourCharCode
        /// takes a BSTR and returns an int.
        /// </summary>
        [DispId(659457)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string FourCharCodeToString([In()] int fcc);
        
        [DispId(659458)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int StringToFourCharCode([In()] [MarshalAs(UnmanagedType.BStr)] string strFCC);
        
        /// <summary>
        /// Both the argument and the result are plain 32-bit ints, passed by value.
        /// </summary>
        [DispId(659459)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int QTErrorFromErrorCode([In()] int ErrorCode);
    }
    
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [ComImport()]
    [Guid("B12C3545-BBDE-4664-A4C4-806FE12F15C3")]
    public interface IQTVRNode : IQTObject {
        
        /// <summary>
        /// Same property getter marshalling as on IQTTrack: valueBuffer and outValueSize are copied
        /// back after the call, and paramArray is not.
        /// </summary>
        [DispId(659737)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void _GetObjectProperty([In()] int propertyClass, [In()] int propertyID, [In()] int desiredFormat, [In()] [Out()] ref int valueBuffer, [In()] int valueBufferSize, [In()] [Out()] ref int outValueSize, [In()] ref int paramArray, [In()] int paramArrayCount);
        
        [DispId(659738)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void _SetObjectProperty([In()] int propertyClass, [In()] int propertyID, [In()] int valueFormat, [In()] ref int valueBuffer, [In()] int valueBufferSize, [In()] int valueFlags, [In()] ref int paramArray, [In()] int paramArrayCount);
    }
    
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [ComImport()]
    [Guid("5F3B7CC7-CA8A-4F35-AC3C-D9DD0CC7D729")]
    public interface IQTVRNodes : System.Collections.IEnumerable {
        
        /// <summary>
        /// Redeclared with new, as on IQTTracks, so the COM enumerator hides the inherited
        /// IEnumerable one and foreach works over the nodes.
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        new System.Collections.IEnumerator GetEnumerator();
    }
}
