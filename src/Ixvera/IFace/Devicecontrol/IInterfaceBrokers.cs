namespace Ixvera.IFace.Devicecontrol
{
  /// <summary>
  /// Declares no members; the marshallers only pass it on to nested marshallers.
  /// </summary>
  public interface IInterfaceBrokers
  {
  } // interface IInterfaceBrokers
} // namespace Ixvera.IFace.Devicecontrol
