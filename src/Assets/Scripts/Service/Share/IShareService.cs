namespace Assets.Scripts.Service.Share
{
    /// <summary>
    /// Hands a message to the device's share sheet.
    /// </summary>
    public interface IShareService
    {
        void Share(string text, string imagePath, string url, string subject);
    }
}
