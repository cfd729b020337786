// Replacement for TextMesh Pro's layout result, written from the project's callers.
using UnityEngine;

namespace TMPro
{
    /// <summary>
    /// The layout of a text object: its characters, lines and mesh (one material, so one mesh).
    /// </summary>
    public class TMP_TextInfo
    {
        public int characterCount;
        public TMP_CharacterInfo[] characterInfo;
        public int lineCount;
        public TMP_LineInfo[] lineInfo;
        public TMP_MeshInfo[] meshInfo = { new TMP_MeshInfo { mesh = new Mesh() } };
    }
}
