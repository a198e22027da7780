/*
 * Provides a concrete IInterfaceBrokers with only a parameterless constructor.
 */
using Ixvera.Proglibs.Dus;
using Ixvera.Proglibs.Ipc2;


namespace Ixvera.IFace.Devicecontrol
{
  public class InterfaceBrokers : IInterfaceBrokers
  {
    public InterfaceBrokers() { }
  }
}
