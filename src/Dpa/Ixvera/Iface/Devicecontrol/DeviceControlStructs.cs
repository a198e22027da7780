/*
 * Declares three option enumerations whose members take default integer values counting up from
 * zero.
 */
namespace Ixvera.IFace.Devicecontrol {
    public enum FeedDirection {
        Lef,
        Sef
    };
    
    public enum InsertType {
        No,
        Cold,
        Warm
    };
    
    public enum IpHalftoningType {
        Ds3,
        Ds4
    };
}
