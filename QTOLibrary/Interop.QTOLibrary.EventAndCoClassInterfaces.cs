/*
 * Declares the COM interop interfaces of the QuickTime object library. There is an event interface
 * that maps the QuickTime object's source events onto .NET events, one plain interface with no
 * members, and a set of coclass interfaces. Each coclass interface carries its COM interface id in
 * Guid and names in CoClass the class that `new` on the interface creates. C# code can therefore
 * write new QTMatrix() and get a QTMatrixClass instance typed as the interface. None of these
 * declarations adds members; everything callable comes from the inherited interfaces.
 */
namespace QTOLibrary
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Source events of QTQuickTimeClass as .NET events; a handler added here reaches
    /// _IQTObjectEvents_EventProvider, which advises a sink on the object's connection point.
    /// </summary>
    [ComVisible(false), ComEventInterface(typeof(_IQTObjectEvents), typeof(_IQTObjectEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IQTObjectEvents_Event
    {
        event _IQTObjectEvents_ErrorEventHandler Error;
        event _IQTObjectEvents_QTEventEventHandler QTEvent;
    }

    /// <summary>
    /// Unlike the interfaces below, it has no ComImport or Guid, so it is an ordinary .NET
    /// interface with no members.
    /// </summary>
    public interface _IQTEventCapture
    {
    }

    /// <summary>
    /// new CFObject() creates a CFObjectClass through the CoClass attribute. The Guid is the
    /// interface id the runtime uses when it queries the object for CFObject.
    /// </summary>
    [ComImport, Guid("47ECAC10-2F4B-4F79-8702-ECE38A887E8A"), CoClass(typeof(CFObjectClass))]
    public interface CFObject : ICFObject
    {
    }

    [ComImport, Guid("A3732EA4-F490-4F30-8C7B-37750215D11F"), CoClass(typeof(CFObjectsClass))]
    public interface CFObjects : ICFObjects
    {
    }

    /// <summary>
    /// The type name Error matches the Error event of _IQTObjectEvents_Event; qualify it as
    /// QTOLibrary.Error where both could be meant.
    /// </summary>
    [ComImport, Guid("70E6D439-F975-4969-83C5-855534600B3A"), CoClass(typeof(ErrorClass))]
    public interface Error : IQTError
    {
    }

    [ComImport, Guid("2A7BCC60-AE86-4707-81A9-CD2227BBD97A"), CoClass(typeof(QTChapterClass))]
    public interface QTChapter : IQTChapter
    {
    }

    [ComImport, Guid("F0B2D3E8-7B9C-407A-9F82-C56E3F9533D0"), CoClass(typeof(QTChaptersClass))]
    public interface QTChapters : IQTChapters
    {
    }

    [ComImport, Guid("D464A8C3-5BC8-48FB-B1F6-7EA0A32E9BB8"), CoClass(typeof(QTEventListenersClass))]
    public interface QTEventListeners : IQTEventListeners
    {
    }

    [ComImport, Guid("F10FB760-2AFB-48B4-AD2E-800865A23232"), CoClass(typeof(QTEventObjectClass))]
    public interface QTEventObject : IQTEventObject
    {
    }

    [ComImport, Guid("0CCD18D4-4DE3-4CB6-9DB7-4232A8A066D3"), CoClass(typeof(QTExporterClass))]
    public interface QTExporter : IQTExporter
    {
    }

    [ComImport, Guid("88B370F8-683E-4403-855E-0783E2A7CE34"), CoClass(typeof(QTExportersClass))]
    public interface QTExporters : IQTExporters
    {
    }

    [ComImport, Guid("7F9B97B0-D0D0-4036-815B-4E2A874CCD4B"), CoClass(typeof(QTHotspotClass))]
    public interface QTHotspot : IQTHotspot
    {
    }

    [ComImport, Guid("C210E589-6B11-41F3-BFD6-79FDF3A206D6"), CoClass(typeof(QTHotspotsClass))]
    public interface QTHotspots : IQTHotspots
    {
    }

    [ComImport, Guid("516DB716-A2D9-4E0C-B724-3B70A2724DE9"), CoClass(typeof(QTMatrixClass))]
    public interface QTMatrix : IQTMatrix
    {
    }

    /// <summary>
    /// It is the only coclass interface here that also inherits the event interface, so a
    /// QTQuickTime reference exposes Error and QTEvent directly for += and -=.
    /// </summary>
    [ComImport, Guid("6D307784-BE9F-46D9-A8DA-21EFD156F3CA"), CoClass(typeof(QTQuickTimeClass))]
    public interface QTQuickTime : IQTQuickTime, _IQTObjectEvents_Event
    {
    }

    [ComImport, Guid("7C1139DF-A316-4C15-AD77-E32381887D08"), CoClass(typeof(QTSettingsClass))]
    public interface QTSettings : IQTSettings
    {
    }

    [ComImport, Guid("BEE6A65B-92EB-4F66-8793-749905A024F4"), CoClass(typeof(QTStreamClass))]
    public interface QTStream : IQTStream
    {
    }

    [ComImport, Guid("D75A4EFE-6E14-4338-8800-2E7A91C07BE4"), CoClass(typeof(QTStreamsClass))]
    public interface QTStreams : IQTStreams
    {
    }

    [ComImport, Guid("7B63E33C-76F2-4891-A920-FBF4D91EE33F"), CoClass(typeof(QTTrackClass))]
    public interface QTTrack : IQTTrack
    {
    }

    [ComImport, Guid("0C1EACCD-B10C-4930-83EB-F147E69F5572"), CoClass(typeof(QTTracksClass))]
    public interface QTTracks : IQTTracks
    {
    }

    [ComImport, Guid("3CEAE58F-44BD-4905-96DC-971D72780878"), CoClass(typeof(QTUtilsClass))]
    public interface QTUtils : IQTUtils
    {
    }

    [ComImport, Guid("B12C3545-BBDE-4664-A4C4-806FE12F15C3"), CoClass(typeof(QTVRNodeClass))]
    public interface QTVRNode : IQTVRNode
    {
    }

    [ComImport, Guid("5F3B7CC7-CA8A-4F35-AC3C-D9DD0CC7D729"), CoClass(typeof(QTVRNodesClass))]
    public interface QTVRNodes : IQTVRNodes
    {
    }
}
