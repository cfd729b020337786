/*
 * Shakes a TextMeshPro text: about every 0.1 seconds, each visible character is scaled by a random
 * factor about its own midpoint and each line is rotated by a small random angle about its centre.
 * One coroutine, started in Start, loops forever, builds the results in its own vertex arrays and
 * uploads them to the meshes. A text-changed flag, set from the event subscribed while enabled,
 * makes the loop reallocate those arrays first.
 */
using UnityEngine;
using System.Collections;


namespace TMPro.Examples
{

    public class VertexShakeB : MonoBehaviour
    {
        /// <summary>
        /// Cached in Awake and read by both the event filter and the coroutine.
        /// </summary>
        private TMP_Text m_TextComponent;
        /// <summary>
        /// Set when this object's text regenerates; the coroutine clears it after resizing its
        /// vertex copies.
        /// </summary>
        private bool hasTextChanged;

        public float AngleMultiplier = 1.0f;
        public float SpeedMultiplier = 1.0f;
        public float CurveScale = 1.0f;


        void Awake()
        {
            // Awake runs before Start, so the component is cached before the coroutine reads it.
            m_TextComponent = GetComponent<TMP_Text>();
        }


        void OnEnable()
        {
            // Subscribe to event fired when text object has been regenerated.
            TMPro_EventManager.TEXT_CHANGED_EVENT.Add(ON_TEXT_CHANGED);
        }


        void OnDisable()
        {
            TMPro_EventManager.TEXT_CHANGED_EVENT.Remove(ON_TEXT_CHANGED);
        }


        void Start()
        {
            StartCoroutine(AnimateVertexColors());
        }


        void ON_TEXT_CHANGED(Object obj)
        {
            // The event fires for every TMP text object, so only a change to this object's own
            // text raises the flag.
            if (obj == m_TextComponent)
                hasTextChanged = true;
        }


