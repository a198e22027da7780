/*
 * Associates a printed media with the QA media and trays used alongside it, together with two
 * integers, QaInterval and SheetsPerInterval. Both nested members are created at construction, and
 * the copy constructor deep-copies them. Equality and hashing use the value semantics of the
 * nested types. QaMediaAssociationMarshaller sends it, and QaMediaMappingMarshaller carries lists
 * of it.
 */
using System;
using System.Text;
using Ixvera.Proglibs.Dus;
using Ixvera.Proglibs.Ipc2;


namespace Ixvera.IFace.Devicecontrol
{
  public class QaMediaAssociation
  {
    /// <summary>
    /// Both nested members start non-null, which QaMediaAssociationMarshaller.Encode requires.
    /// </summary>
    public Ixvera.IFace.Devicecontrol.OrientedMedia PrintedMedia { get; set; } = new Ixvera.IFace.Devicecontrol.OrientedMedia();
    public Ixvera.IFace.Devicecontrol.MediaTrayInfo AssociatedQaMedia { get; set; } = new Ixvera.IFace.Devicecontrol.MediaTrayInfo();
    public int QaInterval { get; set; } = default(int);
    public int SheetsPerInterval { get; set; } = default(int);

    public QaMediaAssociation()
    {
    } // constructor QaMediaAssociation

    /// <summary>
    /// Each nested member is rebuilt through its own copy constructor, which reaches down to the
    /// MediaIdentifier and the tray list. Null members stay null.
    /// </summary>
    public QaMediaAssociation(QaMediaAssociation orig)
    {
      var printedMedia = orig.PrintedMedia;
      PrintedMedia = (printedMedia != null) ? new Ixvera.IFace.Devicecontrol.OrientedMedia(printedMedia) : null;
      var associatedQaMedia = orig.AssociatedQaMedia;
      AssociatedQaMedia = (associatedQaMedia != null) ? new Ixvera.IFace.Devicecontrol.MediaTrayInfo(associatedQaMedia) : null;
      QaInterval = orig.QaInterval;
      SheetsPerInterval = orig.SheetsPerInterval;
    } // copy constructor QaMediaAssociation

    /// <summary>
    /// Null nested members add nothing. The two integers are XORed in, so QaInterval 5 and
    /// SheetsPerInterval 5 cancel to 0.
    /// </summary>
    public override int GetHashCode()
    {
      int hashCode = 0;
      if (PrintedMedia != null)
      {
        hashCode ^= PrintedMedia.GetHashCode();
      }
      if (AssociatedQaMedia != null)
      {
        hashCode ^= AssociatedQaMedia.GetHashCode();
      }
      hashCode ^= QaInterval.GetHashCode();
      hashCode ^= SheetsPerInterval.GetHashCode();
      return hashCode;
    } // GetHashCode

    public override bool Equals(object obj)
    {
      return obj is QaMediaAssociation && this == (QaMediaAssociation)obj;
    } // Equals

    /// <summary>
    /// The nested members are compared with their own value equality, and then both integers must
    /// match. Two null nested members count as equal.
    /// </summary>
    public static bool operator ==(QaMediaAssociation lhs, QaMediaAssociation rhs)
    {
      bool isEqual = true;
      if (Object.ReferenceEquals(lhs, rhs))
      {
        return true;
      }
      if (((object)lhs == null) || ((object)rhs == null))
      {
        return false;
      }
      isEqual &= lhs.PrintedMedia == rhs.PrintedMedia;
      isEqual &= lhs.AssociatedQaMedia == rhs.AssociatedQaMedia;
      isEqual &= lhs.QaInterval == rhs.QaInterval;
      isEqual &= lhs.SheetsPerInterval == rhs.SheetsPerInterval;
      return isEqual;
    } // operator ==

    public static bool operator !=(QaMediaAssociation lhs, QaMediaAssociation rhs)
    {
      return !(lhs == rhs);
    } // operator !=

    /// <summary>
    /// Nests each member's full ToString text, or shows 'none' for a null member.
    /// </summary>
    public override string ToString()
    {
      StringBuilder val = new StringBuilder();
      val.Append("QaMediaAssociation");
      if (PrintedMedia != null)
      {
        val.Append("; printed_media=");
        val.Append(PrintedMedia.ToString());
      }
      else
      {
        val.Append("; printed_media='none'");
      }

      if (AssociatedQaMedia != null)
      {
        val.Append("; associated_qa_media=");
        val.Append(AssociatedQaMedia.ToString());
      }
      else
      {
        val.Append("; associated_qa_media='none'");
      }

      val.Append("; qa_interval=");
      val.Append(QaInterval.ToString());
      val.Append("; sheets_per_interval=");
      val.Append(SheetsPerInterval.ToString());
      return val.ToString();
    } // ToString
  } // class QaMediaAssociation
} // namespace Ixvera.IFace.Devicecontrol
