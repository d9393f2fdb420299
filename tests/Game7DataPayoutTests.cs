/*
 * Checks the Game7 payout and limit table, which SetData fills with one row per bet type. The same
 * rows must appear in both content containers, horizontal and vertical. Payout rows read "name | a
 * : b". Limit rows read "name | a - b", with shortened amounts. Each test builds its own scene.
 */
using System;
using Example;
using Game7;
using Xunit;
using static Example.SceneBuilder;

namespace Games.Tests
{
    public class Game7DataPayoutTests
    {
        readonly Game7Scene mScene = new Game7Scene();

        void AssertRows(params string[] rows)
        {
            // Both layouts must match the expected rows exactly, in order.
            Assert.Equal(rows, Game7Scene.Rows(mScene.ContentH));
            Assert.Equal(rows, Game7Scene.Rows(mScene.ContentV));
        }

        [Fact]
        public void PayoutTableListsEveryBetTypeInOrder()
        {
            float[] pay = { 1, 35 };
            // Every entry pays 1 : 35 except the last, so the different row shows that
            // evenoddsmall comes last, as "Small Even / Odd".
            mScene.Payout.SetData(new PayoutData { straight = pay, redblack = pay, smallbig = pay, evenodd = pay, dozen = pay, head = pay, evenoddbig = pay, evenoddsmall = new float[] { 2, 3 } });
            AssertRows("Straight | 1 : 35", "Red / Black | 1 : 35", "Small / Big | 1 : 35", "Even / Odd | 1 : 35", "Dozen | 1 : 35", "Head | 1 : 35", "Big Even / Odd | 1 : 35", "Small Even / Odd | 2 : 3");
        }

        [Fact]
        public void EntriesWithoutTwoValuesOrWithZeroPayMakeNoRow()
        {
            // One value, a zero pay and three values each give no row, and entries left null give
            // none either. Only dozen, with {1, 2}, makes a row.
            mScene.Payout.SetData(new PayoutData { redblack = new float[] { 1 }, smallbig = new float[] { 1, 0 }, evenodd = new float[] { 1, 1, 1 }, dozen = new float[] { 1, 2 } });
            AssertRows("Dozen | 1 : 2");
        }

        [Fact]
        public void LimitTableShortensTruncatedAmounts()
        {
            mScene.Payout.CurType = UIGame7DataPayout.PayoutOrLimit.Limit;
            mScene.Payout.SetData(new PayoutData { straight = new float[] { 2.9f, 1500 }, head = new float[] { 1000, 2000000 } });
            // 2.9 is cut to 2 and not rounded; 1500 shows as 1.5K, 1000 as 1K and 2000000 as 2M.
            AssertRows("Straight | 2 - 1.5K", "Head | 1K - 2M");
        }

        [Fact]
        public void SecondSetDataReplacesTheRowsAtTheEndOfTheFrame()
        {
            mScene.Payout.SetData(new PayoutData { straight = new float[] { 1, 35 }, dozen = new float[] { 1, 2 } });
            Play(0.0625f);
            mScene.Payout.SetData(new PayoutData { head = new float[] { 1, 5 } });
            // The two old rows are still children beside the one new row until the frame ends: 2 +
            // 1 = 3.
            Assert.Equal(3, mScene.ContentH.transform.childCount);
            Play(0.0625f);
            AssertRows("Head | 1 : 5");
        }

        [Fact]
        public void DataOfAnotherTypeThrows()
        {
            // SetData takes an object, and a string is not PayoutData, so the cast fails.
            Assert.Throws<InvalidCastException>(() => mScene.Payout.SetData("payout"));
        }
    }
}
