// Stand-in for the maker's IPC library Ixvera.Proglibs.Ipc2, which can't be had here:
// only the members that the device-control marshallers call.
using System.IO;
using System.Text;

namespace Ixvera.Proglibs.Ipc2
{
  public class ConnectionHandler
  {
  } // class ConnectionHandler

  public static class IntMarshaller
  {
    public static int SizeOf(int value)
    {
      return sizeof(int);
    } // SizeOf

    public static void Encode(BinaryWriter toSend, int value, Ixvera.Proglibs.Ipc2.ConnectionHandler ch)
    {
      toSend.Write(value);
    } // Encode

    public static int Decode(BinaryReader data, Ixvera.Proglibs.Ipc2.ConnectionHandler ch)
    {
      return data.ReadInt32();
    } // Decode
  } // class IntMarshaller

  public static class BoolMarshaller
  {
    public static int SizeOf(bool value)
    {
      return sizeof(bool);
    } // SizeOf

    public static void Encode(BinaryWriter toSend, bool value, Ixvera.Proglibs.Ipc2.ConnectionHandler ch)
    {
      toSend.Write(value);
    } // Encode

    public static bool Decode(BinaryReader data, Ixvera.Proglibs.Ipc2.ConnectionHandler ch)
    {
      return data.ReadBoolean();
    } // Decode
  } // class BoolMarshaller

  // A string is an Int32 byte count followed by its UTF-8 bytes.
  public static class StringMarshaller
  {
    public static int SizeOf(string value)
    {
      return sizeof(int) + Encoding.UTF8.GetByteCount(value);
    } // SizeOf

    public static void Encode(BinaryWriter toSend, string value, Ixvera.Proglibs.Ipc2.ConnectionHandler ch)
    {
      byte[] bytes = Encoding.UTF8.GetBytes(value);
      toSend.Write(bytes.Length);
      toSend.Write(bytes);
    } // Encode

    public static string Decode(BinaryReader data, Ixvera.Proglibs.Ipc2.ConnectionHandler ch)
    {
      int count = data.ReadInt32();
      return Encoding.UTF8.GetString(data.ReadBytes(count));
    } // Decode
  } // class StringMarshaller
} // namespace Ixvera.Proglibs.Ipc2
