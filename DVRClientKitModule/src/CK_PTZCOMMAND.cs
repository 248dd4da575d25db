/*
 * Sixteen camera commands numbered 0 to 15: eight moves from 0 to 7, then zoom in and out, then
 * focus and iris, each with in, out and auto.
 */
namespace DVRClientKitModule
{
    public enum CK_PTZCOMMAND
    {
        CK_PTZCOMMAND_UP = 0,
        CK_PTZCOMMAND_DOWN = 1,
        CK_PTZCOMMAND_LEFT = 2,
        CK_PTZCOMMAND_RIGHT = 3,
        CK_PTZCOMMAND_UPLEFT = 4,
        CK_PTZCOMMAND_UPRIGHT = 5,
        CK_PTZCOMMAND_DOWNLEFT = 6,
        CK_PTZCOMMAND_DOWNRIGHT = 7,
        CK_PTZCOMMAND_ZOOMIN = 8,
        CK_PTZCOMMAND_ZOOMOUT = 9,
        CK_PTZCOMMAND_FOCUSIN = 10,
        CK_PTZCOMMAND_FOCUSOUT = 11,
        CK_PTZCOMMAND_FOCUSAUTO = 12,
        CK_PTZCOMMAND_IRISIN = 13,
        CK_PTZCOMMAND_IRISOUT = 14,
        CK_PTZCOMMAND_IRISAUTO = 15
    }
}
