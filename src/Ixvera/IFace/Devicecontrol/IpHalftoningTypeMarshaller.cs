/*
 * Converts an IpHalftoningType to and from the wire as one 32-bit integer, 4 bytes in all.
 * PrintModeMarshaller writes it only when a PrintMode carries the optional halftoning value.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Ixvera.Proglibs.Dus;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.Devicecontrol
{
  public static class IpHalftoningTypeMarshaller
  {
    public static int SizeOf(Ixvera.IFace.Devicecontrol.IpHalftoningType value)
    {
      return Marshal.SizeOf(typeof(System.Int32));
    } // SizeOf

    public static void Encode(BinaryWriter toSend, Ixvera.IFace.Devicecontrol.IpHalftoningType value, Ixvera.Proglibs.Ipc2.ConnectionHandler ch)
    {
      toSend.Write((int)value);
    } // Encode

    public static Ixvera.IFace.Devicecontrol.IpHalftoningType Decode(BinaryReader data, Ixvera.Proglibs.Ipc2.ConnectionHandler ch)
    {
      // The cast does no range check, so an integer with no defined member still becomes an
      // IpHalftoningType.
      return (Ixvera.IFace.Devicecontrol.IpHalftoningType)data.ReadInt32();
    } // Decode
  } // class IpHalftoningTypeMarshaller
} // namespace Ixvera.IFace.Devicecontrol
