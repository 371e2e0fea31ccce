/*
 * Declares the managed view of a COM event source interface and a matching set of delegates. The
 * interface is dispatch-only: the COM side raises each notification by calling IDispatch::Invoke
 * with a dispatch ID, and the runtime routes that ID to the method carrying the same DispId. Each
 * of the seven delegates repeats the parameter list of one interface method in the same order. A
 * handler written against a delegate therefore takes exactly the arguments the COM side sends for
 * that notification.
 */
namespace QTOControlLib
{
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Security;
    
    
    /// <summary>
    /// The GUID and the IDispatch-only layout must match the event interface of the COM source.
    /// With a different GUID this interface no longer matches the one the source fires through, and
    /// no calls arrive on it.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("614E1495-1014-44F8-B350-5344C0770C1E")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface _IQTControlEvents
    {
        
        /// <summary>
        /// Cancel is marshaled in both directions: the handler sees the caller's value, and
        /// whatever it assigns is copied back when the call returns, so the handler can answer the
        /// event. EventObject arrives as a COM interface pointer rather than as a copied value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void QTEvent(
                    [System.Runtime.InteropServices.InAttribute()] int EventClass, 
                    [System.Runtime.InteropServices.InAttribute()] int EventID, 
                    [System.Runtime.InteropServices.InAttribute()] int Phase, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] QTOLibrary.QTEventObject EventObject, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref bool Cancel);
        
        /// <summary>
        /// Dispatch IDs, not method names, are what the source uses to pick a member. Renumbering
        /// or swapping them sends each notification to the wrong method even though the names still
        /// look right.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SizeChanged(
                    [System.Runtime.InteropServices.InAttribute()] int Width, 
                    [System.Runtime.InteropServices.InAttribute()] int Height);
        
        /// <summary>
        /// Unlike its neighbors, these by-value ints carry no In attribute. For by-value
        /// parameters, in is already the default direction, so they are marshaled the same way.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Error(
                    int ErrorCode, 
                    int Origin);
        
        /// <summary>
        /// StatusMessage travels as a COM BSTR and is converted to a managed string for the
        /// duration of the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StatusUpdate(
                    int StatusCodeType, 
                    int StatusCode, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string StatusMessage);
        
        /// <summary>
        /// Button, Shift and both coordinates are 16-bit values, so x and y can only hold positions
        /// from -32768 to 32767.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MouseDown(
                    [System.Runtime.InteropServices.InAttribute()] short Button, 
                    [System.Runtime.InteropServices.InAttribute()] short Shift, 
                    [System.Runtime.InteropServices.InAttribute()] short x, 
                    [System.Runtime.InteropServices.InAttribute()] short y);
        
        /// <summary>
        /// Takes the same four 16-bit arguments, in the same order, as MouseDown.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MouseUp(
                    [System.Runtime.InteropServices.InAttribute()] short Button, 
                    [System.Runtime.InteropServices.InAttribute()] short Shift, 
                    [System.Runtime.InteropServices.InAttribute()] short x, 
                    [System.Runtime.InteropServices.InAttribute()] short y);
        
        /// <summary>
        /// Has the same argument layout as MouseDown and MouseUp, and the three stay
        /// interchangeable only while their signatures are kept in step.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MouseMove(
                    [System.Runtime.InteropServices.InAttribute()] short Button, 
                    [System.Runtime.InteropServices.InAttribute()] short Shift, 
                    [System.Runtime.InteropServices.InAttribute()] short x, 
                    [System.Runtime.InteropServices.InAttribute()] short y);
    }
    
    /// <summary>
    /// Mirrors QTEvent parameter for parameter, including the in/out ref Cancel and the interface
    /// marshaling of EventObject. If one signature changes without the other, a handler of this
    /// type no longer fits the interface method.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IQTControlEvents_QTEventEventHandler(
                                                            [System.Runtime.InteropServices.InAttribute()] int EventClass, 
                                                            [System.Runtime.InteropServices.InAttribute()] int EventID, 
                                                            [System.Runtime.InteropServices.InAttribute()] int Phase, 
                                                            [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] QTOLibrary.QTEventObject EventObject, 
                                                            [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref bool Cancel);
    
    /// <summary>
    /// Not exposed to COM, since these delegates exist only for managed subscribers.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IQTControlEvents_SizeChangedEventHandler(
                                                                [System.Runtime.InteropServices.InAttribute()] int Width, 
                                                                [System.Runtime.InteropServices.InAttribute()] int Height);
    
    /// <summary>
    /// Matches the two ints of Error in the same order.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IQTControlEvents_ErrorEventHandler(int ErrorCode, int Origin);
    
    /// <summary>
    /// Keeps the BStr marshaling used by StatusUpdate, so both signatures describe the message
    /// string the same way.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IQTControlEvents_StatusUpdateEventHandler(
                                                                int StatusCodeType, 
                                                                int StatusCode, 
                                                                [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string StatusMessage);
    
    /// <summary>
    /// Mirrors MouseDown, including its 16-bit button, shift and coordinate values.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IQTControlEvents_MouseDownEventHandler(
                                                            [System.Runtime.InteropServices.InAttribute()] short Button, 
                                                            [System.Runtime.InteropServices.InAttribute()] short Shift, 
                                                            [System.Runtime.InteropServices.InAttribute()] short x, 
                                                            [System.Runtime.InteropServices.InAttribute()] short y);
    
    /// <summary>
    /// Mirrors MouseUp with the same four 16-bit arguments.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IQTControlEvents_MouseUpEventHandler(
                                                        [System.Runtime.InteropServices.InAttribute()] short Button, 
                                                        [System.Runtime.InteropServices.InAttribute()] short Shift, 
                                                        [System.Runtime.InteropServices.InAttribute()] short x, 
                                                        [System.Runtime.InteropServices.InAttribute()] short y);
    
    /// <summary>
    /// Mirrors MouseMove, so x and y keep the same 16-bit range as in the interface method.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IQTControlEvents_MouseMoveEventHandler(
                                                            [System.Runtime.InteropServices.InAttribute()] short Button, 
                                                            [System.Runtime.InteropServices.InAttribute()] short Shift, 
                                                            [System.Runtime.InteropServices.InAttribute()] short x, 
                                                            [System.Runtime.InteropServices.InAttribute()] short y);
}
