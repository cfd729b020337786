/*
 * Camera post-process. At Start it builds a material from a color-grade shader looked up by name
 * and sets fixed saturation, brightness, contrast and per-channel values. Every rendered frame is
 * then blitted through that material.
 */
using UnityEngine;

public class ColorGrading : MonoBehaviour
{
    public Material postProcessMaterial;

    // Use this for initialization
    void Start()
    {
        // Replaces any material assigned in the Inspector.
        postProcessMaterial = new Material(Shader.Find("Dalvenia/ColorGrade"));

        postProcessMaterial.SetFloat("_Saturation", 0.55f);
        postProcessMaterial.SetFloat("_Brightness", 0.496f);
        postProcessMaterial.SetFloat("_Contrast", 0.52f);
        postProcessMaterial.SetFloat("_Reds", 1.1f);
        postProcessMaterial.SetFloat("_Greens", 0.988f);
        postProcessMaterial.SetFloat("_Blues", 0.899f);
    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        // Unity calls OnRenderImage only when this component sits on a camera.
        Graphics.Blit(source, destination, postProcessMaterial);
    }
}
