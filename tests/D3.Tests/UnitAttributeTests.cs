namespace D3.Tests
{
    using System;
    using System.Linq;
    using Xunit;

    public class UnitAttributeTests
    {
        [Theory]
        [InlineData(42, "Defense_Bonus_Percent")]
        [InlineData(515, "Rune_C")]
        [InlineData(317, "ItemUnlockTimeHi")]
        [InlineData(318, "ItemUnlockTimeLo")]
        public void IdGivesNameAndNameGivesId(int id, string name)
        {
            Assert.Equal(name, ((UnitAttribute)id).ToString());
            Assert.Equal(id, (int)Enum.Parse<UnitAttribute>(name));
        }

        [Fact]
        public void DefaultReadsAxeBadData()
        {
            Assert.Equal(UnitAttribute.Axe_Bad_Data, default(UnitAttribute));
        }

        /// <summary>
        /// GetValues has one entry per member, so a repeated value or a dropped "= n" makes the
        /// sorted list differ from 0 through 767.
        /// </summary>
        [Fact]
        public void EveryIdFrom0Through767HasExactlyOneMember()
        {
            Assert.Equal(Enumerable.Range(0, 768), Enum.GetValues<UnitAttribute>().Select(value => (int)value));
        }
    }
}
