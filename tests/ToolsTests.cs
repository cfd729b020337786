/*
 * Tests standalone helper components one by one, each on a bare GameObject built by Add, with
 * EngineHost stepping time or SendMessage calling the engine callbacks directly. Each test checks
 * one observable result: skid flags, a swinging position, shader floats and blits, a gizmo
 * position, a button scale curve, jittered text vertices, volume labels, or a gzip file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Assets.Scripts.View.Base;
using EVP;
using TMPro;
using TMPro.Examples;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class ToolsTests : GameTest
    {
        /// <summary>
        /// Creates a fresh, unparented GameObject for each call, so components never share an
        /// object unless a test adds them to the same one.
        /// </summary>
        private static T Add<T>() where T : Component
        {
            return new GameObject().AddComponent<T>();
        }

        [Fact]
        public void WheelRoadTesterSkidsInsideTriggerOnly()
        {
            var tester = Add<WheelRoadTester>();
            var controller = tester.vehicleController = tester.gameObject.AddComponent<VehicleController>();
            tester.gameObject.SendMessage("OnTriggerEnter", Add<SphereCollider>());
            Assert.True(controller.skidEnabled);
            controller.skidProgress = true;
            // Leaving the trigger must clear skidProgress as well as skidEnabled.
            tester.gameObject.SendMessage("OnTriggerExit", Add<SphereCollider>());
            Assert.False(controller.skidEnabled || controller.skidProgress);
        }

        [Fact]
        public void WindZoneMoverSwingsHeightOnly()
        {
            var mover = Add<WindZoneMover>();
            mover.transform.position = new Vector3(5, 0, 7);
            EngineHost.Step(0.5f);
            EngineHost.Step(0.5f);
            // After two 0.5 s steps only y has moved, to 200 + 80·sin(-1.2) ≈ 125.4; x = 5 and z =
            // 7 keep their values.
            Assert.Equal(new Vector3(5, 200 + 80 * Mathf.Sin(-1.2f), 7), mover.transform.position);
        }

        [Fact]
        public void ColorGradingBlitsThroughItsGradeMaterial()
        {
            var grading = Add<ColorGrading>();
            EngineHost.Step(Frame);
            var material = grading.postProcessMaterial;
            Assert.Equal("Dalvenia/ColorGrade", material.shader.name);
            // After one frame the grade material exists and holds these six float values in this
            // order.
            Assert.Equal(new[] { 0.55f, 0.496f, 0.52f, 1.1f, 0.988f, 0.899f }, new[] { "_Saturation", "_Brightness", "_Contrast", "_Reds", "_Greens", "_Blues" }.Select(material.GetFloat));
            // The source is a 4×4 render texture and the destination is null.
            grading.gameObject.SendMessage("OnRenderImage", new[] { new RenderTexture(4, 4, 0), null });
            Assert.Same(material, Graphics.LastBlitMaterial);
        }

        [Fact]
        public void VertexGizmosStoresSelectedVertexWorldPosition()
        {
            var gizmos = Add<VertexGizmos>();
            gizmos.transform.position = new Vector3(1, 2, 3);
            gizmos.gameObject.AddComponent<MeshFilter>().sharedMesh = new Mesh { vertices = new[] { Vector3.zero, new Vector3(4, 5, 6) } };
            gizmos.selectedGizmo = 1;
            gizmos.gameObject.SendMessage("OnDrawGizmos");
            // With no rotation or scale the world position is position plus local vertex: (1,2,3)
            // + (4,5,6) = (5,7,9).
            Assert.Equal(new Vector3(5, 7, 9), gizmos.vertexPosition);
        }

        [Fact]
        public void WatchButtonPulsesTwice()
        {
            var button = Add<WatchButtonAnimation>();
            var scales = new List<double>();
            for (int step = 0; step < 18; step++)
            {
                EngineHost.Step(0.05f);
                scales.Add(Math.Round(button.transform.localScale.x, 3));
            }
            // The samples are taken at 0.30, 0.45, 0.60, 0.75 and 0.90 s: two peaks at 1.2, then
            // the scale settles at 1 and never goes above 1.2.
            Assert.Equal(new[] { 1.2, 1, 1.2, 1, 1 }, new[] { 5, 8, 11, 14, 17 }.Select(step => scales[step]));
            Assert.Equal(1.2, scales.Max());
        }

        [Fact]
        public void VertexShakeJittersVisibleQuadsTenTimesASecond()
        {
            var text = Add<TMP_Text>();
            // Four visible characters (the space draws nothing) give the four quads, 16 vertices,
            // that the loop checks.
            text.text = "ab\nc d";
            text.gameObject.AddComponent<VertexShakeB>();
            EngineHost.Step(0.06f);
            var source = text.textInfo.meshInfo[0].vertices;
            var shaken = text.textInfo.meshInfo[0].mesh.vertices;
            for (int quad = 0; quad < 16; quad += 4)
            {
                // The diagonal of each quad stays within 5% of the source and its bottom edge
                // within 0.25° of level, so the shake only moves quads slightly.
                Assert.InRange(Vector3.Distance(shaken[quad], shaken[quad + 2]) / Vector3.Distance(source[quad], source[quad + 2]), 0.95f, 1.05f);
                var bottom = shaken[quad + 3] - shaken[quad];
                Assert.InRange(Math.Atan2(bottom.y, bottom.x) * 180 / Math.PI, -0.25, 0.25);
            }
            EngineHost.Step(0.06f);
            // At 0.12 s the vertices are unchanged from 0.06 s, and by 0.18 s they have changed,
            // so a new jitter comes about every 0.1 s.
            Assert.Equal(shaken, text.textInfo.meshInfo[0].mesh.vertices);
            EngineHost.Step(0.06f);
            Assert.NotEqual(shaken, text.textInfo.meshInfo[0].mesh.vertices);
        }

        [Fact]
        public void VolumeMuteAndUnmuteTellListeners()
        {
            var volume = Add<VolumeControlView>();
            volume.VolumeSlider = volume.gameObject.AddComponent<Slider>();
            volume.VolumeLabel = volume.gameObject.AddComponent<Text>();
            var labels = new List<string>();
            volume.dispatcher.AddListener(VolumeControlEvent.Update, () => labels.Add(volume.VolumeLabel.text));
            volume.OnToggleVolume();
            volume.OnToggleVolume();
            volume.Level = 0.456f;
            volume.OnToggleVolume();
            volume.OnToggleVolume();
            // The label shows two decimals, so 0.456 reads "0.46", while Level keeps its full
            // value after the mute and unmute.
            Assert.Equal(new[] { "1.00", "0.00", "0.00", "0.46" }, labels);
            Assert.Equal(0.456f, volume.Level);
        }

        [Fact]
        public void ZipperGzipsFirstLevelFile()
        {
            var folder = Environment.CurrentDirectory;
            // Zipper works with relative paths, so the working directory is pointed at the test
            // folder and restored in finally.
            Environment.CurrentDirectory = SaveFolder;
            try
            {
                Directory.CreateDirectory("Levels");
                File.WriteAllText("Levels/Level1.xml", "<Level>1</Level>");
                Add<Zipper>();
                EngineHost.Step(Frame);
                // s.zip is read as a single gzip stream holding Level1.xml's text, not as a zip
                // archive.
                Assert.Equal("<Level>1</Level>", new StreamReader(new GZipStream(File.OpenRead("s.zip"), CompressionMode.Decompress)).ReadToEnd());
            }
            finally
            {
                Environment.CurrentDirectory = folder;
            }
        }
    }
}
