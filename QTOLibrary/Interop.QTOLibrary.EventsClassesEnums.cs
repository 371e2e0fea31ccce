/*
 * Declares the managed views of a COM component's interfaces, classes and enums so that .NET code
 * can call into it and receive its events. The interfaces marked IUnknown are reached by vtable
 * slot, while _IQTObjectEvents is a dispatch interface reached by DispId. Its QTEvent and Error
 * methods share their signatures with the two delegate types, so managed handlers can subscribe to
 * those events. Each ComImport class pairs a CLSID with extern InternalCall members that the
 * runtime forwards to the live COM object. The enums supply the integer codes those calls take.
 * Warning 1591 (missing XML doc comment) is disabled for every public member here and restored
 * after the namespace.
 */
#pragma warning disable 1591

namespace QTOLibrary
{
    // Delegate wrapper for the event '_IQTObjectEvents::Error'
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IQTObjectEvents_ErrorEventHandler(int ErrorCode);

    /// <summary>
    /// The interface is IUnknown-based, so the runtime calls each method by its position in the
    /// vtable, not by name. Reordering, inserting or removing a member shifts every later slot and
    /// sends calls to the wrong native function.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.GuidAttribute("EB0DCF74-D462-4FF6-855C-C40BB17CB8DA")]
    public interface _IQTBaseObjectPriv
    {
        /// <summary>
        /// The error code goes to the native object unchanged. The InAttribute only documents the
        /// direction, because a by-value int is marshaled in-only anyway.
        /// </summary>
        void _FireErrorEvent([System.Runtime.InteropServices.InAttribute()] int ErrorCode);
        /// <summary>
        /// The returned COM pointer is marshaled as an interface and wrapped in a runtime callable
        /// wrapper that implements Error.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Error _GetErrorObject();
        /// <summary>
        /// The value comes back as a plain int. Its meaning is defined by the native side, not by
        /// any enum in this file.
        /// </summary>
        int _GetErrorHandlingOption();
        
        /// <summary>
        /// Cancel is passed by reference with both In and Out, so the native side sees the caller's
        /// starting value and the caller sees whatever value the native side leaves. Unlike the
        /// event method, this one passes MsgRef as an int rather than a QTEventObject.
        /// </summary>
        void _FireQTEvent([System.Runtime.InteropServices.InAttribute()] int MsgClass, [System.Runtime.InteropServices.InAttribute()] int MsgID, [System.Runtime.InteropServices.InAttribute()] int Flags, [System.Runtime.InteropServices.InAttribute()] int MsgRef, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref bool Cancel);
    }

