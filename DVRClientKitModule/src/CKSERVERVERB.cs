/*
 * Four server verbs, numbered 0 through 3 in declared order.
 */
namespace DVRClientKitModule
{
    public enum CKSERVERVERB
    {
        CKSERVERVERB_ADMINISTER = 0,
        CKSERVERVERB_LIVE = 1,
        CKSERVERVERB_NAVIGATE = 2,
        CKSERVERVERB_ARCHIVE = 3
    }
}
