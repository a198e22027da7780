/*
 * Holds the description of one media type as a value object: names, color, weight, dimensions,
 * insert type and flags. Copies are built field by field. Equality compares every field, and the
 * hash combines the same fields, so equal objects hash alike. ToString lists each field as a
 * key=value pair. MediaIdentifierMarshaller sends the fields in the order they are declared here.
 */
using System;
using System.Text;
using Ixvera.Proglibs.Dus;
using Ixvera.Proglibs.Ipc2;


namespace Ixvera.IFace.Devicecontrol
{
  public class MediaIdentifier
  {
    /// <summary>
    /// The string properties start as empty strings rather than null. So the 'none' branches in
    /// ToString and the null checks in GetHashCode apply only after a caller assigns null.
    /// </summary>
    public string Name { get; set; } = "";
    public string MediaColor { get; set; } = "";
    public int Weight { get; set; } = default(int);
    public string Description { get; set; } = "";
    public int Punchcount { get; set; } = default(int);
    public int Width { get; set; } = default(int);
    public int Length { get; set; } = default(int);
    public InsertType InsertType { get; set; } = default(InsertType);
    public bool Oriented { get; set; } = default(bool);
    public int CycleCount { get; set; } = default(int);
    public bool Tab { get; set; } = default(bool);

    public MediaIdentifier()
    {
    } // constructor MediaIdentifier

    /// <summary>
    /// Copies every field. Strings are shared references, which is harmless because strings are
    /// immutable; every other field is a value type or enum.
    /// </summary>
    public MediaIdentifier(MediaIdentifier orig)
    {
      Name = orig.Name;
      MediaColor = orig.MediaColor;
      Weight = orig.Weight;
      Description = orig.Description;
      Punchcount = orig.Punchcount;
      Width = orig.Width;
      Length = orig.Length;
      InsertType = orig.InsertType;
      Oriented = orig.Oriented;
      CycleCount = orig.CycleCount;
      Tab = orig.Tab;
    } // copy constructor MediaIdentifier

    /// <summary>
    /// XORs the hashes of all fields and skips null strings. Equal integer fields cancel each
    /// other: with Width 210 and Length 210 both contribute 210 ^ 210 = 0, so the result is the
    /// same as if both were 0.
    /// </summary>
    public override int GetHashCode()
    {
      int hashCode = 0;
      if (Name != null)
      {
        hashCode ^= Name.GetHashCode();
      }
      if (MediaColor != null)
      {
        hashCode ^= MediaColor.GetHashCode();
      }
      hashCode ^= Weight.GetHashCode();
      if (Description != null)
      {
        hashCode ^= Description.GetHashCode();
      }
      hashCode ^= Punchcount.GetHashCode();
      hashCode ^= Width.GetHashCode();
      hashCode ^= Length.GetHashCode();
      hashCode ^= InsertType.GetHashCode();
      hashCode ^= Oriented.GetHashCode();
      hashCode ^= CycleCount.GetHashCode();
      hashCode ^= Tab.GetHashCode();
      return hashCode;
    } // GetHashCode

    /// <summary>
    /// Delegates to operator ==. The type check keeps non-MediaIdentifier objects, and null, from
    /// being cast.
    /// </summary>
    public override bool Equals(object obj)
    {
      return obj is MediaIdentifier && this == (MediaIdentifier)obj;
    } // Equals

    /// <summary>
    /// A reference match returns early, which also covers both sides being null; exactly one null
    /// side gives false. Otherwise every field must match, and strings are compared by ordinal
    /// value, so "A4" and "a4" differ.
    /// </summary>
    public static bool operator ==(MediaIdentifier lhs, MediaIdentifier rhs)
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
      isEqual &= lhs.Name == rhs.Name;
      isEqual &= lhs.MediaColor == rhs.MediaColor;
      isEqual &= lhs.Weight == rhs.Weight;
      isEqual &= lhs.Description == rhs.Description;
      isEqual &= lhs.Punchcount == rhs.Punchcount;
      isEqual &= lhs.Width == rhs.Width;
      isEqual &= lhs.Length == rhs.Length;
      isEqual &= lhs.InsertType == rhs.InsertType;
      isEqual &= lhs.Oriented == rhs.Oriented;
      isEqual &= lhs.CycleCount == rhs.CycleCount;
      isEqual &= lhs.Tab == rhs.Tab;
      return isEqual;
    } // operator ==

    public static bool operator !=(MediaIdentifier lhs, MediaIdentifier rhs)
    {
      return !(lhs == rhs);
    } // operator !=

    /// <summary>
    /// Builds "MediaIdentifier; name=...; media_color=...;" and so on with snake_case keys. A null
    /// string field is shown as 'none'; an empty string appears as nothing after the '='.
    /// </summary>
    public override string ToString()
    {
      StringBuilder val = new StringBuilder();
      val.Append("MediaIdentifier");
      if (Name != null)
      {
        val.Append("; name=");
        val.Append(Name.ToString());
      }
      else
      {
        val.Append("; name='none'");
      }

      if (MediaColor != null)
      {
        val.Append("; media_color=");
        val.Append(MediaColor.ToString());
      }
      else
      {
        val.Append("; media_color='none'");
      }

      val.Append("; weight=");
      val.Append(Weight.ToString());
      if (Description != null)
      {
        val.Append("; description=");
        val.Append(Description.ToString());
      }
      else
      {
        val.Append("; description='none'");
      }

      val.Append("; punchcount=");
      val.Append(Punchcount.ToString());
      val.Append("; width=");
      val.Append(Width.ToString());
      val.Append("; length=");
      val.Append(Length.ToString());
      val.Append("; insert_type=");
      val.Append(InsertType.ToString());
      val.Append("; oriented=");
      val.Append(Oriented.ToString());
      val.Append("; cycle_count=");
      val.Append(CycleCount.ToString());
      val.Append("; tab=");
      val.Append(Tab.ToString());
      return val.ToString();
    } // ToString
  } // class MediaIdentifier
} // namespace Ixvera.IFace.Devicecontrol
