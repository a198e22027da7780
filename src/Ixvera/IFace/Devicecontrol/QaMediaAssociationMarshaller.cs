/*
 * Serializes a QaMediaAssociation as the printed OrientedMedia, then the MediaTrayInfo, then
 * QaInterval and SheetsPerInterval. SizeOf, Encode and Decode keep this order. Encode asserts that
 * both nested members are present before each one is encoded, because the nested marshallers have
 * no null form.
 */
using System.IO;
using Ixvera.Proglibs.Dus;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.Devicecontrol
{
  public static class QaMediaAssociationMarshaller
  {
    /// <summary>
    /// Example: the printed media's size + the tray info's size + 2 × IntMarshaller.SizeOf. A null
    /// nested member throws NullReferenceException inside the nested SizeOf.
    /// </summary>
    public static int SizeOf(Ixvera.IFace.Devicecontrol.QaMediaAssociation value)
    {
      int size = 0
        + Ixvera.IFace.Devicecontrol.OrientedMediaMarshaller.SizeOf(value.PrintedMedia)
        + Ixvera.IFace.Devicecontrol.MediaTrayInfoMarshaller.SizeOf(value.AssociatedQaMedia)
        + Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(value.QaInterval)
        + Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(value.SheetsPerInterval)
        ;
      return size;
    } // SizeOf

    public static void Encode(BinaryWriter toSend, Ixvera.IFace.Devicecontrol.QaMediaAssociation item, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, Ixvera.IFace.Devicecontrol.IInterfaceBrokers brokers)
    {

      var printedMedia = item.PrintedMedia;
      // PrintedMedia is required on the wire. A failed check is handled by Dus.Assert.
      Dus.Assert(printedMedia != null, 
        "Marshalling error: Non-optional element 'item.PrintedMedia' in struct 'QaMediaAssociation' is null!",
        "DUS", 
        "C:\\agent01\\_work\\5\\b\\Release_Win32\\interfaces\\InterMediates\\devicecontrol.ifcodegen\\generated\\cs2\\devicecontrol\\csharp2\\src\\QaMediaAssociationMarshaller.cs", 
        35, 
        "Encode");
      Ixvera.IFace.Devicecontrol.OrientedMediaMarshaller.Encode(toSend, printedMedia, ch, brokers);

      var associatedQaMedia = item.AssociatedQaMedia;
      // AssociatedQaMedia is required on the wire as well. It is checked only after PrintedMedia
      // has been written.
      Dus.Assert(associatedQaMedia != null, 
        "Marshalling error: Non-optional element 'item.AssociatedQaMedia' in struct 'QaMediaAssociation' is null!",
        "DUS", 
        "C:\\agent01\\_work\\5\\b\\Release_Win32\\interfaces\\InterMediates\\devicecontrol.ifcodegen\\generated\\cs2\\devicecontrol\\csharp2\\src\\QaMediaAssociationMarshaller.cs", 
        38, 
        "Encode");
      Ixvera.IFace.Devicecontrol.MediaTrayInfoMarshaller.Encode(toSend, associatedQaMedia, ch, brokers);
      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(toSend, item.QaInterval, ch);
      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(toSend, item.SheetsPerInterval, ch);
    } // Encode

    public static Ixvera.IFace.Devicecontrol.QaMediaAssociation Decode(BinaryReader data, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, Ixvera.IFace.Devicecontrol.IInterfaceBrokers brokers)
    {
    // The nested structures are read before the two integers, mirroring Encode. A negative tray
    // count anywhere inside raises InvalidDataException.
    var printedMedia = Ixvera.IFace.Devicecontrol.OrientedMediaMarshaller.Decode(data, ch, brokers);
    var associatedQaMedia = Ixvera.IFace.Devicecontrol.MediaTrayInfoMarshaller.Decode(data, ch, brokers);
    var qaInterval = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(data, ch);
    var sheetsPerInterval = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(data, ch);
    return new Ixvera.IFace.Devicecontrol.QaMediaAssociation()
      {
      PrintedMedia = printedMedia,
      AssociatedQaMedia = associatedQaMedia,
      QaInterval = qaInterval,
      SheetsPerInterval = sheetsPerInterval,
      };
  } // Decode
  } // class QaMediaAssociationMarshaller
} // namespace Ixvera.IFace.Devicecontrol
