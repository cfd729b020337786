/*
 * Checks that analytics calls print at once while online. Calls made while unreachable are printed
 * in call order on the first SendOfflineLogs after the connection returns, and a second send adds
 * nothing.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class AnalyticsTests : GameTest
    {
        [Fact]
        public void EventsKeptOfflineAreSentInOrderOnceOnline()
        {
            Boot();
            var logger = Get<IApplicationLogger>();
            logger.LevelStart(2, "Replay", 3, "4");
            Assert.EndsWith("[Analytics] LevelStart(level_id=2, type=Replay, car_id=3, controllerType=4)\n", Output.ToString());
            EngineHost.InternetReachability = NetworkReachability.NotReachable;
            logger.LevelFail(2, "Stuck", 3, 12.5f, 10, 4, 1, 0, 2, "4");
            logger.LikedOurGameClicked(true);
            // Whatever was printed while offline becomes the baseline, and the later sends must
            // append exactly the two held events.
            logger.SendOfflineLogs();
            var offline = Output.ToString();
            EngineHost.InternetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            logger.SendOfflineLogs();
            logger.SendOfflineLogs();
            Assert.Equal(offline + "[Analytics] LevelFail(level_id=2, reason=Stuck, car_id=3, duration=12.5, coinTarget=10, coinCollected=4, "
                + "timerCollected=1, goldGained=0, star=2, controllerType=4)\n[Analytics] LikedOurGameClicked(clicked=True)\n", Output.ToString());
        }
    }
}
