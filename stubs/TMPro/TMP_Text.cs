// Replacement for TextMesh Pro's text component, written from the project's callers.
using System.Collections.Generic;
using UnityEngine;

namespace TMPro
{
    /// <summary>
    /// A text laid out as one quad per visible character: each character advances one unit,
    /// each line (split at newlines) goes 1.2 units down. Quad vertices run bottom-left,
    /// top-left, top-right, bottom-right.
    /// </summary>
    public class TMP_Text : MonoBehaviour
    {
        private const float LineHeight = 1.2f;

        [SerializeField]
        private string m_text = "";

        private readonly TMP_TextInfo m_textInfo = new TMP_TextInfo();
        private readonly Vector3[][] displayedVertices = new Vector3[1][];

        public string text
        {
            get
            {
                return m_text;
            }
            set
            {
                m_text = value;
                ForceMeshUpdate();
                TMPro_EventManager.TEXT_CHANGED_EVENT.Call(this);
            }
        }

        public TMP_TextInfo textInfo
        {
            get
            {
                return m_textInfo;
            }
        }

        /// <summary>
        /// Lays the text out again and shows the new mesh.
        /// </summary>
        public void ForceMeshUpdate()
        {
            var characters = new TMP_CharacterInfo[m_text.Length];
            var lines = new List<TMP_LineInfo>();
            var vertices = new List<Vector3>();
            int lineStart = 0;
            for (int i = 0; i < m_text.Length; i++)
            {
                float x = i - lineStart;
                float y = -LineHeight * lines.Count;
                characters[i].isVisible = !char.IsWhiteSpace(m_text[i]);
                characters[i].vertexIndex = vertices.Count;
                characters[i].bottomLeft = new Vector3(x, y, 0);
                characters[i].topRight = new Vector3(x + 1, y + 1, 0);
                if (characters[i].isVisible)
                {
                    vertices.Add(new Vector3(x, y, 0));
                    vertices.Add(new Vector3(x, y + 1, 0));
                    vertices.Add(new Vector3(x + 1, y + 1, 0));
                    vertices.Add(new Vector3(x + 1, y, 0));
                }
                if (m_text[i] == '\n' || i == m_text.Length - 1)
                {
                    lines.Add(new TMP_LineInfo { firstCharacterIndex = lineStart, lastCharacterIndex = i });
                    lineStart = i + 1;
                }
            }
            m_textInfo.characterCount = m_text.Length;
            m_textInfo.characterInfo = characters;
            m_textInfo.lineCount = lines.Count;
            m_textInfo.lineInfo = lines.ToArray();
            m_textInfo.meshInfo[0].vertices = vertices.ToArray();
            m_textInfo.meshInfo[0].mesh.vertices = m_textInfo.meshInfo[0].vertices;
            UpdateGeometry(m_textInfo.meshInfo[0].mesh, 0);
        }

        /// <summary>
        /// Shows the mesh's vertices as the geometry of that mesh index.
        /// </summary>
        public void UpdateGeometry(Mesh mesh, int index)
        {
            displayedVertices[index] = mesh.vertices;
        }
    }
}
