namespace Autodesk.RasterDesign.ApplicationServices
{
    /// <summary>
    /// The three options of the image detach radio group, in the order of its items.
    /// </summary>
    public enum DetachMode : int
    {
        kPromptDetach = 0,
        kAlwaysDetach = 1,
        kNeverDetach = 2
    }

    /// <summary>
    /// The three options of the vector tools removal radio group, in the order of its items.
    /// </summary>
    public enum RemovalMode : int
    {
        kKeepRaster = 0,
        kRemoveRaster = 1,
        kPromptRemoval = 2
    }

    /// <summary>
    /// What a merge does with its vectors when it does not prompt.
    /// </summary>
    public enum VectorOptions : int
    {
        kDeleteVectors = 0,
        kKeepVectors = 1
    }
}
