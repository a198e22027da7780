/*
 * Serializes a list of tray numbers as a 32-bit count followed by each integer through
 * IntMarshaller, and reads them back in the same order. SizeOf adds the 4-byte count to the size
 * of every item, so three trays take 4 + 3 × IntMarshaller.SizeOf bytes.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;

namespace Ixvera.IFace.Devicecontrol
{
  public static class InputTraysMarshaller
  {
    public static int SizeOf(System.Collections.Generic.List<int> value)
    {
      int size = Marshal.SizeOf(typeof(System.Int32));
      foreach (var item in value)
      {
        size += Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(item);
      }
      return size;
    } // SizeOf

    public static void Encode(BinaryWriter toSend, System.Collections.Generic.List<int> inputTrays, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, Ixvera.IFace.Devicecontrol.IInterfaceBrokers brokers)
    {
      // The copy fixes the count and the items from one snapshot, so the count written matches the
      // items encoded. A null list makes this constructor throw ArgumentNullException.
      var tmp = new System.Collections.Generic.List<int>(inputTrays);
      int numItems = tmp.Count;
      toSend.Write(numItems);
      foreach (var item in tmp)
      {
        Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(toSend, item, ch);
      }
    } // Encode

    public static System.Collections.Generic.List<int> Decode(BinaryReader data, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, Ixvera.IFace.Devicecontrol.IInterfaceBrokers brokers)
    {
      int numItems = data.ReadInt32();
      // A negative count cannot be a length, so it is rejected before any item is read. A count of
      // zero yields an empty list.
      if (numItems < 0)
      {
        throw new InvalidDataException("Invalid element count " + numItems + " for 'InputTrays'.");
      }
      var result = new System.Collections.Generic.List<int>();
      for (int i = 0; i < numItems; i++)
      {
        result.Add(Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(data, ch));
      }
      return result;
    } // Decode

  } // class InputTraysMarshaller

} // namespace Ixvera.IFace.Devicecontrol
