/*
 * Converts a FeedDirection to and from the wire as one 32-bit integer. SizeOf always reports 4
 * bytes, which matches the single Int32 that Encode writes and Decode reads.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Ixvera.Proglibs.Dus;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.Devicecontrol
{
  public static class FeedDirectionMarshaller
  {
    public static int SizeOf(Ixvera.IFace.Devicecontrol.FeedDirection value)
    {
      return Marshal.SizeOf(typeof(System.Int32));
    } // SizeOf

    public static void Encode(BinaryWriter toSend, Ixvera.IFace.Devicecontrol.FeedDirection value, Ixvera.Proglibs.Ipc2.ConnectionHandler ch)
    {
      toSend.Write((int)value);
    } // Encode

    public static Ixvera.IFace.Devicecontrol.FeedDirection Decode(BinaryReader data, Ixvera.Proglibs.Ipc2.ConnectionHandler ch)
    {
      // The cast does no range check, so an integer with no matching member still comes back as a
      // FeedDirection value.
      return (Ixvera.IFace.Devicecontrol.FeedDirection)data.ReadInt32();
    } // Decode
  } // class FeedDirectionMarshaller
} // namespace Ixvera.IFace.Devicecontrol
