using Assets.Scripts.Model;

namespace Assets.Scripts.Service.BackEnd
{
    /// <summary>
    /// Where the player's data lives: login, loading and saving it.
    /// </summary>
    public interface IBackEndService
    {
        void SetTemplate(IPlayerModel model);
        void Login();
        void LoadData();
        T GetData<T>();
        void SaveGame(IPlayerModel model);
    }
}
