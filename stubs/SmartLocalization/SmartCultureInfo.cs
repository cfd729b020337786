// Replacement for SmartLocalization's culture record, written from the project's callers.
namespace SmartLocalization
{
    /// <summary>
    /// One supported language, named by its code.
    /// </summary>
    public class SmartCultureInfo
    {
        public string languageCode;

        public SmartCultureInfo(string languageCode)
        {
            this.languageCode = languageCode;
        }
    }
}
