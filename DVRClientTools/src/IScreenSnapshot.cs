namespace DVRClientTools
{
    // The IID and members of IScreenSnapshot are not known, and [ComImport] requires an IID, so it is left off.
    public interface IScreenSnapshot
    {
    }
}
