/*
 * Serializes an OrientedMedia as the full MediaIdentifier followed by a 4-byte FeedDirection.
 * Decode reads them back in that order. Encode asserts that Media is non-null first, because the
 * nested marshaller has no null form for it.
 */
using System.IO;
using Ixvera.Proglibs.Dus;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.Devicecontrol
{
  public static class OrientedMediaMarshaller
  {
    /// <summary>
    /// Example: the media's size plus 4 for the direction. A null Media makes
    /// MediaIdentifierMarshaller.SizeOf throw NullReferenceException.
    /// </summary>
    public static int SizeOf(Ixvera.IFace.Devicecontrol.OrientedMedia value)
    {
      int size = 0
        + Ixvera.IFace.Devicecontrol.MediaIdentifierMarshaller.SizeOf(value.Media)
        + Ixvera.IFace.Devicecontrol.FeedDirectionMarshaller.SizeOf(value.Direction)
        ;
      return size;
    } // SizeOf

    public static void Encode(BinaryWriter toSend, Ixvera.IFace.Devicecontrol.OrientedMedia item, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, Ixvera.IFace.Devicecontrol.IInterfaceBrokers brokers)
    {
      var media = item.Media;
      // Media is required on the wire. What happens when the check fails is decided by Dus.Assert.
      Dus.Assert(media != null, 
        "Marshalling error: Non-optional element 'item.Media' in struct 'OrientedMedia' is null!",
        "DUS", 
        "C:\\agent01\\_work\\5\\b\\Release_Win32\\interfaces\\InterMediates\\devicecontrol.ifcodegen\\generated\\cs2\\devicecontrol\\csharp2\\src\\OrientedMediaMarshaller.cs", 
        33, 
        "Encode");
      Ixvera.IFace.Devicecontrol.MediaIdentifierMarshaller.Encode(toSend, media, ch, brokers);
      Ixvera.IFace.Devicecontrol.FeedDirectionMarshaller.Encode(toSend, item.Direction, ch);
    } // Encode

    /// <summary>
    /// The media comes first because Encode writes it first; reading the direction earlier would
    /// take 4 bytes of the media's data.
    /// </summary>
    public static Ixvera.IFace.Devicecontrol.OrientedMedia Decode(BinaryReader data, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, Ixvera.IFace.Devicecontrol.IInterfaceBrokers brokers)
    {
    var media = Ixvera.IFace.Devicecontrol.MediaIdentifierMarshaller.Decode(data, ch, brokers);
    var direction = Ixvera.IFace.Devicecontrol.FeedDirectionMarshaller.Decode(data, ch);
    return new Ixvera.IFace.Devicecontrol.OrientedMedia()
      {
      Media = media,
      Direction = direction,
      };
  } // Decode
  } // class OrientedMediaMarshaller
} // namespace Ixvera.IFace.Devicecontrol
