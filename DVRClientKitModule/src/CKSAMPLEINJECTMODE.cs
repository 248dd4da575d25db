/*
 * Two sample injection modes; no member has the value zero.
 */
namespace DVRClientKitModule
{
    public enum CKSAMPLEINJECTMODE
    {
        CKSAMPLEINJECTMODE_LOCAL = 1,
        CKSAMPLEINJECTMODE_REMOTE = 2
    }
}
