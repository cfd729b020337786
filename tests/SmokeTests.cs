using Assets.Scripts.Enum;
using Assets.Scripts.Model;
using Xunit;

namespace Game.Tests
{
    public class SmokeTests : GameTest
    {
        [Fact]
        public void StartReachesGarage()
        {
            Boot();
            Assert.Equal(GameElement.GarageScreen, Get<IScreenModel>().Current);
        }
    }
}
