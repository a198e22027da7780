/*
 * Serializes a MediaIdentifier field by field, delegating strings, integers and booleans to the
 * Ipc2 marshallers and InsertType to InsertTypeMarshaller. SizeOf, Encode and Decode visit the
 * fields in the same sequence: name, color, weight, description, punch count, width, length,
 * insert type, oriented, cycle count, tab. This sequence is the wire layout, so a field added or
 * moved in one method must be added or moved the same way in the other two.
 * OrientedMediaMarshaller calls this marshaller for its Media member.
 */
using System.IO;
using Ixvera.Proglibs.Dus;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.Devicecontrol
{
  public static class MediaIdentifierMarshaller
  {
    /// <summary>
    /// Sums the encoded size of each field. The enum contributes a fixed 4 bytes; the string parts
    /// depend on StringMarshaller and on the current text.
    /// </summary>
    public static int SizeOf(Ixvera.IFace.Devicecontrol.MediaIdentifier value)
    {
      int size = 0
        + Ixvera.Proglibs.Ipc2.StringMarshaller.SizeOf(value.Name)
        + Ixvera.Proglibs.Ipc2.StringMarshaller.SizeOf(value.MediaColor)
        + Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(value.Weight)
        + Ixvera.Proglibs.Ipc2.StringMarshaller.SizeOf(value.Description)
        + Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(value.Punchcount)
        + Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(value.Width)
        + Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(value.Length)
        + Ixvera.IFace.Devicecontrol.InsertTypeMarshaller.SizeOf(value.InsertType)
        + Ixvera.Proglibs.Ipc2.BoolMarshaller.SizeOf(value.Oriented)
        + Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(value.CycleCount)
        + Ixvera.Proglibs.Ipc2.BoolMarshaller.SizeOf(value.Tab)
        ;
      return size;
    } // SizeOf

    /// <summary>
    /// The write order here defines the byte layout that Decode reads back. No null check is made
    /// on item itself, so a null item fails at the first property access.
    /// </summary>
    public static void Encode(BinaryWriter toSend, Ixvera.IFace.Devicecontrol.MediaIdentifier item, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, Ixvera.IFace.Devicecontrol.IInterfaceBrokers brokers)
    {
        Ixvera.Proglibs.Ipc2.StringMarshaller.Encode(toSend, item.Name, ch);
        Ixvera.Proglibs.Ipc2.StringMarshaller.Encode(toSend, item.MediaColor, ch);
        Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(toSend, item.Weight, ch);
        Ixvera.Proglibs.Ipc2.StringMarshaller.Encode(toSend, item.Description, ch);
        Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(toSend, item.Punchcount, ch);
        Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(toSend, item.Width, ch);
        Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(toSend, item.Length, ch);
        Ixvera.IFace.Devicecontrol.InsertTypeMarshaller.Encode(toSend, item.InsertType, ch);

        Ixvera.Proglibs.Ipc2.BoolMarshaller.Encode(toSend, item.Oriented, ch);
        Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(toSend, item.CycleCount, ch);
        Ixvera.Proglibs.Ipc2.BoolMarshaller.Encode(toSend, item.Tab, ch);
    } // Encode

    /// <summary>
    /// Reads the fields into locals in exactly the order Encode writes them and only then builds
    /// the object. A misordered read would shift every later field, so strings and integers would
    /// be read from the wrong bytes.
    /// </summary>
    public static Ixvera.IFace.Devicecontrol.MediaIdentifier Decode(BinaryReader data, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, Ixvera.IFace.Devicecontrol.IInterfaceBrokers brokers)
    {
    var name = Ixvera.Proglibs.Ipc2.StringMarshaller.Decode(data, ch);
    var mediaColor = Ixvera.Proglibs.Ipc2.StringMarshaller.Decode(data, ch);
    var weight = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(data, ch);
    var description = Ixvera.Proglibs.Ipc2.StringMarshaller.Decode(data, ch);
    var punchcount = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(data, ch);
    var width = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(data, ch);
    var length = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(data, ch);
    var insertType = Ixvera.IFace.Devicecontrol.InsertTypeMarshaller.Decode(data, ch);


    var oriented = Ixvera.Proglibs.Ipc2.BoolMarshaller.Decode(data, ch);
    var cycleCount = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(data, ch);
    var tab = Ixvera.Proglibs.Ipc2.BoolMarshaller.Decode(data, ch);
    return new Ixvera.IFace.Devicecontrol.MediaIdentifier()
      {
      Name = name,
      MediaColor = mediaColor,
      Weight = weight,
      Description = description,
      Punchcount = punchcount,
      Width = width,
      Length = length,
      InsertType = insertType,

      Oriented = oriented,
      CycleCount = cycleCount,
      Tab = tab,
      };
  } // Decode
  } // class MediaIdentifierMarshaller
} // namespace Ixvera.IFace.Devicecontrol
