using UnityEngine;

namespace Assets.Scripts.Service.Share
{
    /// <summary>
    /// Shares through the engine's device share sheet.
    /// </summary>
    public class ShareService : IShareService
    {
        public void Share(string text, string imagePath, string url, string subject)
        {
            EngineHost.Share(text, imagePath, url, subject);
        }
    }
}
