/*
 * Serializes a list of PrintMode as a 32-bit count followed by each mode through
 * PrintModeMarshaller, and reads it back the same way. Encode and Decode must agree on the
 * count-first layout.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;

namespace Ixvera.IFace.Devicecontrol
{
  public static class PrintModeListMarshaller
  {
    public static int SizeOf(System.Collections.Generic.List<Ixvera.IFace.Devicecontrol.PrintMode> value)
    {
      // The 4-byte count plus each mode's variable size. A null list throws NullReferenceException
      // in the foreach.
      int size = Marshal.SizeOf(typeof(System.Int32));
      foreach (var item in value)
      {
        size += Ixvera.IFace.Devicecontrol.PrintModeMarshaller.SizeOf(item);
      }
      return size;
    } // SizeOf

    public static void Encode(BinaryWriter toSend, System.Collections.Generic.List<Ixvera.IFace.Devicecontrol.PrintMode> printModeList, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, Ixvera.IFace.Devicecontrol.IInterfaceBrokers brokers)
    {
      // The snapshot keeps the written count equal to the number of modes encoded. A null list
      // makes the List constructor throw ArgumentNullException.
      var tmp = new System.Collections.Generic.List<Ixvera.IFace.Devicecontrol.PrintMode>(printModeList);
      int numItems = tmp.Count;
      toSend.Write(numItems);
      foreach (var item in tmp)
      {
        Ixvera.IFace.Devicecontrol.PrintModeMarshaller.Encode(toSend, item, ch, brokers);
      }
    } // Encode

    public static System.Collections.Generic.List<Ixvera.IFace.Devicecontrol.PrintMode> Decode(BinaryReader data, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, Ixvera.IFace.Devicecontrol.IInterfaceBrokers brokers)
    {
      int numItems = data.ReadInt32();
      // A negative count is rejected before any mode is read; zero returns an empty list.
      if (numItems < 0)
      {
        throw new InvalidDataException("Invalid element count " + numItems + " for 'PrintModeList'.");
      }
      var result = new System.Collections.Generic.List<Ixvera.IFace.Devicecontrol.PrintMode>();
      for (int i = 0; i < numItems; i++)
      {
        result.Add(Ixvera.IFace.Devicecontrol.PrintModeMarshaller.Decode(data, ch, brokers));
      }
      return result;
    } // Decode

  } // class PrintModeListMarshaller

} // namespace Ixvera.IFace.Devicecontrol
