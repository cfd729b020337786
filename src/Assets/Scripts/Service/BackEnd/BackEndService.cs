/*
 * Keeps the player's save as a Base64 string of BinaryFormatter bytes in PlayerPrefs, under the
 * app identifier. SetTemplate has to come before LoadData. LoadData reads the stored save when the
 * key exists, otherwise takes the template, then dispatches DataLoaded, and GetData casts whatever
 * was loaded. Login dispatches LoggedIn one frame later through a coroutine.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Assets.Scripts.Event;
using Assets.Scripts.Model;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using UnityEngine;

namespace Assets.Scripts.Service.BackEnd
{
    /// <summary>
    /// A local back end: the save is the player model's BinaryFormatter bytes, Base64, in
    /// PlayerPrefs under Application.identifier.
    /// </summary>
    public class BackEndService : IBackEndService
    {
        [Inject(ContextKeys.CONTEXT_DISPATCHER)]
        public IEventDispatcher dispatcher { get; set; }

        [Inject(ContextKeys.CONTEXT_VIEW)]
        public GameObject contextView { get; set; }

        private IPlayerModel template;
        /// <summary>
        /// Holds either the deserialized save or the template; null until LoadData runs.
        /// </summary>
        private object data;

        public void SetTemplate(IPlayerModel model)
        {
            template = model;
        }

        public void Login()
        {
            // The context view's GameObject must carry a ContextView component, because the
            // coroutine runs on it.
            contextView.GetComponent<ContextView>().StartCoroutine(CompleteLogin());
        }

        private IEnumerator CompleteLogin()
        {
            // Waiting one frame makes LoggedIn arrive after Login has returned to its caller.
            yield return null;
            dispatcher.Dispatch(GameEvent.LoggedIn);
        }

        public void LoadData()
        {
            if (PlayerPrefs.HasKey(Application.identifier))
            {
                using (var stream = new MemoryStream(Convert.FromBase64String(PlayerPrefs.GetString(Application.identifier))))
                {
                    data = new BinaryFormatter().Deserialize(stream);
                }
            }
            else
            {
                // Without an earlier SetTemplate this leaves data null.
                data = template;
            }
            dispatcher.Dispatch(GameEvent.DataLoaded);
        }

        public T GetData<T>()
        {
            // Throws InvalidCastException when T does not match the loaded object's type.
            return (T)data;
        }

        public void SaveGame(IPlayerModel model)
        {
            using (var stream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(stream, model);
                PlayerPrefs.SetString(Application.identifier, Convert.ToBase64String(stream.ToArray()));
            }
            // Writes PlayerPrefs to disk right away instead of waiting for the engine to do it.
            PlayerPrefs.Save();
        }
    }
}
