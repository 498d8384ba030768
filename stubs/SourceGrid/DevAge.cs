// Replacement for the SourceGrid library (its DevAge part), written from the project's calls.
namespace DevAge.Drawing
{
    /// <summary>Where a cell draws its text or image.</summary>
    public enum ContentAlignment
    {
        TopLeft,
        MiddleLeft,
        MiddleCenter
    }
}
