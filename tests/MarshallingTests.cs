/*
 * xUnit tests that encode each device-control type into a memory stream and decode it back. Each
 * round trip checks that SizeOf predicts exactly the bytes written and that decoding consumes all
 * of them. Other tests check that copy constructors give equal but independent deep copies. They
 * also check that Encode rejects a null non-optional member with InvalidOperationException and
 * that Decode rejects a negative element count with InvalidDataException. The fixture builders
 * nest Media inside Oriented inside Tray inside Association, and they fill every member so that a
 * member lost in transit breaks the comparison.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixvera.IFace.Devicecontrol;
using Ixvera.Proglibs.Ipc2;
using Xunit;

namespace Ixvera.IFace.Devicecontrol.Tests
{
  public class MarshallingTests
  {
    /// <summary>
    /// xUnit builds a new instance of the class for each test, so these are never shared between
    /// tests.
    /// </summary>
    private readonly ConnectionHandler ch = new ConnectionHandler();
    private readonly IInterfaceBrokers brokers = new InterfaceBrokers();

    /// <summary>
    /// Every member gets a non-default value. In the shown string encoding, an Int32 count followed
    /// by UTF-8 bytes, 'weiß' takes 4 + 5 = 9 bytes because ß encodes as two bytes. A size counted
    /// in characters would give 8 and fail the SizeOf check.
    /// </summary>
    private static MediaIdentifier Media(string name)
    {
      return new MediaIdentifier
      {
        Name = name, MediaColor = "weiß", Weight = 80, Description = "coated", Punchcount = 2, Width = 210000,
        Length = 297000, InsertType = InsertType.Warm, Oriented = true, CycleCount = 3, Tab = true
      };
    } // Media

    private static OrientedMedia Oriented(string name)
    {
      return new OrientedMedia { Media = Media(name), Direction = FeedDirection.Sef };
    } // Oriented

    private static MediaTrayInfo Tray(string name)
    {
      // Three trays give a list with more than one element, so the order of the elements and the
      // element count are both tested.
      return new MediaTrayInfo { EngineMediaId = 7, QaMediaIdentifier = Oriented(name), InputTrays = new List<int> { 1, 3, 5 } };
    } // Tray

    private static QaMediaAssociation Association(string printed, string qa)
    {
      return new QaMediaAssociation { PrintedMedia = Oriented(printed), AssociatedQaMedia = Tray(qa), QaInterval = 100, SheetsPerInterval = 4 };
    } // Association

    // Encodes the value, checks that SizeOf counts the bytes written, and decodes them all back.
    private static T RoundTrip<T>(T value, Func<T, int> sizeOf, Action<BinaryWriter, T> encode, Func<BinaryReader, T> decode)
    {
      var stream = new MemoryStream();
      encode(new BinaryWriter(stream), value);
      // This check means SizeOf must agree byte for byte with Encode, including every nested
      // member and list count.
      Assert.Equal(sizeOf(value), stream.Length);
      stream.Position = 0;
      T decoded = decode(new BinaryReader(stream));
      // If Decode reads fewer bytes than Encode wrote, the position stops short here. In a longer
      // message that would shift every value read after it.
      Assert.Equal(stream.Length, stream.Position);
      return decoded;
    } // RoundTrip

    [Fact]
    public void OrientedMediaRoundTrips()
    {
      var orig = Oriented("Plain");
      var decoded = RoundTrip(orig, OrientedMediaMarshaller.SizeOf,
        (w, v) => OrientedMediaMarshaller.Encode(w, v, ch, brokers), r => OrientedMediaMarshaller.Decode(r, ch, brokers));
      // This tests the overloaded == operator. Because decoded is built from the stream and not
      // from orig, a reference comparison could not pass.
      Assert.True(decoded == orig);
    } // OrientedMediaRoundTrips

    [Fact]
    public void MediaTrayInfoRoundTrips()
    {
      var orig = Tray("Plain");
      var decoded = RoundTrip(orig, MediaTrayInfoMarshaller.SizeOf,
        (w, v) => MediaTrayInfoMarshaller.Encode(w, v, ch, brokers), r => MediaTrayInfoMarshaller.Decode(r, ch, brokers));
      Assert.True(decoded == orig);
    } // MediaTrayInfoRoundTrips

    [Fact]
    public void PrintModeListRoundTripsWithOptionalFieldsPresentAndAbsent()
    {
      var orig = new List<PrintMode>
      {
        new PrintMode { Name = "Photo", IpSingleColorCoverageLimitation = 240, IpHalftoningType = IpHalftoningType.Ds4 },
        new PrintMode { Name = "Draft", IpHalftoningType = IpHalftoningType.Ds4 },
        new PrintMode { Name = "Normal" },
      };
      var decoded = RoundTrip(orig, PrintModeListMarshaller.SizeOf,
        (w, v) => PrintModeListMarshaller.Encode(w, v, ch, brokers), r => PrintModeListMarshaller.Decode(r, ch, brokers));
      // Assert.Equal on the two lists compares them element by element with each element's Equals.
      Assert.Equal(orig, decoded);
    } // PrintModeListRoundTripsWithOptionalFieldsPresentAndAbsent

    [Fact]
    public void QaMediaMappingRoundTrips()
    {
      var orig = new List<QaMediaAssociation> { Association("Plain", "Test sheet"), Association("Glossy", "Test card") };
      var decoded = RoundTrip(orig, QaMediaMappingMarshaller.SizeOf,
        (w, v) => QaMediaMappingMarshaller.Encode(w, v, ch, brokers), r => QaMediaMappingMarshaller.Decode(r, ch, brokers));
      Assert.Equal(orig, decoded);
    } // QaMediaMappingRoundTrips

    [Fact]
    public void CopiesAreEqualWithTheSameHashAndIndependent()
    {
      var orig = Association("Plain", "Test sheet");
      var mode = new PrintMode { Name = "Draft", IpHalftoningType = IpHalftoningType.Ds4 };
      // The pairs are typed as object, so the Equals and GetHashCode calls below go through the
      // virtual overrides, as a hash set or dictionary would call them.
      var pairs = new (object orig, object copy)[]
      {
        (orig.PrintedMedia.Media, new MediaIdentifier(orig.PrintedMedia.Media)),
        (orig.PrintedMedia, new OrientedMedia(orig.PrintedMedia)),
        (orig.AssociatedQaMedia, new MediaTrayInfo(orig.AssociatedQaMedia)),
        (mode, new PrintMode(mode)),
        (orig, new QaMediaAssociation(orig)),
      };
      foreach (var (value, copy) in pairs)
      {
        Assert.True(value.Equals(copy));
        // Equal objects must give equal hash codes, or hashed collections keyed by these types
        // would miss matches.
        Assert.Equal(value.GetHashCode(), copy.GetHashCode());
        Assert.Equal(value.ToString(), copy.ToString());
      }
      Assert.Contains("name=Test sheet", orig.ToString());
      // An optional member left unset appears in ToString as 'none'.
      Assert.Contains("ip_single_color_coverage_limitation='none'", mode.ToString());

      // Each change hits a nested object or the tray list of a fresh copy. If orig keeps its
      // values, the copy constructor deep-copies MediaIdentifier and InputTrays instead of sharing
      // them.
      var renamed = new QaMediaAssociation(orig);
      renamed.PrintedMedia.Media.Name = "Glossy";
      var retrayed = new QaMediaAssociation(orig);
      retrayed.AssociatedQaMedia.InputTrays[0] = 9;
      Assert.Equal("Plain", orig.PrintedMedia.Media.Name);
      Assert.Equal(1, orig.AssociatedQaMedia.InputTrays[0]);
      // A difference two levels deep must make the objects unequal through both != and Equals.
      Assert.True(renamed != orig);
      Assert.True(retrayed != orig);
      Assert.False(retrayed.Equals(orig));
    } // CopiesAreEqualWithTheSameHashAndIndependent

    [Fact]
    public void EncodeRefusesNullNonOptionalMembers()
    {
      // In each case the member named in the expected message is the one set to null.
      var cases = new (string member, Action<BinaryWriter> encode)[]
      {
        ("item.Media", w => OrientedMediaMarshaller.Encode(w, new OrientedMedia { Media = null }, ch, brokers)),
        ("item.QaMediaIdentifier", w => MediaTrayInfoMarshaller.Encode(w, new MediaTrayInfo { QaMediaIdentifier = null }, ch, brokers)),
        ("item.InputTrays", w => MediaTrayInfoMarshaller.Encode(w, new MediaTrayInfo { InputTrays = null }, ch, brokers)),
        ("item.PrintedMedia", w => QaMediaAssociationMarshaller.Encode(w, new QaMediaAssociation { PrintedMedia = null }, ch, brokers)),
        ("item.AssociatedQaMedia", w => QaMediaAssociationMarshaller.Encode(w, new QaMediaAssociation { AssociatedQaMedia = null }, ch, brokers)),
      };
      foreach (var (member, encode) in cases)
      {
        var e = Assert.Throws<InvalidOperationException>(() => encode(new BinaryWriter(new MemoryStream())));
        Assert.Contains("Marshalling error: Non-optional element '" + member + "'", e.Message);
      }
    } // EncodeRefusesNullNonOptionalMembers

    [Fact]
    public void DecodeRefusesNegativeElementCounts()
    {
      var cases = new (string list, Action<BinaryReader> decode)[]
      {
        ("InputTrays", r => InputTraysMarshaller.Decode(r, ch, brokers)),
        ("PrintModeList", r => PrintModeListMarshaller.Decode(r, ch, brokers)),
        ("QaMediaMapping", r => QaMediaMappingMarshaller.Decode(r, ch, brokers)),
      };
      foreach (var (list, decode) in cases)
      {
        // The stream holds only the four bytes of -1. They are all 0xFF, so ReadInt32 gives -1
        // whatever byte order BitConverter used. No element bytes follow, so the decoder must
        // reject the count before reading any element.
        var stream = new MemoryStream(BitConverter.GetBytes(-1));
        var e = Assert.Throws<InvalidDataException>(() => decode(new BinaryReader(stream)));
        Assert.Contains("'" + list + "'", e.Message);
      }
    } // DecodeRefusesNegativeElementCounts
  } // class MarshallingTests
} // namespace Ixvera.IFace.Devicecontrol.Tests
