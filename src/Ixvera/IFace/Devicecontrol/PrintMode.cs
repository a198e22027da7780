/*
 * Describes a print mode: a required name and two optional settings, a single-color coverage limit
 * and a halftoning type. The optional settings are nullable, so "not set" is kept apart from every
 * real value, including 0. Each Has property reports whether its setting is present. Equality,
 * hashing and ToString treat absent as a distinct state, and PrintModeMarshaller sends a presence
 * flag before each optional value.
 */
using System;
using System.Text;
using Ixvera.Proglibs.Dus;
using Ixvera.Proglibs.Ipc2;


namespace Ixvera.IFace.Devicecontrol
{
  public class PrintMode
  {
    public string Name { get; set; } = "";
    /// <summary>
    /// Starts absent (null), not 0.
    /// </summary>
    public System.Nullable<int> IpSingleColorCoverageLimitation { get; set; } = default(System.Nullable<int>);
    public bool HasIpSingleColorCoverageLimitation { get { return IpSingleColorCoverageLimitation.HasValue; } }
    public System.Nullable<IpHalftoningType> IpHalftoningType { get; set; } = default(System.Nullable<IpHalftoningType>);
    public bool HasIpHalftoningType { get { return this.IpHalftoningType.HasValue; } }

    public PrintMode()
    {
    } // constructor PrintMode

    /// <summary>
    /// Every field is immutable or a value type, so plain assignment yields an independent copy.
    /// </summary>
    public PrintMode(PrintMode orig)
    {
      Name = orig.Name;
      IpSingleColorCoverageLimitation = orig.IpSingleColorCoverageLimitation;
      this.IpHalftoningType = orig.IpHalftoningType;
    } // copy constructor PrintMode

    /// <summary>
    /// An absent optional value adds nothing. A present 0 also hashes to 0, so absent and 0 hash
    /// alike, while == still tells them apart.
    /// </summary>
    public override int GetHashCode()
    {
      int hashCode = 0;
      if (Name != null)
      {
        hashCode ^= Name.GetHashCode();
      }
      if (IpSingleColorCoverageLimitation.HasValue)
      {
        hashCode ^= IpSingleColorCoverageLimitation.GetHashCode();
      }
      if (this.IpHalftoningType.HasValue)
      {
        hashCode ^= this.IpHalftoningType.GetHashCode();
      }
      return hashCode;
    } // GetHashCode

    public override bool Equals(object obj)
    {
      return obj is PrintMode && this == (PrintMode)obj;
    } // Equals

    /// <summary>
    /// Nullable == is true when both sides are absent, false when only one side is set, and
    /// otherwise compares the values, so null versus 0 gives false.
    /// </summary>
    public static bool operator ==(PrintMode lhs, PrintMode rhs)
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
      isEqual &= lhs.IpSingleColorCoverageLimitation == rhs.IpSingleColorCoverageLimitation;
      isEqual &= lhs.IpHalftoningType == rhs.IpHalftoningType;
      return isEqual;
    } // operator ==

    public static bool operator !=(PrintMode lhs, PrintMode rhs)
    {
      return !(lhs == rhs);
    } // operator !=

    /// <summary>
    /// Absent optional values print as 'none'. A present value prints its number or enum name.
    /// </summary>
    public override string ToString()
    {
      StringBuilder val = new StringBuilder();
      val.Append("PrintMode");
      if (Name != null)
      {
        val.Append("; name=");
        val.Append(Name.ToString());
      }
      else
      {
        val.Append("; name='none'");
      }

      if (IpSingleColorCoverageLimitation.HasValue)
      {
        val.Append("; ip_single_color_coverage_limitation=");
        val.Append(IpSingleColorCoverageLimitation.ToString());
      }
      else
      {
        val.Append("; ip_single_color_coverage_limitation='none'");
      }

      if (this.IpHalftoningType.HasValue)
      {
        val.Append("; ip_halftoning_type=");
        val.Append(this.IpHalftoningType.ToString());
      }
      else
      {
        val.Append("; ip_halftoning_type='none'");
      }

      return val.ToString();
    } // ToString
  } // class PrintMode
} // namespace Ixvera.IFace.Devicecontrol
