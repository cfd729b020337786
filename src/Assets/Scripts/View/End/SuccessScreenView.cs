/*
 * Result screen view. Its setters write the time, title and stars straight into the UI.
 * StartAnimation counts three CountingLabels up in turn to CollectedCoin, BonusCoin and TotalCoin,
 * then dispatches Completed. Those three fields must be set before StartAnimation. After Dispose
 * stops the counting, Completed is not sent. The buttons only dispatch Retry, MainMenu or Share.
 */
using System.Collections;
using Assets.Scripts.Event;
using strange.extensions.mediation.impl;
using STVisual.Animation;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.View.End
{
    /// <summary>
    /// Shows the run's result; the counting animation dispatches Completed when it ends, and each
    /// button only dispatches its event so the mediator decides what happens.
    /// </summary>
    public class SuccessScreenView : EventView
    {
        public Text TimeLabel;
        public Text TitleLabel;
        public GameObject[] Stars;
        public CountingLabel CollectedCoinLabel;
        public CountingLabel BonusCoinLabel;
        public CountingLabel TotalCoinLabel;
        public Color NoBonusColor;
        public Button[] Buttons;
        public GameObject NextLevelButton;

        /// <summary>
        /// Counting targets, read when StartAnimation starts the coroutine.
        /// </summary>
        public int CollectedCoin;
        public int BonusCoin;
        public int TotalCoin;

        public string Time
        {
            set { TimeLabel.text = value; }
        }

        public string Title
        {
            set { TitleLabel.text = value; }
        }

        public int StarCount
        {
            // With three stars and a value of 2, stars 0 and 1 show and star 2 hides. Zero or less
            // hides all of them, and values above the array length show all.
            set
            {
                for (var i = 0; i < Stars.Length; i++)
                {
                    Stars[i].SetActive(i < value);
                }
            }
        }

        public void DisableButtons()
        {
            SetButtonsInteractable(false);
        }

        public void EnableButtons()
        {
            SetButtonsInteractable(true);
        }

        public void StartAnimation()
        {
            StartCoroutine(CountCoins());
        }

        public void Dispose()
        {
            // Stops every coroutine on this view, not only the counting.
            StopAllCoroutines();
        }

        public void OnRetryClick()
        {
            dispatcher.Dispatch(SuccessScreenEvent.Retry);
        }

        public void OnMainMenuClick()
        {
            dispatcher.Dispatch(SuccessScreenEvent.MainMenu);
        }

        public void OnShareClick()
        {
            dispatcher.Dispatch(SuccessScreenEvent.Share);
        }

        private void SetButtonsInteractable(bool interactable)
        {
            foreach (var button in Buttons)
            {
                button.interactable = interactable;
            }
        }

        /// <summary>
        /// Counts the collected, bonus and total coins up one label after the other.
        /// </summary>
        private IEnumerator CountCoins()
        {
            var labels = new[] { CollectedCoinLabel, BonusCoinLabel, TotalCoinLabel };
            // Index i pairs each label with its target, so both arrays must keep the same order.
            var targets = new[] { CollectedCoin, BonusCoin, TotalCoin };
            for (var i = 0; i < labels.Length; i++)
            {
                labels[i].CountTo(targets[i]);
                // Waits frame by frame until this label stops; a label that finishes at once costs
                // no frame.
                while (labels[i].IsCounting)
                {
                    yield return null;
                }
            }
            // Sent once, after the last label has finished counting.
            dispatcher.Dispatch(SuccessScreenEvent.Completed);
        }
    }
}
