/*
 * Pairs a MediaIdentifier with the FeedDirection in which that media is fed. The copy constructor
 * deep-copies the media. Equality and hashing combine the media's value equality with the
 * direction. OrientedMediaMarshaller sends it, and MediaTrayInfo and QaMediaAssociation embed it.
 */
using System;
using System.Text;
using Ixvera.Proglibs.Dus;
using Ixvera.Proglibs.Ipc2;


namespace Ixvera.IFace.Devicecontrol
{
  public class OrientedMedia
  {
    public Ixvera.IFace.Devicecontrol.MediaIdentifier Media { get; set; } = new Ixvera.IFace.Devicecontrol.MediaIdentifier();
    public FeedDirection Direction { get; set; } = default(FeedDirection);

    public OrientedMedia()
    {
    } // constructor OrientedMedia

    /// <summary>
    /// Creates a new MediaIdentifier through its copy constructor, so the two instances do not
    /// share mutable state. A null Media stays null.
    /// </summary>
    public OrientedMedia(OrientedMedia orig)
    {
      var media = orig.Media;
      Media = (media != null) ? new Ixvera.IFace.Devicecontrol.MediaIdentifier(media) : null;
      Direction = orig.Direction;
    } // copy constructor OrientedMedia

    /// <summary>
    /// A null Media adds nothing, so the hash is then just the direction's hash.
    /// </summary>
    public override int GetHashCode()
    {
      int hashCode = 0;
      if (Media != null)
      {
        hashCode ^= Media.GetHashCode();
      }
      hashCode ^= Direction.GetHashCode();
      return hashCode;
    } // GetHashCode

    public override bool Equals(object obj)
    {
      return obj is OrientedMedia && this == (OrientedMedia)obj;
    } // Equals

    /// <summary>
    /// Media is compared with MediaIdentifier's ==, so two null Media are equal and one null Media
    /// makes the result false.
    /// </summary>
    public static bool operator ==(OrientedMedia lhs, OrientedMedia rhs)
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
      isEqual &= lhs.Media == rhs.Media;
      isEqual &= lhs.Direction == rhs.Direction;
      return isEqual;
    } // operator ==

    public static bool operator !=(OrientedMedia lhs, OrientedMedia rhs)
    {
      return !(lhs == rhs);
    } // operator !=

    /// <summary>
    /// Nests the media's full text after "media=", or shows 'none' when Media is null.
    /// </summary>
    public override string ToString()
    {
      StringBuilder val = new StringBuilder();
      val.Append("OrientedMedia");
      if (Media != null)
      {
        val.Append("; media=");
        val.Append(Media.ToString());
      }
      else
      {
        val.Append("; media='none'");
      }

      val.Append("; direction=");
      val.Append(Direction.ToString());
      return val.ToString();
    } // ToString
  } // class OrientedMedia
} // namespace Ixvera.IFace.Devicecontrol
