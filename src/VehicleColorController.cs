/*
 * Holds a palette of VehicleColor entries and applies one to the car's material through the shader
 * floats _Hue, _Saturation, _Brightness and _Contrast. A colour is looked up by id, and an unknown
 * id yields a new VehicleColor rather than null. Hue is always set at once. The other three values
 * are set at once, or tweened with DOTween when animating. KillPaintingTweens stops all DOTween
 * tweens so that an unfinished animation cannot overwrite a colour applied afterwards.
 */
using System.Collections.Generic;
using Assets.ScriptableObjects;
using DG.Tweening;
using strange.extensions.mediation.impl;
using UnityEngine;

public class VehicleColorController : EventView
{
    public List<VehicleColor> Colors;
    public Material colorMaterial;
    public VehicleColor defaultColor;

    public VehicleColor GetItem(string id)
    {
        VehicleColor item = Colors.Find(delegate (VehicleColor current)
        {
            return current.id == id;
        });

        if (item == null)
        {
            // Unknown ids, the empty string included, return a fresh VehicleColor with its default
            // field values, so callers never receive null from here.
            return new VehicleColor();
        }

        return item;
    }

    public void ChangeColor(VehicleColor vehicleColor, bool animate = true)
    {
        if (colorMaterial == null)
        {
            return;
        }

        float sourceHue = colorMaterial.GetFloat("_Hue");
        float sourceSaturation = colorMaterial.GetFloat("_Saturation");
        float sourceBrightness = colorMaterial.GetFloat("_Brightness");
        float sourceContrast = colorMaterial.GetFloat("_Contrast");
        colorMaterial.SetFloat("_Hue", vehicleColor.hue);

        if (animate)
        {
            // Animation always starts saturation from 0, while brightness and contrast start from
            // the material's current values.
            sourceSaturation = 0;
            DOTween
                .To(() => sourceSaturation, x => sourceSaturation = x, vehicleColor.saturation, .3f);

            DOTween
                .To(() => sourceBrightness, x => sourceBrightness = x, vehicleColor.brightness, .6f);


            // The three tweens update shared captured locals, and only the contrast tween's
            // OnUpdate writes them to the material. Its 0.6 s run outlasts the 0.3 s saturation
            // tween, so the final saturation is still written. The null check covers the material
            // reference being cleared while the tween runs.
            DOTween
                .To(() => sourceContrast, x => sourceContrast = x, vehicleColor.contrast, .6f).OnUpdate(() =>
                {
                    if (colorMaterial != null)
                    {
                        colorMaterial.SetFloat("_Saturation", sourceSaturation);
                        colorMaterial.SetFloat("_Brightness", sourceBrightness);
                        colorMaterial.SetFloat("_Contrast", sourceContrast);
                    }
                });

        }
        else
        {
            colorMaterial.SetFloat("_Saturation", vehicleColor.saturation);
            colorMaterial.SetFloat("_Brightness", vehicleColor.brightness);
            colorMaterial.SetFloat("_Contrast", vehicleColor.contrast);
        }
    }

    public void KillPaintingTweens()
    {
        // DOTween.KillAll stops every active tween in the application, not just painting ones.
        DOTween.KillAll();
    }

    public void ChangeColorById(string colorId, bool animate = true)
    {
        this.ChangeColor(GetItem(colorId), animate);
    }
}
