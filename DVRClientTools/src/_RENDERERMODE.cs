namespace DVRClientTools
{
    // The values of _RENDERERMODE are not known; none is referenced.
    public enum _RENDERERMODE
    {
    }
}