        /// <summary>
        /// Method to shake the vertices of a TMP Text object.
        /// </summary>
        IEnumerator AnimateVertexColors()
        {
            // Force an update of the mesh to get valid information.
            m_TextComponent.ForceMeshUpdate();

            TMP_TextInfo textInfo = m_TextComponent.textInfo;
            Vector3[][] copyOfVertices = new Vector3[0][];


            hasTextChanged = true;

            while (true) // Loop Forever
            {
                // Allocate new vertices
                if (hasTextChanged) // Update Geometry
                {
                    // The outer array only grows; if the mesh count shrinks, surplus slots remain
                    // but are never uploaded, because the upload loop stops at meshInfo.Length.
                    if (copyOfVertices.Length < textInfo.meshInfo.Length)
                        copyOfVertices = new Vector3[textInfo.meshInfo.Length][];

                    for (int i = 0; i < textInfo.meshInfo.Length; i++)
                    {
                        int length = textInfo.meshInfo[i].vertices.Length;
                        // Fresh arrays match each mesh's current vertex count; they start zeroed
                        // and are filled per visible character.
                        copyOfVertices[i] = new Vector3[length];
                    }

                    hasTextChanged = false;
                }


                int characterCount = textInfo.characterCount;

                // If No Characters then just yield and wait for some text to be added
                if (characterCount == 0)
                {
                    // With no characters there is nothing to move, so the loop polls every quarter
                    // second instead of shaking.
                    yield return new WaitForSeconds(0.25f);
                    continue;
                }


                int lineCount = textInfo.lineCount;

                for (int i = 0; i < lineCount; i++)
                {
                    int first = textInfo.lineInfo[i].firstCharacterIndex;
                    int last = textInfo.lineInfo[i].lastCharacterIndex;

                    // Centre of the box from the line's first character's bottom-left to its
                    // last's top-right, e.g. (0,0) and (100,20) give (50,10); every character in
                    // the line rotates about it.
                    Vector3 centerPoint = (textInfo.characterInfo[first].bottomLeft + textInfo.characterInfo[last].topRight) / 2;

                    // One angle between -0.25 and 0.25 degrees per line, so all characters of a
                    // line tilt together.
                    Quaternion rotationJitter = Quaternion.Euler(0, 0, Random.Range(-0.25f, 0.25f));

                    for (int j = first; j <= last; j++)
                    {
                        // Skip characters that are not visible
                        if (!textInfo.characterInfo[j].isVisible)
                            continue;

                        // Characters may use different materials, each with its own mesh, so the
                        // material index picks both the source array and the copy.
                        int materialIndex = textInfo.characterInfo[j].materialReferenceIndex;
                        int vertexIndex = textInfo.characterInfo[j].vertexIndex;

                        // Get a reference to the vertices array
                        Vector3[] sourceVertices = textInfo.meshInfo[materialIndex].vertices;
                        // Midpoint of the character's vertices 0 and 2, e.g. (10,0) and (20,30)
                        // give (15,15); scaling is done about this point.
                        Vector3 charMidBasline = (sourceVertices[vertexIndex + 0] + sourceVertices[vertexIndex + 2]) / 2;

                        // Determine the center point of each character at the baseline.
                        // Need to translate all 4 vertices of the character to aligned with the middle of the character / baseline.

                        // This is the position of the vertices of the original vertices.
                        copyOfVertices[materialIndex][vertexIndex + 0] = sourceVertices[vertexIndex + 0] - charMidBasline;
                        copyOfVertices[materialIndex][vertexIndex + 1] = sourceVertices[vertexIndex + 1] - charMidBasline;
                        copyOfVertices[materialIndex][vertexIndex + 2] = sourceVertices[vertexIndex + 2] - charMidBasline;
                        copyOfVertices[materialIndex][vertexIndex + 3] = sourceVertices[vertexIndex + 3] - charMidBasline;

                        // Scale factor between 0.95 and 1.05, drawn anew for each character on
                        // each pass.
                        float randomScale = Random.Range(0.95f, 1.05f);

                        // MultiplyPoint3x4 scales then applies the TRS translation, so an offset
                        // (5,15,0) at factor 1.04 becomes (6.2,16.6,1).
                        Matrix4x4 matrix = Matrix4x4.TRS(Vector3.one, Quaternion.identity, Vector3.one * randomScale);
                        copyOfVertices[materialIndex][vertexIndex + 0] = matrix.MultiplyPoint3x4(copyOfVertices[materialIndex][vertexIndex + 0]);
                        copyOfVertices[materialIndex][vertexIndex + 1] = matrix.MultiplyPoint3x4(copyOfVertices[materialIndex][vertexIndex + 1]);
                        copyOfVertices[materialIndex][vertexIndex + 2] = matrix.MultiplyPoint3x4(copyOfVertices[materialIndex][vertexIndex + 2]);
                        copyOfVertices[materialIndex][vertexIndex + 3] = matrix.MultiplyPoint3x4(copyOfVertices[materialIndex][vertexIndex + 3]);

                        copyOfVertices[materialIndex][vertexIndex + 0] = copyOfVertices[materialIndex][vertexIndex + 0] + charMidBasline;
                        copyOfVertices[materialIndex][vertexIndex + 1] = copyOfVertices[materialIndex][vertexIndex + 1] + charMidBasline;
                        copyOfVertices[materialIndex][vertexIndex + 2] = copyOfVertices[materialIndex][vertexIndex + 2] + charMidBasline;
                        copyOfVertices[materialIndex][vertexIndex + 3] = copyOfVertices[materialIndex][vertexIndex + 3] + charMidBasline;

                        // Moving into the line centre's frame makes the rotation below pivot on
                        // that centre, not the origin.
                        copyOfVertices[materialIndex][vertexIndex + 0] -= centerPoint;
                        copyOfVertices[materialIndex][vertexIndex + 1] -= centerPoint;
                        copyOfVertices[materialIndex][vertexIndex + 2] -= centerPoint;
                        copyOfVertices[materialIndex][vertexIndex + 3] -= centerPoint;

                        matrix = Matrix4x4.TRS(Vector3.one, rotationJitter, Vector3.one);

                        copyOfVertices[materialIndex][vertexIndex + 0] = matrix.MultiplyPoint3x4(copyOfVertices[materialIndex][vertexIndex + 0]);
                        copyOfVertices[materialIndex][vertexIndex + 1] = matrix.MultiplyPoint3x4(copyOfVertices[materialIndex][vertexIndex + 1]);
                        copyOfVertices[materialIndex][vertexIndex + 2] = matrix.MultiplyPoint3x4(copyOfVertices[materialIndex][vertexIndex + 2]);
                        copyOfVertices[materialIndex][vertexIndex + 3] = matrix.MultiplyPoint3x4(copyOfVertices[materialIndex][vertexIndex + 3]);

                        copyOfVertices[materialIndex][vertexIndex + 0] += centerPoint;
                        copyOfVertices[materialIndex][vertexIndex + 1] += centerPoint;
                        copyOfVertices[materialIndex][vertexIndex + 2] += centerPoint;
                        copyOfVertices[materialIndex][vertexIndex + 3] += centerPoint;

                    }
                }


                // Upload the mesh with the revised information
                for (int i = 0; i < textInfo.meshInfo.Length; i++)
                {
                    // Assigning to the mesh leaves meshInfo's own vertex arrays untouched, so each
                    // pass starts from the unshaken positions and jitter does not build up.
                    textInfo.meshInfo[i].mesh.vertices = copyOfVertices[i];
                    // Pushes the edited mesh for material slot i so the change is rendered.
                    m_TextComponent.UpdateGeometry(textInfo.meshInfo[i].mesh, i);
                }

                yield return new WaitForSeconds(0.1f);
            }
        }
    }
}
