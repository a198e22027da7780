/*
 * Serializes a MediaTrayInfo as the engine media id, then the nested OrientedMedia, then the tray
 * list. SizeOf, Encode and Decode follow that same order, which fixes the wire layout. Encode
 * asserts that both reference members are non-null before it encodes each one.
 */
using System.IO;
using Ixvera.Proglibs.Dus;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.Devicecontrol
{
  public static class MediaTrayInfoMarshaller
  {
    /// <summary>
    /// The nested SizeOf calls dereference their arguments, so a null QaMediaIdentifier or
    /// InputTrays makes this throw NullReferenceException rather than return a size.
    /// </summary>
    public static int SizeOf(Ixvera.IFace.Devicecontrol.MediaTrayInfo value)
    {
      int size = 0
        + Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(value.EngineMediaId)
        + Ixvera.IFace.Devicecontrol.OrientedMediaMarshaller.SizeOf(value.QaMediaIdentifier)
        + Ixvera.IFace.Devicecontrol.InputTraysMarshaller.SizeOf(value.InputTrays)
        ;
      return size;
    } // SizeOf

    public static void Encode(BinaryWriter toSend, Ixvera.IFace.Devicecontrol.MediaTrayInfo item, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, Ixvera.IFace.Devicecontrol.IInterfaceBrokers brokers)
    {
      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(toSend, item.EngineMediaId, ch);

      var qaMediaIdentifier = item.QaMediaIdentifier;
      // QaMediaIdentifier is required on the wire, and it is checked before it is encoded. What a
      // failed check does is decided by Dus.Assert.
      Dus.Assert(qaMediaIdentifier != null, 
        "Marshalling error: Non-optional element 'item.QaMediaIdentifier' in struct 'MediaTrayInfo' is null!",
        "DUS", 
        "C:\\agent01\\_work\\5\\b\\Release_Win32\\interfaces\\InterMediates\\devicecontrol.ifcodegen\\generated\\cs2\\devicecontrol\\csharp2\\src\\MediaTrayInfoMarshaller.cs", 
        35, 
        "Encode");
      Ixvera.IFace.Devicecontrol.OrientedMediaMarshaller.Encode(toSend, qaMediaIdentifier, ch, brokers);

      var inputTrays = item.InputTrays;
      // The tray list is required on the wire too. If execution goes on after a failed check,
      // InputTraysMarshaller's list copy throws on null.
      Dus.Assert(inputTrays != null, 
        "Marshalling error: Non-optional element 'item.InputTrays' in struct 'MediaTrayInfo' is null!",
        "DUS", 
        "C:\\agent01\\_work\\5\\b\\Release_Win32\\interfaces\\InterMediates\\devicecontrol.ifcodegen\\generated\\cs2\\devicecontrol\\csharp2\\src\\MediaTrayInfoMarshaller.cs", 
        38, 
        "Encode");
      Ixvera.IFace.Devicecontrol.InputTraysMarshaller.Encode(toSend, inputTrays, ch, brokers);
    } // Encode

    /// <summary>
    /// Reads in the order Encode wrote: the id, then the media, then the trays. A negative tray
    /// count surfaces here as InvalidDataException from InputTraysMarshaller.
    /// </summary>
    public static Ixvera.IFace.Devicecontrol.MediaTrayInfo Decode(BinaryReader data, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, Ixvera.IFace.Devicecontrol.IInterfaceBrokers brokers)
    {
    var engineMediaId = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(data, ch);
    var qaMediaIdentifier = Ixvera.IFace.Devicecontrol.OrientedMediaMarshaller.Decode(data, ch, brokers);
    var inputTrays = Ixvera.IFace.Devicecontrol.InputTraysMarshaller.Decode(data, ch, brokers);
    return new Ixvera.IFace.Devicecontrol.MediaTrayInfo()
      {
      EngineMediaId = engineMediaId,
      QaMediaIdentifier = qaMediaIdentifier,
      InputTrays = inputTrays,
      };
  } // Decode
  } // class MediaTrayInfoMarshaller
} // namespace Ixvera.IFace.Devicecontrol
