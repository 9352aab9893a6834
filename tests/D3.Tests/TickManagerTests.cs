/*
 * xUnit tests fix the behaviour of the scene and world id enums and of TickEventHandler. Known
 * names map to fixed ids in both directions, and the default value equals Invalid. An id with no
 * member prints as its number, parsing is case-sensitive, and no two members share a value.
 * Raising an event with several handlers passes the same argument object to each of them.
 */
namespace D3.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Xunit;

    public class SNOSceneIdTests
    {
        [Fact]
        public void CainsHouseIs130085BothWays()
        {
            Assert.Equal("Scene_trOut_Tristram_CainsHouse", ((SNOSceneId)130085).ToString());
            Assert.Equal(130085, (int)Enum.Parse<SNOSceneId>("Scene_trOut_Tristram_CainsHouse"));
        }

        [Fact]
        public void DefaultIsInvalid()
        {
            Assert.Equal(SNOSceneId.Invalid, default(SNOSceneId));
        }

        [Fact]
        public void IdWithNoMemberCastsAndPrintsAsNumber()
        {
            var scene = (SNOSceneId)12345;
            Assert.Equal("12345", scene.ToString());
            Assert.False(Enum.IsDefined(scene));
        }

        [Fact]
        public void NameInWrongCaseDoesNotParse()
        {
            // Only the case of one letter differs from the real member name, so this fails only
            // because TryParse without ignoreCase matches case exactly.
            Assert.False(Enum.TryParse<SNOSceneId>("Scene_trout_Tristram_CainsHouse", out _));
        }
    }

    public class SNOWorldIdTests
    {
        [Fact]
        public void CainsHouseIs130161BothWays()
        {
            Assert.Equal("trOut_Tristram_CainsHouse", ((SNOWorldId)130161).ToString());
            Assert.Equal(130161, (int)Enum.Parse<SNOWorldId>("trOut_Tristram_CainsHouse"));
        }

        [Fact]
        public void MainScreenWorldAndSceneHaveDifferentIds()
        {
            // The world and the scene share a base name but have distinct ids, 148534 and 148533,
            // so neither id can stand in for the other.
            Assert.Equal(148534, (int)SNOWorldId.BattleNet_MainScreen);
            Assert.Equal(148533, (int)SNOSceneId.Scene_BattleNet_MainScreen);
        }

        [Fact]
        public void DefaultIsInvalid()
        {
            Assert.Equal(SNOWorldId.Invalid, default(SNOWorldId));
        }
    }

    public class IdEnumTests
    {
        [Theory]
        [InlineData(typeof(SNOSceneId))]
        [InlineData(typeof(SNOWorldId))]
        public void NoTwoMembersShareAValue(Type idType)
        {
            // GetValues lists a value once per member name, and Convert.ToInt32 turns each boxed
            // member into its number. Two names sharing one value therefore make Distinct shorter
            // than the full list.
            var values = Enum.GetValues(idType).Cast<object>().Select(Convert.ToInt32).ToList();
            Assert.Equal(values.Count, values.Distinct().Count());
        }
    }

    public class TickEventHandlerTests
    {
        private event TickEventHandler Tick;

        [Fact]
        public void RaisedEventReachesEveryHandlerWithTheSameArgs()
        {
            var received = new List<EventArgs>();
            Tick += e => received.Add(e);
            Tick += e => received.Add(e);
            var args = new EventArgs();

            // Invoking the multicast delegate calls both lambdas, so received should hold the same
            // args instance twice.
            Tick(args);

            Assert.Equal(2, received.Count);
            Assert.All(received, e => Assert.Same(args, e));
        }
    }
}
