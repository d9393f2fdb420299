/*
 * Checks the Game6 user bar through its buttons. xUnit builds a new test class for each test, so
 * each test gets a fresh scene, sets 10 chips on the shared server and runs one frame so the bar's
 * Start wires the handlers. Click reports which handler ran by the sound it left on the
 * SoundManager's AudioSource. Alpha and Label read whether a button is dimmed and what its caption
 * says. Timed behaviour is stepped with Play in sixteenths of a second, so 0.9375 plus 0.0625
 * comes to exactly one second in float.
 */
using System;
using Example;
using Game6;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Example.SceneBuilder;

// Engine state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Games.Tests
{
    public class Game6UserBarTests
    {
        readonly Game6Scene mScene = new Game6Scene();
        /// <summary>
        /// Shared singleton source. Click reads its clip after each press.
        /// </summary>
        readonly AudioSource mAudio = SoundManager.GetInstance().GetComponent<AudioSource>();

        public Game6UserBarTests()
        {
            // Ten chips is more than the bet and fold checks below ask for (5 bets, 4 does not),
            // so tests start able to bet.
            Game6Server.GetInstance().MyUserSGCount = 10;
            // The first frame runs the bar's Start.
            Play(0.0625f);
        }

        // Clicks the button and returns the clip that the click played, null for none.
        string Click(Button button)
        {
            // Clearing first makes a click that plays nothing return null rather than the clip of
            // an earlier click.
            mAudio.clip = null;
            button.onClick.Invoke();
            return mAudio.clip?.name;
        }

        static float Alpha(Button button)
        {
            // In these tests 0.5 means dimmed and inactive, and 1 means enabled.
            return button.GetComponent<Image>().color.a;
        }

        static string Label(Button button)
        {
            // The first Text under the button is its caption, such as "Bet" or "Save".
            return button.GetComponentInChildren<Text>().text;
        }

        [Fact]
        public void StartWiresExchangeLogoAndCashRefreshButtons()
        {
            // Hiding CoinInUI before each press proves that each of the three buttons reopens it
            // on its own.
            foreach (Button button in new[] { mScene.Convert, mScene.CoinIn, mScene.Credit })
            {
                mScene.CoinInUI.SetActive(false);
                Assert.Equal("sevenpoker_chips_redeem", Click(button));
                Assert.True(mScene.CoinInUI.activeSelf);
            }
            // CoinOut opens its own panel and closes the coin-in panel that the loop left open.
            Assert.Equal("sevenpoker_click", Click(mScene.CoinOut));
            Assert.True(mScene.CoinOutUI.activeSelf);
            Assert.False(mScene.CoinInUI.activeSelf);
            Assert.Equal("sevenpoker_bet", Click(mScene.Logo));
            // The refresh reads the server cash at click time, so 1234 set here shows as "1234".
            Game6Server.GetInstance().MyUserCash = 1234;
            Click(mScene.CashRefresh);
            Assert.Equal("1234", mScene.Cash.text);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void SeatSetupGivesOnlyPlayersTheirControls(bool fuGameType)
        {
            // Both methods take the same seat type and cash flag, so one theory checks both.
            Action<UIGame6Root.eButtonType, bool> setup = fuGameType ? mScene.Bar.ShowFuGameType : mScene.Bar.Init;
            GameObject[] controls = { mScene.Bet.gameObject, mScene.Fold.gameObject, mScene.CoinRoot, mScene.FullCashRoot };
            // Starts the exchange-button tween before setup, so the next asserts show that setup
            // finished it.
            mScene.Bar.ShowCoinButton(true, true, 1);

            setup(UIGame6Root.eButtonType.Watcher, true);
            // The flying coin buttons were completed, not left midway.
            Assert.Equal(-600f, mScene.CoinIn.transform.localPosition.x);
            // A watcher gets none of bet, fold, coin or full-cash controls, and no cash label,
            // whatever the flag says.
            Assert.All(controls, control => Assert.False(control.activeSelf));
            Assert.False(mScene.Cash.gameObject.activeSelf);
            Assert.Equal("Bet", Label(mScene.Bet));

            // A player gets every control, but the cash label follows the second argument: hidden
            // for false, shown for true.
            setup(UIGame6Root.eButtonType.Player, false);
            Assert.All(controls, control => Assert.True(control.activeSelf));
            Assert.False(mScene.Cash.gameObject.activeSelf);
            setup(UIGame6Root.eButtonType.Player, true);
            Assert.True(mScene.Cash.gameObject.activeSelf);
        }

        [Fact]
        public void BetModeRunsTheBetHandlerAndKeepsFoldAsItWas()
        {
            // Five chips are enough to bet. TooFewChipsShowTheNoChipsTooltip shows that four are
            // not.
            Game6Server.GetInstance().MyUserSGCount = 5;
            mScene.Bar.ShowBFButton();
            Assert.Equal("Bet", Label(mScene.Bet));
            Assert.Equal("sevenpoker_bet", Click(mScene.Bet));
            // In bet mode every card button runs the same bet handler as Bet.
            Assert.All(mScene.Cards, card => Assert.Equal("sevenpoker_bet", Click(card)));
            Assert.Equal("sevenpoker_fold", Click(mScene.Fold));

            // Hiding dims Fold. Showing again does not re-enable it, so Fold stays at 0.5 with no
            // handler and no tooltip.
            mScene.Bar.HideBFButton();
            mScene.Bar.ShowBFButton();
            Assert.Equal(0.5f, Alpha(mScene.Fold));
            Assert.Null(Click(mScene.Fold));
            Assert.False(mScene.Tooltip.gameObject.activeSelf);
        }

        [Fact]
        public void TooFewChipsShowTheNoChipsTooltip()
        {
            mScene.Bar.ShowBFButton();
            // The chip count is set after the buttons are shown, so the check runs at click time.
            Game6Server.GetInstance().MyUserSGCount = 4;
            Assert.Null(Click(mScene.Bet));
            Assert.True(mScene.Tooltip.gameObject.activeSelf);
            Assert.Equal("Not enough chips.", mScene.Tooltip.text);

            // Fold needs fewer chips than Bet: one succeeds, zero fails. Hiding the tooltip first
            // proves the zero-chip click reopened it.
            Game6Server.GetInstance().MyUserSGCount = 1;
            Assert.Equal("sevenpoker_fold", Click(mScene.Fold));
            mScene.Tooltip.gameObject.SetActive(false);
            Game6Server.GetInstance().MyUserSGCount = 0;
            Assert.Null(Click(mScene.Fold));
            Assert.True(mScene.Tooltip.gameObject.activeSelf);
        }

        [Fact]
        public void SaveSendsTheSaveAndDimsBothButtonsForOneSecond()
        {
            // The server singleton keeps its count across tests, so the test compares against the
            // value read at the start.
            int saves = Game6Server.GetInstance().SaveAsBetCount;
            // Save mode cancels a reveal still pending from ShowBet.
            mScene.Bar.ShowBet();
            mScene.Bar.ShowSaveButton();
            Assert.Equal("Save", Label(mScene.Bet));
            Assert.Equal(0.5f, Alpha(mScene.Fold));

            // The save click sends one save and dims Bet, and a card pressed while it is dimmed
            // does nothing.
            Assert.Equal("sevenpoker_click", Click(mScene.Bet));
            Assert.Equal(saves + 1, Game6Server.GetInstance().SaveAsBetCount);
            Assert.Equal(0.5f, Alpha(mScene.Bet));
            Assert.Null(Click(mScene.Cards[0]));
            // After 0.9375 s Bet is still dimmed. The next 0.0625 s reaches exactly one second and
            // restores it.
            Play(0.9375f);
            Assert.Equal(0.5f, Alpha(mScene.Bet));
            Play(0.0625f);
            Assert.Equal(1f, Alpha(mScene.Bet));
            // Fold stays dimmed after the second, so the reveal from ShowBet did not fire.
            Assert.Equal(0.5f, Alpha(mScene.Fold));

            mScene.Bar.ShowSaveButton();
            // In a new save mode a card press sends a save, just as Bet does.
            Assert.Equal("sevenpoker_click", Click(mScene.Cards[2]));
            Assert.Equal(saves + 2, Game6Server.GetInstance().SaveAsBetCount);
        }

        [Fact]
        public void DimmedAndShutDownButtonsKeepTheirColorAndRunNothing()
        {
            // Non-white colors show that switching off changes only alpha: red stays (1, 0, 0) and
            // alpha drops to 0.5.
            mScene.Bet.GetComponent<Image>().color = new Color(1f, 0f, 0f, 1f);
            mScene.Fold.GetComponentInChildren<Text>().color = new Color(0f, 0f, 1f, 1f);
            // Two ways to switch the buttons off, each checked after a fresh ShowBFButton.
            Action[] offs = { mScene.Bar.HideBFButton, () => mScene.Bar.ShowBetFoldButton(true, true) };
            foreach (Action off in offs)
            {
                mScene.Bar.ShowBFButton();
                off();
                Color bet = mScene.Bet.GetComponent<Image>().color;
                Color fold = mScene.Fold.GetComponentInChildren<Text>().color;
                Assert.Equal((1f, 0f, 0f, 0.5f), (bet.r, bet.g, bet.b, bet.a));
                Assert.Equal((0f, 0f, 1f, 0.5f), (fold.r, fold.g, fold.b, fold.a));
                Assert.Null(Click(mScene.Bet));
                Assert.Null(Click(mScene.Fold));
                Assert.Null(Click(mScene.Cards[4]));
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void RevealEnablesBetAndFoldOneSecondLater(bool afterSendCard)
        {
            // Hiding first leaves both buttons dimmed, so the reveal is what enables them.
            mScene.Bar.HideBFButton();
            (afterSendCard ? (Action)mScene.Bar.ShowBetFoldButtonAfterSendCard : mScene.Bar.ShowBet)();
            // One frame short of a second, Bet is still dimmed. The last 0.0625 s crosses the
            // one-second mark.
            Play(0.9375f);
            Assert.Equal(0.5f, Alpha(mScene.Bet));
            Play(0.0625f);
            Assert.Equal(1f, Alpha(mScene.Bet));
            Assert.Equal(1f, Alpha(mScene.Fold));
            Assert.Equal("sevenpoker_fold", Click(mScene.Fold));
        }

        [Fact]
        public void HidingTheBetCancelsTheReveal()
        {
            mScene.Bar.ShowBet();
            // Hiding before the second passes cancels the pending reveal, so two seconds later Bet
            // is still dimmed and has no handler.
            mScene.Bar.HideBFButton();
            Play(2f);
            Assert.Equal(0.5f, Alpha(mScene.Bet));
            Assert.Null(Click(mScene.Bet));
        }

        [Fact]
        public void ExchangeButtonsFlyWithATweenAndSnapWithout()
        {
            // With the tween on, one frame leaves CoinIn between the end points. A second frame
            // lands it, with Convert at 0 and CoinIn and CoinOut at -600.
            mScene.Bar.ShowCoinButton(true, true, 1);
            Play(0.0625f);
            Assert.InRange(mScene.CoinIn.transform.localPosition.x, -599f, -1f);
            Play(0.0625f);
            Assert.Equal(new[] { 0f, -600f, -600f }, Xs());

            // With the tween off, type 2 snaps within the call, the reverse of type 1: Convert at
            // -600, the other two at 0.
            mScene.Bar.ShowCoinButton(true, false, 2);
            Assert.Equal(new[] { -600f, 0f, 0f }, Xs());
        }

        [Fact]
        public void ExchangeTypeThreeHidesCoinOutAndTypeZeroHidesAllAtZero()
        {
            // Type 3 places the buttons as type 2 does but hides CoinOut.
            mScene.Bar.ShowCoinButton(true, false, 3);
            Assert.Equal(new[] { -600f, 0f, 0f }, Xs());
            Assert.False(mScene.CoinOut.gameObject.activeSelf);
            Assert.True(mScene.CoinIn.gameObject.activeSelf);

            // Type 0 puts all three at 0, even with the tween on, and hides Convert and CoinIn.
            mScene.Bar.ShowCoinButton(true, true, 0);
            Assert.Equal(new[] { 0f, 0f, 0f }, Xs());
            Assert.False(mScene.Convert.gameObject.activeSelf);
            Assert.False(mScene.CoinIn.gameObject.activeSelf);
        }

        float[] Xs()
        {
            // Order is Convert, CoinIn, CoinOut, as the expected arrays list them.
            return new[] { mScene.Convert.transform.localPosition.x, mScene.CoinIn.transform.localPosition.x, mScene.CoinOut.transform.localPosition.x };
        }

        [Fact]
        public void HandRateButtonOpensTheHandRateScreenOnlyWhileOpen()
        {
            mScene.Bar.ShowFulButton(true);
            mScene.Bar.ShowFulButton(true);
            // Open mode sets the open sprite, shows CoinOut and wires the hand-rate handler.
            Assert.Same(mScene.OpenSprite, mScene.FullHouse.GetComponent<Image>().sprite);
            Assert.True(mScene.CoinOut.gameObject.activeSelf);
            Assert.Equal("sevenpoker_click", Click(mScene.FullHouse));
            Assert.True(mScene.HandRateUI.activeSelf);

            // Opened twice, one close still leaves no handler.
            mScene.HandRateUI.SetActive(false);
            mScene.Bar.ShowFulButton(false);
            // Closing switches to the gray sprite and hides CoinOut.
            Assert.Same(mScene.GraySprite, mScene.FullHouse.GetComponent<Image>().sprite);
            Assert.False(mScene.CoinOut.gameObject.activeSelf);
            Assert.Null(Click(mScene.FullHouse));
            Assert.False(mScene.HandRateUI.activeSelf);
        }

        [Fact]
        public void DestroyedBarNoLongerRunsItsHandlers()
        {
            mScene.Bar.ShowBFButton();
            mScene.Bar.ShowFulButton(true);
            // Destroy takes effect at the end of the frame, so Play runs one frame to carry it out
            // before the clicks.
            UnityEngine.Object.Destroy(mScene.Bar.gameObject);
            Play(0.0625f);

            Button[] buttons = { mScene.Bet, mScene.Fold, mScene.Cards[0], mScene.Convert, mScene.CoinIn, mScene.Credit, mScene.CoinOut, mScene.FullHouse };
            Assert.All(buttons, button => Assert.Null(Click(button)));
            Game6Server.GetInstance().MyUserCash = 99;
            Click(mScene.CashRefresh);
            // The label keeps its old value, so the refresh handler went away with the bar.
            Assert.NotEqual("99", mScene.Cash.text);
        }
    }
}
