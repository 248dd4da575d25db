/*
 * Media formats used as the target of CCkVideoDecoderClass Decode and Encode. Negative values mark
 * unknown or unsupported media, and zero means empty.
 */
namespace DVRClientKitModule
{
    public enum CKMEDIATYPE
    {
        CKMEDIATYPE_UNKNOWN = -2,
        CKMEDIATYPE_UNSUPPORTED = -1,
        CKMEDIATYPE_EMPTY = 0,
        CKMEDIATYPE_YUY2 = 1,
        CKMEDIATYPE_YV12 = 2,
        CKMEDIATYPE_GRAYSCALE = 3,
        CKMEDIATYPE_RGB24 = 4,
        CKMEDIATYPE_JPEG = 5,
        CKMEDIATYPE_MPEG4 = 6,
        CKMEDIATYPE_H264 = 7,
        CKMEDIATYPE_MPEG2 = 8
    }
}