    // Delegate wrapper for the event '_IQTObjectEvents::QTEvent'
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IQTObjectEvents_QTEventEventHandler([System.Runtime.InteropServices.InAttribute()] int EventClass, [System.Runtime.InteropServices.InAttribute()] int EventID, [System.Runtime.InteropServices.InAttribute()] int Flags, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] QTEventObject EventObject, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref bool Cancel);

    /// <summary>
    /// This is also vtable-bound through IUnknown, so member order must match the native interface
    /// exactly.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.GuidAttribute("B3C1F670-4DB1-4508-82C8-8C125D39C7A8")]
    public interface _IQTControlFireEvent
    {
        /// <summary>
        /// The parameters match _IQTObjectEvents.QTEvent one for one, which lets a call here be
        /// relayed to event sinks without converting anything. A handler that sets Cancel to true
        /// has that value copied back to the caller.
        /// </summary>
        void _Fire_QTEvent([System.Runtime.InteropServices.InAttribute()] int EventClass, [System.Runtime.InteropServices.InAttribute()] int EventID, [System.Runtime.InteropServices.InAttribute()] int Flags, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] QTEventObject EventObject, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref bool Cancel);
        /// <summary>
        /// Origin has no InAttribute, but as a by-value int it still only travels from caller to
        /// callee.
        /// </summary>
        void _Fire_Error([System.Runtime.InteropServices.InAttribute()] int ErrorCode, int Origin);
    }

    /// <summary>
    /// The InterfaceIsIDispatch and FDispatchable attributes make this a pure dispatch interface:
    /// events arrive through IDispatch.Invoke and are matched by DispId, so the ids, not the member
    /// order, must agree with the native event source.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("706BC692-B613-4B6E-97E7-2C2104C1D06E")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface _IQTObjectEvents
    {
        /// <summary>
        /// DispId 1 routes the native QTEvent notification here. The EventObject interface pointer
        /// is wrapped for managed use, and Cancel is round-tripped so a sink can veto the event.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void QTEvent([System.Runtime.InteropServices.InAttribute()] int EventClass, [System.Runtime.InteropServices.InAttribute()] int EventID, [System.Runtime.InteropServices.InAttribute()] int Flags, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] QTEventObject EventObject, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref bool Cancel);
        
        /// <summary>
        /// DispId 2 routes the native error notification here, with only the integer code.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void Error(int ErrorCode);
    }
    
    /// <summary>
    /// The Guid on a ComImport class is the CLSID the runtime uses to create or identify the COM
    /// object. ClassInterfaceType.None means no extra class interface is generated, so members are
    /// reached only through the listed interfaces.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("2063DEEB-6B23-40FD-AE0E-49C4FD41AA35")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class QTSettingsClass : IQTSettings, QTSettings
    {
        
        /// <summary>
        /// The value comes back through valueBuffer and outValueSize, both marked In and Out.
        /// Because ref int passes only the address of one int, valueBufferSize tells the native
        /// side how much room the caller provided, and paramArray with paramArrayCount passes extra
        /// arguments the same way. The same DispId, 659737, is used on every class here that has
        /// this method.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(659737)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void _GetObjectProperty([System.Runtime.InteropServices.InAttribute()] int propertyClass, [System.Runtime.InteropServices.InAttribute()] int propertyID, [System.Runtime.InteropServices.InAttribute()] int desiredFormat, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int valueBuffer, [System.Runtime.InteropServices.InAttribute()] int valueBufferSize, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int outValueSize, [System.Runtime.InteropServices.InAttribute()] ref int paramArray, [System.Runtime.InteropServices.InAttribute()] int paramArrayCount) ;
        /// <summary>
        /// This mirrors _GetObjectProperty, but valueBuffer is in-only, so nothing is copied back.
        /// valueFlags is passed through as a raw int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(659738)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void _SetObjectProperty([System.Runtime.InteropServices.InAttribute()] int propertyClass, [System.Runtime.InteropServices.InAttribute()] int propertyID, [System.Runtime.InteropServices.InAttribute()] int valueFormat, [System.Runtime.InteropServices.InAttribute()] ref int valueBuffer, [System.Runtime.InteropServices.InAttribute()] int valueBufferSize, [System.Runtime.InteropServices.InAttribute()] int valueFlags, [System.Runtime.InteropServices.InAttribute()] ref int paramArray, [System.Runtime.InteropServices.InAttribute()] int paramArrayCount);

        /// <summary>
        /// get_MediaKey and set_MediaKey share DispId 659475, which makes them the get and put
        /// halves of one property indexed by keyName. The result arrives as a BSTR and is converted
        /// to a managed string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(659475)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_MediaKey([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string keyName);
        /// <summary>
        /// Both keyName and pVal are marshaled as BSTRs. Through a dispatch call, the shared DispId
        /// picks the property-put path rather than the get.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(659475)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_MediaKey([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string keyName, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string pVal);

        /// <summary>
        /// UnmanagedType.Struct on an object parameter marshals it as a VARIANT, so any boxed value
        /// can be passed. OptionalAttribute lets callers omit the argument.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(659476)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void EmptyDownloadCache([System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.InAttribute()] object inFlags);

        /// <summary>
        /// keyName is sent as a BSTR. This is a plain method with its own DispId, separate from the
        /// MediaKey property.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(659477)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DeleteMediaKey([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string keyName);
    }
    
    /// <summary>
    /// Besides IQTTrack and QTTrack, the class also implements IQTObject. The property accessors at
    /// the end of the class are its explicit implementations, so they are reachable only through an
    /// IQTObject reference.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("77CC2139-8CC0-4528-91FC-F91154554A37")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class QTTrackClass : IQTTrack, QTTrack, IQTObject
    {
        
        /// <summary>
        /// This is the same get contract as on the other classes: the caller supplies a buffer
        /// address and its size, and the native side reports in outValueSize how much it wrote.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(659737)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void _GetObjectProperty([System.Runtime.InteropServices.InAttribute()] int propertyClass, [System.Runtime.InteropServices.InAttribute()] int propertyID, [System.Runtime.InteropServices.InAttribute()] int desiredFormat, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int valueBuffer, [System.Runtime.InteropServices.InAttribute()] int valueBufferSize, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int outValueSize, [System.Runtime.InteropServices.InAttribute()] ref int paramArray, [System.Runtime.InteropServices.InAttribute()] int paramArrayCount) ;
        /// <summary>
        /// This is the set counterpart of _GetObjectProperty. valueBuffer and paramArray are input
        /// only.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(659738)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void _SetObjectProperty([System.Runtime.InteropServices.InAttribute()] int propertyClass, [System.Runtime.InteropServices.InAttribute()] int propertyID, [System.Runtime.InteropServices.InAttribute()] int valueFormat, [System.Runtime.InteropServices.InAttribute()] ref int valueBuffer, [System.Runtime.InteropServices.InAttribute()] int valueBufferSize, [System.Runtime.InteropServices.InAttribute()] int valueFlags, [System.Runtime.InteropServices.InAttribute()] ref int paramArray, [System.Runtime.InteropServices.InAttribute()] int paramArrayCount);

        /// <summary>
        /// get_Annotation and set_Annotation share DispId 1001, forming one property indexed by the
        /// integer annotationID, with the value carried as a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1001)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_Annotation([System.Runtime.InteropServices.InAttribute()] int annotationID);
        /// <summary>
        /// Setting writes pVal under annotationID. RemoveAnnotation is the separate call that takes
        /// an id and removes it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1001)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_Annotation([System.Runtime.InteropServices.InAttribute()] int annotationID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string pVal);

        /// <summary>
        /// QTPOINT is returned by value, so the caller gets a copy, and changing its fields does
        /// not affect the track until it is passed to set_Dimensions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1008)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern QTPOINT get_Dimensions();
        /// <summary>
        /// The struct is passed by address because of ref, but In-only marshaling means no changes
        /// made on the native side are copied back into the caller's variable.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1008)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_Dimensions([System.Runtime.InteropServices.InAttribute()] ref QTPOINT pVal);

        /// <summary>
        /// The argument is one member of QTTrackCharacteristicsEnum, marshaled as its underlying
        /// int. The bool result is the native answer for that single characteristic.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1015)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool get_HasCharacteristic([System.Runtime.InteropServices.InAttribute()] QTTrackCharacteristicsEnum characteristicID);

        /// <summary>
        /// get_Rectangle and set_Rectangle share DispId 1034 and form one QTRECT property. The
        /// getter returns a copy.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1034)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern QTRECT get_Rectangle();
        /// <summary>
        /// Like set_Dimensions, the rectangle goes by reference but only inward.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1034)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_Rectangle([System.Runtime.InteropServices.InAttribute()] ref QTRECT pVal);

        /// <summary>
        /// The id passes as a plain int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1035)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RemoveAnnotation([System.Runtime.InteropServices.InAttribute()] int id);
        
        /// <summary>
        /// This explicit IQTObject implementation carries no DispId of its own. Calls through
        /// IQTObject are forwarded by the runtime using that interface's declaration, with the same
        /// parameter layout as the public method above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void IQTObject._GetObjectProperty([System.Runtime.InteropServices.InAttribute()] int propertyClass, [System.Runtime.InteropServices.InAttribute()] int propertyID, [System.Runtime.InteropServices.InAttribute()] int desiredFormat, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int valueBuffer, [System.Runtime.InteropServices.InAttribute()] int valueBufferSize, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int outValueSize, [System.Runtime.InteropServices.InAttribute()] ref int paramArray, [System.Runtime.InteropServices.InAttribute()] int paramArrayCount) ;
        /// <summary>
        /// This is the explicit IQTObject version of the setter, with the same in-only buffer rules
        /// as the public _SetObjectProperty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void IQTObject._SetObjectProperty([System.Runtime.InteropServices.InAttribute()] int propertyClass, [System.Runtime.InteropServices.InAttribute()] int propertyID, [System.Runtime.InteropServices.InAttribute()] int valueFormat, [System.Runtime.InteropServices.InAttribute()] ref int valueBuffer, [System.Runtime.InteropServices.InAttribute()] int valueBufferSize, [System.Runtime.InteropServices.InAttribute()] int valueFlags, [System.Runtime.InteropServices.InAttribute()] ref int paramArray, [System.Runtime.InteropServices.InAttribute()] int paramArrayCount);
    }
    
    /// <summary>
    /// Implementing System.Collections.IEnumerable lets managed code walk the collection with
    /// foreach. Each item comes out typed as object and has to be cast.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("D428018D-8748-4E6B-A934-0C2DC5DE8382")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class QTVRNodesClass : IQTVRNodes, QTVRNodes, System.Collections.IEnumerable
    {
        
        /// <summary>
        /// DispId -4 is the standard COM id for a collection's new-enumerator member.
        /// EnumeratorToEnumVariantMarshaler wraps the native IEnumVARIANT as a managed IEnumerator,
        /// so MoveNext and Current call into the native enumerator.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, C" +
            "ustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d" +
            "50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator() ;
    }
    
    /// <summary>
    /// The class exposes only the generic property accessors declared below, reached through
    /// IQTStream and QTStream.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("41E7F020-A9DF-4C2E-A063-E0945AF5CFE3")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class QTStreamClass : IQTStream, QTStream
    {
        
        /// <summary>
        /// This is the same buffer-and-size get contract and DispId as on the other classes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(659737)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void _GetObjectProperty([System.Runtime.InteropServices.InAttribute()] int propertyClass, [System.Runtime.InteropServices.InAttribute()] int propertyID, [System.Runtime.InteropServices.InAttribute()] int desiredFormat, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int valueBuffer, [System.Runtime.InteropServices.InAttribute()] int valueBufferSize, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int outValueSize, [System.Runtime.InteropServices.InAttribute()] ref int paramArray, [System.Runtime.InteropServices.InAttribute()] int paramArrayCount) ;
        /// <summary>
        /// This is the same in-only set contract and DispId as on the other classes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(659738)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void _SetObjectProperty([System.Runtime.InteropServices.InAttribute()] int propertyClass, [System.Runtime.InteropServices.InAttribute()] int propertyID, [System.Runtime.InteropServices.InAttribute()] int valueFormat, [System.Runtime.InteropServices.InAttribute()] ref int valueBuffer, [System.Runtime.InteropServices.InAttribute()] int valueBufferSize, [System.Runtime.InteropServices.InAttribute()] int valueFlags, [System.Runtime.InteropServices.InAttribute()] ref int paramArray, [System.Runtime.InteropServices.InAttribute()] int paramArrayCount);
    }
    
    /// <summary>
    /// This is an enumerable collection wrapper with the same pattern as QTVRNodesClass.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("2684CAD6-07AE-4B04-A0DC-330729B26255")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class QTStreamsClass : IQTStreams, QTStreams, System.Collections.IEnumerable
    {
        
        /// <summary>
        /// The native IEnumVARIANT is wrapped as a managed IEnumerator through DispId -4 and the
        /// custom marshaler.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, C" +
            "ustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d" +
            "50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator() ;
    }
    
    /// <summary>
    /// Like QTStreamClass, it exposes only the generic property get and set pair.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("8BD76371-A323-44BE-96C6-6568BC5D5BEE")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class QTVRNodeClass : IQTVRNode, QTVRNode
    {
        
        /// <summary>
        /// This is the same get contract, with DispId 659737.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(659737)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void _GetObjectProperty([System.Runtime.InteropServices.InAttribute()] int propertyClass, [System.Runtime.InteropServices.InAttribute()] int propertyID, [System.Runtime.InteropServices.InAttribute()] int desiredFormat, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int valueBuffer, [System.Runtime.InteropServices.InAttribute()] int valueBufferSize, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int outValueSize, [System.Runtime.InteropServices.InAttribute()] ref int paramArray, [System.Runtime.InteropServices.InAttribute()] int paramArrayCount) ;
        /// <summary>
        /// This is the same set contract, with DispId 659738.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(659738)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void _SetObjectProperty([System.Runtime.InteropServices.InAttribute()] int propertyClass, [System.Runtime.InteropServices.InAttribute()] int propertyID, [System.Runtime.InteropServices.InAttribute()] int valueFormat, [System.Runtime.InteropServices.InAttribute()] ref int valueBuffer, [System.Runtime.InteropServices.InAttribute()] int valueBufferSize, [System.Runtime.InteropServices.InAttribute()] int valueFlags, [System.Runtime.InteropServices.InAttribute()] ref int paramArray, [System.Runtime.InteropServices.InAttribute()] int paramArrayCount);
    }

    /// <summary>
    /// The members are passed as ints to QTTrackClass.get_HasCharacteristic. The values are opaque
    /// codes that must match the native side exactly, so changing or renumbering one sends a
    /// different request.
    /// </summary>
    public enum QTTrackCharacteristicsEnum
    {
        qtTrackCharacteristicHasVideo = 1702454643,
        qtTrackCharacteristicIsInteractive = 1064595321,
        qtTrackCharacteristicIsStreaming = 1937011263,
        qtTrackCharacteristicHasAudio = 1700885107,
        qtTrackCharacteristicHasDuration = 1685418559,
        qtTrackCharacteristicHasText = 1954051135,
        qtTrackCharacteristicCanSendVideo = 1937138751,
        qtTrackCharacteristicNonLinear = 1852598591,
        qtTrackCharacteristicCanStep = 1937010751,
        qtTrackCharacteristicHasSkinData = 1936420415,
        qtTrackCharacteristicProvidesKeyFocus = 1801812287,
        qtTrackCharacteristicHasVideoFrameRate = 1986425407,
        qtTrackCharacteristicHasMPEG = 1835495487,
    }
    
    /// <summary>
    /// Like the other collection classes it can be enumerated, and it also offers Remove.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("FB097A8B-16D5-43D2-B250-7255C5A89FA3")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class QTTracksClass : IQTTracks, QTTracks, System.Collections.IEnumerable
    {
        
        /// <summary>
        /// This uses the same DispId -4 enumerator bridge, so foreach over the tracks yields object
        /// items that have to be cast.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, C" +
            "ustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d" +
            "50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator() ;

        /// <summary>
        /// Item is marshaled as a VARIANT, so the caller can pass any boxed value. DispId 659458 is
        /// also used by QTUtilsClass.StringToFourCharCode, which causes no clash because dispatch
        /// ids are scoped to each interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(659458)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Remove([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.InAttribute()] object Item);
    }

    /// <summary>
    /// The values are sent as ints. Blend (32) and DitherCopy (64) are single bits, while 256
    /// through 261 are consecutive codes, so OR-ing members together does not produce another
    /// listed member.
    /// </summary>
    public enum QTTransferModesEnum
    {
        qtTransferModeNone = 0,
        qtTransferModeBlend = 32,
        qtTransferModeDitherCopy = 64,
        qtTransferModeStraightAlpha = 256,
        qtTransferModePreWhiteAlpha = 257,
        qtTransferModePreBlackAlpha = 258,
        qtTransferModeComposition = 259,
        qtTransferModeStraightAlphaBlend = 260,
        qtTransferModePreMulColorAlpha = 261,
    }
    
    /// <summary>
    /// FCanCreate marks this coclass as creatable in the type library flags, which no other class
    /// here carries. A new QTUtilsClass() asks COM to create the object by the CLSID in its Guid.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("C69EBBD4-3B66-4BF6-BE1B-E2B44C5154B2")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class QTUtilsClass : IQTUtils, QTUtils
    {
        
        /// <summary>
        /// The int goes in and a BSTR comes back, converted to a managed string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(659457)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string FourCharCodeToString([System.Runtime.InteropServices.InAttribute()] int fcc);

        /// <summary>
        /// This is the reverse direction of FourCharCodeToString: strFCC goes out as a BSTR and a
        /// plain int comes back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(659458)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int StringToFourCharCode([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string strFCC);

        /// <summary>
        /// It takes the integer code and returns another int produced by the native side, with no
        /// enum applied to either.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(659459)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int QTErrorFromErrorCode([System.Runtime.InteropServices.InAttribute()] int ErrorCode);
    }
}
#pragma warning restore 1591
