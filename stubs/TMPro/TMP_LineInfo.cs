// Replacement for TextMesh Pro's line layout record, written from the project's callers.
namespace TMPro
{
    /// <summary>
    /// The first and last character indexes of one line of the text.
    /// </summary>
    public struct TMP_LineInfo
    {
        public int firstCharacterIndex;
        public int lastCharacterIndex;
    }
}
