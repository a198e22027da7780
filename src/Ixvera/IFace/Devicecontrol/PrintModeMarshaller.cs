/*
 * Serializes a PrintMode as its name followed by two optional values. Each optional value is
 * written as a one-byte presence flag and, only when the flag is true, the value itself. SizeOf,
 * Encode and Decode share this layout and this order, so the flags and payloads line up.
 */
using System.IO;
using Ixvera.Proglibs.Dus;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.Devicecontrol
{
  public static class PrintModeMarshaller
  {
    public static int SizeOf(Ixvera.IFace.Devicecontrol.PrintMode value)
    {
      // Each optional value costs 1 flag byte plus its payload when present. Example: coverage
      // absent and halftoning present give the name's size + 1 + (1 + 4).
      int size = 0
        + Ixvera.Proglibs.Ipc2.StringMarshaller.SizeOf(value.Name)
        + (1 + (!value.IpSingleColorCoverageLimitation.HasValue ? 0 : Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(value.IpSingleColorCoverageLimitation.Value)))
        + (1 + (!value.IpHalftoningType.HasValue ? 0 : Ixvera.IFace.Devicecontrol.IpHalftoningTypeMarshaller.SizeOf(value.IpHalftoningType.Value)))
        ;
      return size;
    } // SizeOf

    public static void Encode(BinaryWriter toSend, Ixvera.IFace.Devicecontrol.PrintMode item, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, Ixvera.IFace.Devicecontrol.IInterfaceBrokers brokers)
    {
        Ixvera.Proglibs.Ipc2.StringMarshaller.Encode(toSend, item.Name, ch);
        var coverageLimitation = item.IpSingleColorCoverageLimitation;
        // BinaryWriter writes a bool as one byte, which is the 1 counted in SizeOf. The value
        // follows only when the flag is true.
        toSend.Write(coverageLimitation.HasValue);
        if (coverageLimitation.HasValue)
        {
            Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(toSend, coverageLimitation.Value, ch);
        }
        var halftoningType = item.IpHalftoningType;
        toSend.Write(halftoningType.HasValue);
        if (halftoningType.HasValue)
        {
            Ixvera.IFace.Devicecontrol.IpHalftoningTypeMarshaller.Encode(toSend, halftoningType.Value, ch);
        }
    } // Encode

    /// <summary>
    /// Starts from a default PrintMode, so a false flag leaves that optional value null.
    /// ReadBoolean treats any nonzero byte as true, and the flags are read in the order Encode
    /// writes them.
    /// </summary>
    public static Ixvera.IFace.Devicecontrol.PrintMode Decode(BinaryReader data, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, Ixvera.IFace.Devicecontrol.IInterfaceBrokers brokers)
    {
      var printMode = new Ixvera.IFace.Devicecontrol.PrintMode();
      printMode.Name = Ixvera.Proglibs.Ipc2.StringMarshaller.Decode(data, ch);
      if (data.ReadBoolean())
      {
          printMode.IpSingleColorCoverageLimitation = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(data, ch);
      }
      if (data.ReadBoolean())
      {
          printMode.IpHalftoningType = Ixvera.IFace.Devicecontrol.IpHalftoningTypeMarshaller.Decode(data, ch);
      }
      return printMode;
  } // Decode
  } // class PrintModeMarshaller
} // namespace Ixvera.IFace.Devicecontrol
