/*
 * Checks the quit confirmation panel: its texts in the default and a saved language, its icon, and
 * what its two buttons do. OpenQuitPanel dispatches Quit and returns the panel it opened; Texts
 * reads its four labels in display order.
 */
using Assets.Scripts.Event;
using Assets.Scripts.Model;
using Assets.Scripts.View.Base;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class QuitTests : GameTest
    {
        [Fact]
        public void QuitAsksInConfirmPanelAndConfirmQuits()
        {
            Boot();
            var panel = OpenQuitPanel();
            Assert.Equal(new[] { "Quit Game", "Are you sure?", "OK", "Cancel" }, Texts(panel));
            Assert.Equal("errorIcon", panel.Icon.sprite.name);

            // Confirming sets the host's quit flag rather than ending the process.
            panel.OnConfirmClick();
            Assert.True(EngineHost.QuitRequested);
        }

        [Fact]
        public void WithGermanSavedTextsAreGermanAndCancelGoesOn()
        {
            Boot();
            Get<IPlayerModel>().Settings.Language = "de";
            Dispatch(GameEvent.SaveGame);
            // Booting again loads the save just written, so the German setting only applies
            // through the saved player.
            Boot();
            var panel = OpenQuitPanel();
            Assert.Equal(new[] { "Spiel beenden", "Bist du sicher?", "OK", "Abbrechen" }, Texts(panel));

            panel.OnCancelClick();
            Run(1);
            // After Cancel and Run(1) the panel is gone and no quit was requested.
            Assert.Null(Object.FindObjectOfType<PanelView>());
            Assert.False(EngineHost.QuitRequested);
        }

        private static PanelView OpenQuitPanel()
        {
            Dispatch(GameEvent.Quit);
            return Object.FindObjectOfType<PanelView>();
        }

        private static string[] Texts(PanelView panel)
        {
            return new[] { panel.TitleLabel.text, panel.DescriptionLabel.text, panel.ButtonLabel.text, panel.CancelButtonLabel.text };
        }
    }
}
