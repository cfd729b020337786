// Replacement for SmartLocalization's LanguageManager, written from the project's callers.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SmartLocalization
{
    /// <summary>
    /// Gives the texts of the loaded language. The languages are listed, one code a line, in the
    /// text resource Languages/Languages (the first is loaded at first use); each language's texts
    /// are Key=Value lines in Languages/&lt;code&gt;. Lives on its own object, made again when it
    /// was destroyed.
    /// </summary>
    public class LanguageManager : MonoBehaviour
    {
        private static LanguageManager instance;

        private readonly List<SmartCultureInfo> supportedLanguages = new List<SmartCultureInfo>();
        private readonly Dictionary<string, string> texts = new Dictionary<string, string>();

        public static LanguageManager Instance
        {
            get
            {
                if (instance == null)
                {
                    var managerObject = new GameObject("LanguageManager");
                    DontDestroyOnLoad(managerObject);
                    instance = managerObject.AddComponent<LanguageManager>();
                    foreach (string code in ReadLines("Languages/Languages"))
                    {
                        instance.supportedLanguages.Add(new SmartCultureInfo(code.Trim()));
                    }
                    instance.ChangeLanguage(instance.supportedLanguages[0]);
                }
                return instance;
            }
        }

        public List<SmartCultureInfo> GetSupportedLanguages()
        {
            return supportedLanguages;
        }

        public void ChangeLanguage(SmartCultureInfo culture)
        {
            texts.Clear();
            foreach (string line in ReadLines("Languages/" + culture.languageCode))
            {
                int separator = line.IndexOf('=');
                texts[line.Substring(0, separator)] = line.Substring(separator + 1);
            }
        }

        /// <summary>
        /// The text of the key in the loaded language, or null when it has none.
        /// </summary>
        public string GetTextValue(string key)
        {
            string value;
            texts.TryGetValue(key, out value);
            return value;
        }

        private static string[] ReadLines(string path)
        {
            string text = Resources.Load<TextAsset>(path).text;
            return text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
