// Replacement for TextMesh Pro's character layout record, written from the project's callers.
using UnityEngine;

namespace TMPro
{
    /// <summary>
    /// Where one character of the text was laid out and where its quad's vertices start.
    /// </summary>
    public struct TMP_CharacterInfo
    {
        public bool isVisible;
        public int materialReferenceIndex;
        public int vertexIndex;
        public Vector3 bottomLeft;
        public Vector3 topRight;
    }
}
