/*
 * Builds two sample lists, QA media associations and print modes. Each list is encoded into an
 * in-memory stream by its device-control marshaller. The program prints the size that SizeOf
 * predicts beside the bytes actually written, then decodes the stream and prints each element and
 * whether the result matches the original. One connection handler and one broker instance are
 * passed to every Encode and Decode call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ixvera.IFace.Devicecontrol;
using Ixvera.Proglibs.Ipc2;

// Plays the caller of the library: marshals a QA media mapping and a print mode list as over an IPC connection.
namespace Ixvera.IFace.Devicecontrol.Example
{
  public static class Program
  {
    private static readonly IInterfaceBrokers brokers = new InterfaceBrokers();
    private static readonly ConnectionHandler ch = new ConnectionHandler();

    /// <summary>
    /// The printed media takes the given name and weight with direction Lef, while the QA media
    /// always has weight 90 and direction Sef. The input trays are the given tray and the next one,
    /// so tray 3 gives trays 3 and 4.
    /// </summary>
    private static QaMediaAssociation Association(string printed, string qa, int weight, int tray)
    {
      return new QaMediaAssociation
      {
        PrintedMedia = new OrientedMedia { Media = new MediaIdentifier { Name = printed, Weight = weight }, Direction = FeedDirection.Lef },
        AssociatedQaMedia = new MediaTrayInfo
        {
          EngineMediaId = tray,
          QaMediaIdentifier = new OrientedMedia { Media = new MediaIdentifier { Name = qa, Weight = 90 }, Direction = FeedDirection.Sef },
          InputTrays = new List<int> { tray, tray + 1 },
        },
        QaInterval = 500,
        SheetsPerInterval = 1,
      };
    } // Association

    private static void Show<T>(string name, List<T> value, Func<List<T>, int> sizeOf,
      Action<BinaryWriter, List<T>> encode, Func<BinaryReader, List<T>> decode)
    {
      var stream = new MemoryStream();
      encode(new BinaryWriter(stream), value);
      Console.WriteLine(name + ": SizeOf " + sizeOf(value) + ", bytes written " + stream.Length);
      // After Encode the position sits at the end of the stream, so without this rewind Decode
      // would start reading past the written bytes.
      stream.Position = 0;
      var decoded = decode(new BinaryReader(stream));
      foreach (var item in decoded)
      {
        Console.WriteLine("  " + item);
      }
      // SequenceEqual compares elements in order with each element's own Equals, so it reports
      // value equality only as far as the element types define it.
      Console.WriteLine("  decoded equals original: " + decoded.SequenceEqual(value));
    } // Show

    public static void Main()
    {
      var mapping = new List<QaMediaAssociation> { Association("Plain 80", "QA sheet", 80, 1), Association("Glossy 150", "QA card", 150, 3) };
      Show("QaMediaMapping", mapping, QaMediaMappingMarshaller.SizeOf,
        (w, v) => QaMediaMappingMarshaller.Encode(w, v, ch, brokers), r => QaMediaMappingMarshaller.Decode(r, ch, brokers));

      // One mode sets coverage limitation and halftoning and the other sets only a name, so both
      // the set and unset forms of those members pass through the marshaller.
      var modes = new List<PrintMode>
      {
        new PrintMode { Name = "Photo", IpSingleColorCoverageLimitation = 240, IpHalftoningType = IpHalftoningType.Ds4 },
        new PrintMode { Name = "Normal" },
      };
      Show("PrintModeList", modes, PrintModeListMarshaller.SizeOf,
        (w, v) => PrintModeListMarshaller.Encode(w, v, ch, brokers), r => PrintModeListMarshaller.Decode(r, ch, brokers));
    } // Main
  } // class Program
} // namespace Ixvera.IFace.Devicecontrol.Example
