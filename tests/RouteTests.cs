/*
 * Loads the Route scene additively on top of a running level and checks which context boots and
 * which screen shows.
 */
using Assets.Scripts.Bootstrap;
using Assets.Scripts.Config;
using Assets.Scripts.Enum;
using Assets.Scripts.Model;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Game.Tests
{
    public class RouteTests : GameTest
    {
        [Fact]
        public void RouteSceneShowsLevelScreenWithoutCanvasCamera()
        {
            PlayLevel();
            SceneManager.LoadSceneAsync("Route", LoadSceneMode.Additive);
            Run(0.2f);
            Assert.IsType<RouteContext>(Object.FindObjectOfType<RouteBootstrap>().context);
            // The canvas must be left with no world camera when the route scene is active.
            Assert.Null(Get<IScreenModel>().Canvas.worldCamera);
            Assert.Equal(GameElement.LevelScreen, Get<IScreenModel>().Current);
        }
    }
}
