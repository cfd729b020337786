using System;
using System.Globalization;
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
            // The date is written as year-month-day whatever the device's language or region, so a
            // change of either does not change how it reads.
            const string dateFormat = "yyyy-MM-dd";
            if (PlayerPrefs.HasKey("FirstLogin"))
            {
                // A date stored by an earlier version, in the current culture's short date format,
                // is parsed as before.
                var storedDate = PlayerPrefs.GetString("FirstLogin");
                DateTime firstDate;
                if (!DateTime.TryParseExact(storedDate, dateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out firstDate))
                {
                    firstDate = DateTime.Parse(storedDate);
                }
                var days = (currentDate - firstDate).Days;
                applicationLogger.RetentionConversion(days);
            }
            else
            {
                // The first login is only recorded; no retention event is sent that day.
                PlayerPrefs.SetString("FirstLogin", currentDate.ToString(dateFormat, CultureInfo.InvariantCulture));
            }
            backEndService.LoadData();
        }
    }
}
