/*
 * Declares the managed side of a COM type library: imported dual interfaces and coclasses whose
 * extern members the runtime forwards to the COM object, an enum of object kinds, and a bridge
 * that delivers COM events to .NET delegates. For events, a provider built over a connection point
 * container looks up one connection point on the first subscription. It then advises one new sink
 * helper per subscribed delegate and keeps each helper, with its cookie, in a list. Incoming calls
 * reach a helper, which forwards them to its single delegate. Removing the last helper unadvises
 * it and releases the connection point, so the next subscription starts again from the lookup.
 */
namespace QTOLibrary {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    /// <summary>
    /// Being ComImport, this class has no managed body: each extern member is bound by the runtime
    /// to the COM object the Guid identifies, and its DispId and signature must agree with the
    /// ICFObjects declaration it implements.
    /// </summary>
    [ComImport()]
    [Guid("14E8B49D-DB67-4B32-9CCB-0F3416866ADC")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CFObjectsClass : ICFObjects, CFObjects {
        
        /// <summary>
        /// The key is marshalled as a VARIANT, so any boxed value can be passed, and the returned
        /// interface pointer is wrapped as CFObject; the DispId is the same one ICFObjects uses for
        /// this member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(659464)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CFObject get_ItemByKey([In, MarshalAs(UnmanagedType.Struct)] object itemKey);
    }
}
namespace QTOLibrary {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// FCanCreate lets this coclass be created with new, which the runtime turns into creating the
    /// COM object whose class id is the Guid; calls then reach it through IQTError.
    /// </summary>
    [ComImport()]
    [Guid("BF72FADC-9E2E-47C3-82FE-DE38FE50168C")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ErrorClass : IQTError, Error {
        /// <summary>
        /// Same DispId as IQTError.Clear, so the class and interface declarations must change
        /// together or late-bound and early-bound callers would reach different members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(786441)]
        public virtual extern void Clear();
        /// <summary>
        /// FHidden keeps this member out of type library browsers; the three ints go by value and
        /// the reference string is marshalled as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(786433)]
        public virtual extern void _SetErrorInfo(int ErrorCode, int SourceClass, int SourceReferenceType, [MarshalAs(UnmanagedType.BStr)] string SourceReference);
    }
}
namespace QTOLibrary {
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// FDual means calls can go through either the vtable or IDispatch. DefaultMember names the
    /// member that reflection-based late binding uses when no member name is given.
    /// </summary>
    [ComImport()]
    [Guid("47ECAC10-2F4B-4F79-8702-ECE38A887E8A")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [DefaultMember("Value")]
    public interface ICFObject {
        /// <summary>
        /// KeyOrIndex is a single optional VARIANT, so one parameter carries either form of
        /// position.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(659460)]
        void AddItem([In, MarshalAs(UnmanagedType.Struct)] object newItem, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object KeyOrIndex);
        /// <summary>
        /// Uses the same VARIANT convention as AddItem to pick the entry to remove.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(659461)]
        void RemoveItem([In, MarshalAs(UnmanagedType.Struct)] object KeyOrIndex);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(659462)]
        void RemoveAllItems();
    }
}
namespace QTOLibrary {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// For an imported interface the runtime assigns vtable slots in declaration order, so members
    /// here must not be reordered or have new ones inserted between them.
    /// </summary>
    [ComImport()]
    [Guid("A3732EA4-F490-4F30-8C7B-37750215D11F")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface ICFObjects {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(659464)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CFObject get_ItemByKey([In()] [MarshalAs(UnmanagedType.Struct)] object itemKey);
    }
}
namespace QTOLibrary {
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Only these two members are declared here, in this order; their position fixes the vtable
    /// slots early-bound calls use.
    /// </summary>
    [ComImport()]
    [Guid("2A7BCC60-AE86-4707-81A9-CD2227BBD97A")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IQTChapter : IQTObject {
        /// <summary>
        /// The value buffer is an int passed by reference, so the callee receives the address of
        /// the caller's variable and writes into it. valueBufferSize tells it how much room it has,
        /// and outValueSize comes back with the size of the value. paramArray is likewise sent as
        /// an address, with paramArrayCount entries.
        /// </summary>
        [DispId(659737)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void _GetObjectProperty([In] int propertyClass, [In] int propertyID, [In] int desiredFormat, [In, Out] ref int valueBuffer, [In] int valueBufferSize, [In, Out] ref int outValueSize, [In] ref int paramArray, [In] int paramArrayCount);
        
        /// <summary>
        /// Mirrors _GetObjectProperty, but valueBuffer and paramArray are [In] by reference, so
        /// nothing is copied back to the caller; valueFlags is passed through as given.
        /// </summary>
        [DispId(659738)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void _SetObjectProperty([In] int propertyClass, [In] int propertyID, [In] int valueFormat, [In] ref int valueBuffer, [In] int valueBufferSize, [In] int valueFlags, [In] ref int paramArray, [In] int paramArrayCount);
    }
}
namespace QTOLibrary {
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// DispId -4 is the standard COM enumerator member. The custom marshaler wraps the returned
    /// IEnumVARIANT as an IEnumerator, which is what lets foreach walk the collection from managed
    /// code.
    /// </summary>
    [ComImport()]
    [Guid("F0B2D3E8-7B9C-407A-9F82-C56E3F9533D0")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IQTChapters : IEnumerable {
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Ver" +
            "sion=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
    }
}
namespace QTOLibrary {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// Shares DispIds with ErrorClass; the FHidden member is kept out of type library browsers.
    /// </summary>
    [ComImport()]
    [Guid("70E6D439-F975-4969-83C5-855534600B3A")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IQTError {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(786441)]
        void Clear();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(786433)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void _SetErrorInfo(int ErrorCode, int SourceClass, int SourceReferenceType, [MarshalAs(UnmanagedType.BStr)] string SourceReference);
    }
}
namespace QTOLibrary {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// A listener is identified by its event class and event id pair. Remove takes only that pair,
    /// so Flags and Context given to Add play no part in removing it.
    /// </summary>
    [ComImport()]
    [Guid("D464A8C3-5BC8-48FB-B1F6-7EA0A32E9BB8")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IQTEventListeners {
        /// <summary>
        /// Flags and Context are optional VARIANTs; leaving them out sends a missing argument
        /// rather than a value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(659457)]
        void Add([In()] QTEventClassesEnum EventClass, [In()] QTEventIDsEnum EventID, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Flags, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Context);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(659458)]
        void Remove([In()] QTEventClassesEnum EventClass, [In()] QTEventIDsEnum EventID);
        /// <summary>
        /// Takes no arguments and clears all pairs in one call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(659459)]
        void RemoveAll();
    }
}
namespace QTOLibrary {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    [ComImport()]
    [Guid("F10FB760-2AFB-48B4-AD2E-800865A23232")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IQTEventObject {
        
        /// <summary>
        /// The parameter id chooses which value comes back; it returns as a VARIANT, so the managed
        /// type of the result depends on the parameter asked for.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(659464)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetParam([In()] QTOLibrary.QTEventObjectParametersEnum ParameterID);
        
        /// <summary>
        /// Returns all parameters together as one CFObject, which can then be used through
        /// ICFObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(659465)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CFObject GetParams();
    }
}
namespace QTOLibrary {
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// SetDataSource accepts any IQTObject, so a chapter, hotspot or any other type extending
    /// IQTObject can be passed as the source.
    /// </summary>
    [ComImport()]
    [Guid("0CCD18D4-4DE3-4CB6-9DB7-4232A8A066D3")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IQTExporter : IQTObject {
        [DispId(659737)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void _GetObjectProperty([In] int propertyClass, [In] int propertyID, [In] int desiredFormat, [In, Out] ref int valueBuffer, [In] int valueBufferSize, [In, Out] ref int outValueSize, [In] ref int paramArray, [In] int paramArrayCount);
        
        [DispId(659738)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void _SetObjectProperty([In] int propertyClass, [In] int propertyID, [In] int valueFormat, [In] ref int valueBuffer, [In] int valueBufferSize, [In] int valueFlags, [In] ref int paramArray, [In] int paramArrayCount);
        
        [DispId(659458)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetDataSource([In, MarshalAs(UnmanagedType.Interface)] IQTObject pDataSource);
        
        /// <summary>
        /// These four members use DispIds from a different range than the rest; late-bound callers
        /// reach members by DispId, so the numbers must match the type library exactly.
        /// </summary>
        [DispId(8193)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ShowSettingsDialog();
        
        [DispId(8194)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ShowExportDialog();
        
        [DispId(8195)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BeginExport();
        
        [DispId(8196)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CancelExport();
    }
}
namespace QTOLibrary {
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Enumerated the same way as IQTChapters through DispId -4 and the enumerator marshaler.
    /// </summary>
    [ComImport()]
    [Guid("88B370F8-683E-4403-855E-0783E2A7CE34")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IQTExporters : IEnumerable {
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Ver" +
            "sion=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
        
        /// <summary>
        /// The item to remove is passed as a VARIANT.
        /// </summary>
        [DispId(659458)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([In] [MarshalAs(UnmanagedType.Struct)] object Item);
        
        /// <summary>
        /// Add takes and returns nothing, so this call gives the caller no handle on a new entry.
        /// </summary>
        [DispId(659457)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Add();
    }
}
namespace QTOLibrary {
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Like IQTChapter, its two declared members fix their vtable slots by order.
    /// </summary>
    [ComImport()]
    [Guid("7F9B97B0-D0D0-4036-815B-4E2A874CCD4B")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IQTHotspot : IQTObject {
        [DispId(659737)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void _GetObjectProperty([In] int propertyClass, [In] int propertyID, [In] int desiredFormat, [In, Out] ref int valueBuffer, [In] int valueBufferSize, [In, Out] ref int outValueSize, [In] ref int paramArray, [In] int paramArrayCount);
        
        [DispId(659738)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void _SetObjectProperty([In] int propertyClass, [In] int propertyID, [In] int valueFormat, [In] ref int valueBuffer, [In] int valueBufferSize, [In] int valueFlags, [In] ref int paramArray, [In] int paramArrayCount);
    }
}
namespace QTOLibrary {
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Enumerated through DispId -4 and the enumerator marshaler, as IQTChapters is.
    /// </summary>
    [ComImport()]
    [Guid("C210E589-6B11-41F3-BFD6-79FDF3A206D6")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IQTHotspots : IEnumerable {
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Ver" +
            "sion=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
    }
}
namespace QTOLibrary {
    using System.Runtime.InteropServices;
    using System.Reflection;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// All transforms take floats; AboutX and AboutY give the point that a rotation, scale or skew
    /// is applied around.
    /// </summary>
    [ComImport()]
    [Guid("516DB716-A2D9-4E0C-B724-3B70A2724DE9")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IQTMatrix {
        [DispId(659457)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetIdentity();
        
        [DispId(659458)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Translate([In] float OffsetX, [In] float OffsetY);
        
        [DispId(659459)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Rotate([In] float Degrees, [In] float AboutX, [In] float AboutY);
        
        [DispId(659460)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetScale([In] float ScaleX, [In] float ScaleY, [In] float AboutX, [In] float AboutY);
        
        [DispId(659461)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Skew([In] float SkewX, [In] float SkewY, [In] float AboutX, [In] float AboutY);
        
        /// <summary>
        /// Both rectangles go by reference but as [In], so the structs are sent to the callee and
        /// not copied back.
        /// </summary>
        [DispId(659462)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RectToRect([In] ref QTOLibrary.QTRECT SourceRect, [In] ref QTOLibrary.QTRECT DestRect);
        
        /// <summary>
        /// The elements come back as a VARIANT, so the caller unboxes or casts to the array it
        /// expects.
        /// </summary>
        [DispId(659463)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetElements();
        
        /// <summary>
        /// Takes the elements as one VARIANT, so the value GetElements returned can be handed
        /// straight back.
        /// </summary>
        [DispId(659464)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetElements([In] [MarshalAs(UnmanagedType.Struct)] object pArray);
    }
}
namespace QTOLibrary {
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// ClassInterfaceType.None exposes only _IQTObjectEvents to COM, so the connection point sees
    /// this object purely as that sink interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IQTObjectEvents_SinkHelper : _IQTObjectEvents {
        /// <summary>
        /// The handler Error forwards to; a helper created by add_Error sets only this field and
        /// leaves m_QTEventDelegate null.
        /// </summary>
        public _IQTObjectEvents_ErrorEventHandler m_ErrorDelegate;
        public _IQTObjectEvents_QTEventEventHandler m_QTEventDelegate;
        /// <summary>
        /// Cookie returned by Advise; Unadvise needs it to detach exactly this helper.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// With no Error delegate the call returns doing nothing, which is what happens on helpers
        /// made for QTEvent.
        /// </summary>
        public void Error(int errorCode) {
            if ((m_ErrorDelegate != null)) {
                this.m_ErrorDelegate(errorCode);
                return;
            }
        }
        /// <summary>
        /// cancel is passed by ref through to the delegate, so a handler that sets it changes the
        /// value returned to the COM caller.
        /// </summary>
        public void QTEvent(int eventClass, int eventID, int phase, QTOLibrary.QTEventObject eventObject, ref bool cancel) {
            if ((m_QTEventDelegate != null)) {
                this.m_QTEventDelegate(eventClass, eventID, phase, eventObject, ref cancel);
                return;
            }
        }
        /// <summary>
        /// Internal, so only code in this assembly makes helpers; the cookie stays 0 until Advise
        /// fills it in.
        /// </summary>
        internal _IQTObjectEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_ErrorDelegate = null;
            this.m_QTEventDelegate = null;
        }
    }
}
namespace QTOLibrary {
    using System;
    using System.Threading;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Holds the connection point and the list of helpers; both stay null until a handler is added,
    /// and both return to null when the last one goes.
    /// </summary>
    internal sealed class _IQTObjectEvents_EventProvider : _IQTObjectEvents_Event, IDisposable {
        private UCOMIConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private UCOMIConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Called with the lock held, whenever there is no connection point yet.
        /// </summary>
        private void Init() {
            UCOMIConnectionPoint pPoint = null;
            // The interface id passed to FindConnectionPoint; Guid(byte[]) reads the bytes in a
            // fixed order, so they must not be rearranged.
            Guid g = new Guid(new byte[] {
                        146, 
                        198, 
                        107, 
                        112, 
                        19, 
                        182, 
                        110, 
                        75, 
                        151, 
                        231, 
                        44, 
                        33, 
                        4, 
                        193, 
                        208, 
                        110});
            // If this call throws, m_ConnectionPoint stays null and no list is created, so the
            // next add runs Init again.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref g, out pPoint);
            this.m_ConnectionPoint = pPoint;
            // A fresh empty list is created for each new connection point.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public void add_Error(_IQTObjectEvents_ErrorEventHandler Error) {
            // Locks on the provider, so adds and removes of both event kinds never interleave on
            // the shared list and connection point.
            System.Threading.Monitor.Enter(this);
            try {
                // Runs on the first subscription, and on the first one after the last was removed.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                // A new helper per subscription: adding the same delegate twice gives two helpers
                // with two cookies, and each remove takes out only one of them.
                _IQTObjectEvents_SinkHelper eventSinkHelper = new _IQTObjectEvents_SinkHelper();
                int cookie = 0;
                // Advise happens before the delegate is stored, so a callback arriving in between
                // finds a null delegate and is ignored; if Advise throws, the helper never joins
                // the list.
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_ErrorDelegate = Error;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        public void remove_Error(_IQTObjectEvents_ErrorEventHandler Error) {
            System.Threading.Monitor.Enter(this);
            try {
                // count is read before any RemoveAt, so the check for count <= 1 below means the
                // helper being removed was the only one left. With no handler added, or the last
                // one removed, the list is null and counts as empty.
                int count = (this.m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                int index = 0;
                // With a count of zero, removing does nothing.
                if ((0 < count)) {
                    do  {
                        _IQTObjectEvents_SinkHelper eventSinkHelper = ((_IQTObjectEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // Delegate.Equals compares target and method, so a new delegate wrapping
                        // the same method on the same object removes the earlier subscription.
                        if (((eventSinkHelper.m_ErrorDelegate != null) 
                                    && eventSinkHelper.m_ErrorDelegate.Equals(Error))) {
                            // The helper leaves the list before Unadvise is called, so it is gone
                            // from the list even if Unadvise throws.
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count <= 1)) {
                                // Once released and set to null, the connection point is looked up
                                // again by Init on the next add.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // Stops at the first match, so duplicates added separately each need
                            // their own remove.
                            break;
                        }
                        index = (index + 1);
                    }
                    while ((index < count));
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Follows the same steps as add_Error, but stores the handler in m_QTEventDelegate, so
        /// only QTEvent calls reach it.
        /// </summary>
        public void add_QTEvent(_IQTObjectEvents_QTEventEventHandler QTEvent) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IQTObjectEvents_SinkHelper eventSinkHelper = new _IQTObjectEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_QTEventDelegate = QTEvent;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        public void remove_QTEvent(_IQTObjectEvents_QTEventEventHandler QTEvent) {
            System.Threading.Monitor.Enter(this);
            try {
                // The same rules as remove_Error apply. count is taken before removal, only the
                // first matching helper goes, and removing the last one tears down the connection
                // point. A null list counts as empty.
                int count = (this.m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                int index = 0;
                if ((0 < count)) {
                    do  {
                        _IQTObjectEvents_SinkHelper eventSinkHelper = ((_IQTObjectEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((eventSinkHelper.m_QTEventDelegate != null) 
                                    && eventSinkHelper.m_QTEventDelegate.Equals(QTEvent))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count <= 1)) {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index = (index + 1);
                    }
                    while ((index < count));
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Subscribing through the interface with += or -= lands in add_Error and remove_Error, so
        /// it gets the same locking and helper handling.
        /// </summary>
        event _IQTObjectEvents_ErrorEventHandler _IQTObjectEvents_Event.Error {
            add { this.add_Error(value); }
            remove { this.remove_Error(value); }
        }
        /// <summary>
        /// Routes to add_QTEvent and remove_QTEvent in the same way.
        /// </summary>
        event _IQTObjectEvents_QTEventEventHandler _IQTObjectEvents_Event.QTEvent {
            add { this.add_QTEvent(value); }
            remove { this.remove_QTEvent(value); }
        }
        /// <summary>
        /// Only stores the container; the cast throws InvalidCastException when the object doesn't
        /// implement UCOMIConnectionPointContainer, and no connection point is looked up until the
        /// first add.
        /// </summary>
        public _IQTObjectEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((UCOMIConnectionPointContainer)(container));
        }
        /// <summary>
        /// Looks up the non-public instance Finalize method on the runtime type by reflection and
        /// invokes it, then SuppressFinalize keeps the garbage collector from running it again.
        /// </summary>
        public void Dispose() {
            this.GetType().GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
}
namespace QTOLibrary {
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// Creatable like ErrorClass; DefaultMember matches ICFObject, and the three externs must keep
    /// the same DispIds as that interface.
    /// </summary>
    [ComImport()]
    [Guid("60EB3672-E108-48E5-8F14-9E3DC7D618E0")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [DefaultMember("Value")]
    public class CFObjectClass : ICFObject, CFObject {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(659460)]
        public virtual extern void AddItem([In, MarshalAs(UnmanagedType.Struct)] object newItem, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object KeyOrIndex);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(659461)]
        public virtual extern void RemoveItem([In, MarshalAs(UnmanagedType.Struct)] object KeyOrIndex);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(659462)]
        public virtual extern void RemoveAllItems();
    }
}
namespace QTOLibrary {
    /// <summary>
    /// Numbers are set explicitly; they must match the values the COM side uses for each kind.
    /// </summary>
    public enum CFObjectTypesEnum {
        
        /// <summary>
        /// Zero is also default(CFObjectTypesEnum), so an unset field of this type reads as
        /// Invalid.
        /// </summary>
        CFObjectTypeInvalid = 0,
        
        CFObjectTypeBoolean = 1,
        
        CFObjectTypeString = 2,
        
        CFObjectTypeNumber = 3,
        
        CFObjectTypeArray = 4,
        
        CFObjectTypeDictionary = 5,
        
        CFObjectTypeData = 6,
    }
}
