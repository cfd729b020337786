using System;
using Assets.Scripts.Service.BackEnd;
using strange.extensions.command.impl;
using UnityEngine;

namespace Assets.Scripts.Controller.Init
{
    public class LoggedInCommand : EventCommand
    {
        [Inject]
        public IBackEndService backEndService { get; set; }

        [Inject]
        public IApplicationLogger applicationLogger { get; set; }

        public override void Execute()
        {
            // KEY metarial Change
            const string oldKey = "hillClimbRaceSave";
            // A save under the old key is moved to a key named by Application.identifier and then
            // deleted, so this runs only once.
            if (PlayerPrefs.HasKey(oldKey))
            {
                PlayerPrefs.SetString(Application.identifier, PlayerPrefs.GetString(oldKey));
                PlayerPrefs.DeleteKey(oldKey);
                PlayerPrefs.Save();
                Debug.LogWarning("Player Data key conversion made!!");
            }

            // Dates are truncated to midnight, so Days counts calendar days since the first login.
            var currentDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
            if (PlayerPrefs.HasKey("FirstLogin"))
            {
                // The date is written and parsed in the current culture's short date format.
                var firstDate = DateTime.Parse(PlayerPrefs.GetString("FirstLogin"));
                var days = (currentDate - firstDate).Days;
                applicationLogger.RetentionConversion(days);
            }
            else
            {
                // The first login is only recorded; no retention event is sent that day.
                PlayerPrefs.SetString("FirstLogin", currentDate.ToShortDateString());
            }
            backEndService.LoadData();
        }
    }
}
