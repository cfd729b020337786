/*
 * Keeps a volume slider, its text readout and a mute toggle in step, and raises
 * VolumeControlEvent.Update on the view's dispatcher whenever the level changes. Muting remembers
 * the level it replaced so that unmuting can bring it back.
 */
using UnityEngine;
using UnityEngine.UI;
using strange.extensions.mediation.impl;

namespace Assets.Scripts.View.Base
{
    public class VolumeControlView : EventView
    {
        public Slider VolumeSlider;
        public Text VolumeLabel;
        public Button MuteButton;
        public string LabelPrecision = "0.00";
        private float _levelBeforeMute;

        public float Level
        {
            get { return VolumeSlider.value; }
            set
            {
                VolumeSlider.value = value;
                // The label reads the slider back rather than the incoming value, so it shows
                // whatever the slider actually kept.
                VolumeLabel.text = VolumeSlider.value.ToString(LabelPrecision);
            }
        }

        public void OnLevelChange(float value)
        {
            dispatcher.Dispatch(VolumeControlEvent.Update);
            VolumeLabel.text = VolumeSlider.value.ToString(LabelPrecision);
        }

        public void OnToggleVolume()
        {
            if (Level == 0)
            {
                // If nothing was remembered, unmuting goes to full level 1. For example, 0 with no
                // earlier mute gives 1, while muting at 0.4 and then unmuting gives 0.4.
                Level = _levelBeforeMute != 0 ? _levelBeforeMute : 1;
                OnLevelChange(Level);
            }
            else
            {
                _levelBeforeMute = Level;
                Level = 0f;
                OnLevelChange(Level);
            }
        }
    }
}
