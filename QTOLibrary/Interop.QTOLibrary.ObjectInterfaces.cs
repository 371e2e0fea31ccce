#pragma warning disable CS1591, CS1573
#pragma warning restore CS1591, CS1573

namespace QTOLibrary
{
    using System.Collections;
    using System;
    using System.Collections.Generic;
                    
    
    /// <summary>
    /// IQTObject Interface
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("508F76F6-A356-4779-A592-89AA398670BA")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IQTObject
    {
        /// <summary>
        /// _GetObjectProperty Method
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(659737)]
        void _GetObjectProperty([System.Runtime.InteropServices.InAttribute()] int propertyClass, [System.Runtime.InteropServices.InAttribute()] int propertyID, [System.Runtime.InteropServices.InAttribute()] int desiredFormat, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int valueBuffer, [System.Runtime.InteropServices.InAttribute()] int valueBufferSize, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int outValueSize, [System.Runtime.InteropServices.InAttribute()] ref int paramArray, [System.Runtime.InteropServices.InAttribute()] int paramArrayCount);

        /// <summary>
        /// _SetObjectProperty Method
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(659738)]
        void _SetObjectProperty([System.Runtime.InteropServices.InAttribute()] int propertyClass, [System.Runtime.InteropServices.InAttribute()] int propertyID, [System.Runtime.InteropServices.InAttribute()] int valueFormat, [System.Runtime.InteropServices.InAttribute()] ref int valueBuffer, [System.Runtime.InteropServices.InAttribute()] int valueBufferSize, [System.Runtime.InteropServices.InAttribute()] int valueFlags, [System.Runtime.InteropServices.InAttribute()] ref int paramArray, [System.Runtime.InteropServices.InAttribute()] int paramArrayCount);
    }
    
    /// <summary>
    /// IQTQuickTime Interface
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("6D307784-BE9F-46D9-A8DA-21EFD156F3CA")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IQTQuickTime : QTOLibrary.IQTObject
    {
        /// <summary>
        /// _GetObjectProperty Method
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(659737)]
        void _GetObjectProperty([System.Runtime.InteropServices.InAttribute()] int propertyClass, [System.Runtime.InteropServices.InAttribute()] int propertyID, [System.Runtime.InteropServices.InAttribute()] int desiredFormat, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int valueBuffer, [System.Runtime.InteropServices.InAttribute()] int valueBufferSize, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int outValueSize, [System.Runtime.InteropServices.InAttribute()] ref int paramArray, [System.Runtime.InteropServices.InAttribute()] int paramArrayCount);
        
        /// <summary>
        /// _SetObjectProperty Method
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(659738)]
        void _SetObjectProperty([System.Runtime.InteropServices.InAttribute()] int propertyClass, [System.Runtime.InteropServices.InAttribute()] int propertyID, [System.Runtime.InteropServices.InAttribute()] int valueFormat, [System.Runtime.InteropServices.InAttribute()] ref int valueBuffer, [System.Runtime.InteropServices.InAttribute()] int valueBufferSize, [System.Runtime.InteropServices.InAttribute()] int valueFlags, [System.Runtime.InteropServices.InAttribute()] ref int paramArray, [System.Runtime.InteropServices.InAttribute()] int paramArrayCount);
        
        /// <summary>
        /// ComponentVersion Property
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(0x1007)]
        int get_ComponentVersion([System.Runtime.InteropServices.InAttribute()] int Type, [System.Runtime.InteropServices.InAttribute()] int SubType, [System.Runtime.InteropServices.InAttribute()] int Manufacturer);
    }
    
    /// <summary>
    /// IQTSettings Interface
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("7C1139DF-A316-4C15-AD77-E32381887D08")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IQTSettings : QTOLibrary.IQTObject
    {
        /// <summary>
        /// _GetObjectProperty Method
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(659737)]
        void _GetObjectProperty([System.Runtime.InteropServices.InAttribute()] int propertyClass, [System.Runtime.InteropServices.InAttribute()] int propertyID, [System.Runtime.InteropServices.InAttribute()] int desiredFormat, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int valueBuffer, [System.Runtime.InteropServices.InAttribute()] int valueBufferSize, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int outValueSize, [System.Runtime.InteropServices.InAttribute()] ref int paramArray, [System.Runtime.InteropServices.InAttribute()] int paramArrayCount);

        /// <summary>
        /// _SetObjectProperty Method
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(659738)]
        void _SetObjectProperty([System.Runtime.InteropServices.InAttribute()] int propertyClass, [System.Runtime.InteropServices.InAttribute()] int propertyID, [System.Runtime.InteropServices.InAttribute()] int valueFormat, [System.Runtime.InteropServices.InAttribute()] ref int valueBuffer, [System.Runtime.InteropServices.InAttribute()] int valueBufferSize, [System.Runtime.InteropServices.InAttribute()] int valueFlags, [System.Runtime.InteropServices.InAttribute()] ref int paramArray, [System.Runtime.InteropServices.InAttribute()] int paramArrayCount);

        /// <summary>
        /// MediaKey Property
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(659475)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_MediaKey([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string keyName);

        /// <summary>
        /// MediaKey Property
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(659475)]
        void set_MediaKey([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string keyName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pVal);

        /// <summary>
        /// DeleteMediaKey Method
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(659477)]
        void DeleteMediaKey([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string keyName);

        /// <summary>
        /// EmptyDownloadCache Method
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(659476)]
        void EmptyDownloadCache([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object inFlags);
    }
    
    /// <summary>
    /// IQTStream Interface
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("BEE6A65B-92EB-4F66-8793-749905A024F4")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IQTStream : QTOLibrary.IQTObject
    {
        /// <summary>
        /// _GetObjectProperty Method
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(659737)]
        void _GetObjectProperty([System.Runtime.InteropServices.InAttribute()] int propertyClass, [System.Runtime.InteropServices.InAttribute()] int propertyID, [System.Runtime.InteropServices.InAttribute()] int desiredFormat, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int valueBuffer, [System.Runtime.InteropServices.InAttribute()] int valueBufferSize, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int outValueSize, [System.Runtime.InteropServices.InAttribute()] ref int paramArray, [System.Runtime.InteropServices.InAttribute()] int paramArrayCount);
        
        /// <summary>
        /// _SetObjectProperty Method
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(659738)]
        void _SetObjectProperty([System.Runtime.InteropServices.InAttribute()] int propertyClass, [System.Runtime.InteropServices.InAttribute()] int propertyID, [System.Runtime.InteropServices.InAttribute()] int valueFormat, [System.Runtime.InteropServices.InAttribute()] ref int valueBuffer, [System.Runtime.InteropServices.InAttribute()] int valueBufferSize, [System.Runtime.InteropServices.InAttribute()] int valueFlags, [System.Runtime.InteropServices.InAttribute()] ref int paramArray, [System.Runtime.InteropServices.InAttribute()] int paramArrayCount);
    }
    
    /// <summary>
    /// IQTStreams Interface
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("D75A4EFE-6E14-4338-8800-2E7A91C07BE4")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IQTStreams : System.Collections.IEnumerable
    {
        /// <summary>
        /// DISPID_NEWENUM
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, C" +
            "ustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50" +
            "a3a")]
        System.Collections.IEnumerator GetEnumerator();
    }
}
#pragma warning restore 1591
