/*
 * Serializes a list of QaMediaAssociation as a 32-bit count followed by each association through
 * QaMediaAssociationMarshaller. Decode reads the count, rejects a negative one and reads that many
 * entries in order.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;

namespace Ixvera.IFace.Devicecontrol
{
  public static class QaMediaMappingMarshaller
  {
    public static int SizeOf(System.Collections.Generic.List<Ixvera.IFace.Devicecontrol.QaMediaAssociation> value)
    {
      // The 4-byte count plus the size of every association. A null list throws
      // NullReferenceException in the foreach.
      int size = Marshal.SizeOf(typeof(System.Int32));
      foreach (var item in value)
      {
        size += Ixvera.IFace.Devicecontrol.QaMediaAssociationMarshaller.SizeOf(item);
      }
      return size;
    } // SizeOf

    public static void Encode(BinaryWriter toSend, System.Collections.Generic.List<Ixvera.IFace.Devicecontrol.QaMediaAssociation> qaMediaMapping, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, Ixvera.IFace.Devicecontrol.IInterfaceBrokers brokers)
    {
      // The snapshot keeps the written count equal to the number of entries encoded. A null list
      // makes the List constructor throw ArgumentNullException.
      var tmp = new System.Collections.Generic.List<Ixvera.IFace.Devicecontrol.QaMediaAssociation>(qaMediaMapping);
      int numItems = tmp.Count;
      toSend.Write(numItems);
      foreach (var item in tmp)
      {
        Ixvera.IFace.Devicecontrol.QaMediaAssociationMarshaller.Encode(toSend, item, ch, brokers);
      }
    } // Encode

    public static System.Collections.Generic.List<Ixvera.IFace.Devicecontrol.QaMediaAssociation> Decode(BinaryReader data, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, Ixvera.IFace.Devicecontrol.IInterfaceBrokers brokers)
    {
      int numItems = data.ReadInt32();
      // A negative count is rejected before any entry is read; zero returns an empty list.
      if (numItems < 0)
      {
        throw new InvalidDataException("Invalid element count " + numItems + " for 'QaMediaMapping'.");
      }
      var result = new System.Collections.Generic.List<Ixvera.IFace.Devicecontrol.QaMediaAssociation>();
      for (int i = 0; i < numItems; i++)
      {
        result.Add(Ixvera.IFace.Devicecontrol.QaMediaAssociationMarshaller.Decode(data, ch, brokers));
      }
      return result;
    } // Decode

  } // class QaMediaMappingMarshaller

} // namespace Ixvera.IFace.Devicecontrol
