// Stand-in for the maker's diagnostics library Ixvera.Proglibs.Dus, which can't be had here:
// only Dus.Assert, which the marshallers call to refuse a null non-optional member.
namespace Ixvera.Proglibs.Dus
{
  public static class Dus
  {
    public static void Assert(bool condition, string message, string module, string file, int line, string function)
    {
      if (!condition)
      {
        throw new System.InvalidOperationException(message + " [module " + module + ", " + file + ":" + line + ", " + function + "]");
      }
    } // Assert
  } // class Dus
} // namespace Ixvera.Proglibs.Dus
