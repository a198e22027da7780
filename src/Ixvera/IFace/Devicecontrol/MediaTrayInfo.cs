/*
 * Links an engine media id to a QA media description and to the list of input trays that hold it.
 * Both reference members are created at construction, so a new instance is never missing them. The
 * copy constructor deep-copies the nested media and the tray list. Equality compares the id and
 * the nested media by value, and compares the trays in order. MediaTrayInfoMarshaller carries it
 * over the wire, and QaMediaAssociation embeds it.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Ixvera.Proglibs.Dus;
using Ixvera.Proglibs.Ipc2;


namespace Ixvera.IFace.Devicecontrol
{
  public class MediaTrayInfo
  {
    public int EngineMediaId { get; set; } = default(int);
    /// <summary>
    /// Starts as a fresh OrientedMedia, which MediaTrayInfoMarshaller.Encode requires to be
    /// non-null.
    /// </summary>
    public Ixvera.IFace.Devicecontrol.OrientedMedia QaMediaIdentifier { get; set; } = new Ixvera.IFace.Devicecontrol.OrientedMedia();
    public System.Collections.Generic.List<int> InputTrays { get; set; } = new System.Collections.Generic.List<int>();

    public MediaTrayInfo()
    {
    } // constructor MediaTrayInfo

    /// <summary>
    /// Builds new OrientedMedia and List instances, so changes to the copy do not reach orig. When
    /// orig.InputTrays is null, the empty list from the initializer stays in place.
    /// </summary>
    public MediaTrayInfo(MediaTrayInfo orig)
    {
      EngineMediaId = orig.EngineMediaId;

      var qaMediaIdentifier = orig.QaMediaIdentifier;
      QaMediaIdentifier = (qaMediaIdentifier != null) ? new Ixvera.IFace.Devicecontrol.OrientedMedia(qaMediaIdentifier) : null;
      if (orig.InputTrays != null)
      {
        InputTrays = new System.Collections.Generic.List<int>(orig.InputTrays.Count);
        foreach (var item in orig.InputTrays)
        {
          InputTrays.Add(item);
        }
      }
    } // copy constructor MediaTrayInfo

    /// <summary>
    /// XOR ignores the order of the trays and cancels pairs: trays [3, 3] contribute 3 ^ 3 = 0, and
    /// [1, 2] hashes like [2, 1]. Equal objects still hash alike, because == checks a subset of
    /// what this combines.
    /// </summary>
    public override int GetHashCode()
    {
      int hashCode = 0;
      hashCode ^= EngineMediaId.GetHashCode();
      if (QaMediaIdentifier != null)
      {
        hashCode ^= QaMediaIdentifier.GetHashCode();
      }
      if (InputTrays != null)
      {
        foreach (var item in InputTrays)
        {
          hashCode ^= item.GetHashCode();
        }
      }
      return hashCode;
    } // GetHashCode

    public override bool Equals(object obj)
    {
      return obj is MediaTrayInfo && this == (MediaTrayInfo)obj;
    } // Equals

    /// <summary>
    /// The nested media is compared with OrientedMedia's value equality, not by reference. The tray
    /// lists must both be null or both non-null, then have the same count and the same items in the
    /// same order, so [1, 2] versus [2, 1] is false. The loop stops at the first mismatch.
    /// </summary>
    public static bool operator ==(MediaTrayInfo lhs, MediaTrayInfo rhs)
    {
      if (Object.ReferenceEquals(lhs, rhs))
        return true;
      if (((object)lhs == null) || ((object)rhs == null))
        return false;
      bool val = true;
      val &= (lhs.EngineMediaId == rhs.EngineMediaId);
      val &= (lhs.QaMediaIdentifier == rhs.QaMediaIdentifier);
      val &= ((lhs.InputTrays == null && rhs.InputTrays == null) ||
        (lhs.InputTrays != null && rhs.InputTrays != null));
      if (val && lhs.InputTrays != null)
      {
        val &= (lhs.InputTrays.Count == rhs.InputTrays.Count);
        for (int i = 0; val && (i < lhs.InputTrays.Count); ++i)
        {
          val &= (lhs.InputTrays[i] == rhs.InputTrays[i]);
        }
      }
      return val;
    } // operator ==

    public static bool operator !=(MediaTrayInfo lhs, MediaTrayInfo rhs)
    {
      return !(lhs == rhs);
    } // operator !=

    /// <summary>
    /// Null members appear as 'none'. The nested media contributes its own full ToString text.
    /// </summary>
    public override string ToString()
    {
      StringBuilder val = new StringBuilder();
      val.Append("MediaTrayInfo");
      val.Append("; engine_media_id="); 
      val.Append(EngineMediaId.ToString());
      if (QaMediaIdentifier != null)
      {
        val.Append("; qa_media_identifier="); 
        val.Append(QaMediaIdentifier.ToString());
      }
      else
      {
        val.Append("; qa_media_identifier='none'");
      }

      if (InputTrays != null)
      {
        val.Append("; input_trays="); 
        val.Append(InputTrays.ToString());
      }
      else
      {
        val.Append("; input_trays='none'");
      }

      return val.ToString();
    } // ToString
  } // class MediaTrayInfo
} // namespace Ixvera.IFace.Devicecontrol
