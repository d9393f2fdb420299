/*
 * Plays both panels through a fixed sequence. It builds game 6's scene, seeds the server's chips
 * and cash, calls the bar's show and hide methods and invokes button clicks. After each step Show
 * prints the buttons, screens, cash label and last sound clip. It then fills game 7's panel once
 * as a payout table and once as a limit table and prints its rows. Simulated time moves only
 * inside Play, so tweens, coroutines and Start run only there.
 */
using System;
using Game6;
using Game7;
using UnityEngine;
using UnityEngine.UI;
using static Example.SceneBuilder;

namespace Example
{
    /// <summary>
    /// Does Unity's part for both panels: builds the scene, runs frames, and plays the game and the player.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Kept static so Show can read the buttons and screens without being passed them.
        /// </summary>
        static Game6Scene mScene;

        public static void Main()
        {
            mScene = new Game6Scene();
            Game6Server.GetInstance().MyUserSGCount = 10;
            Game6Server.GetInstance().MyUserCash = 5000;
            // Play(0.0625f) runs exactly one frame: time 0 passes the check, then 0.0625 no longer
            // does; Play(1f) runs sixteen.
            Play(0.0625f);

            mScene.Bar.Init(UIGame6Root.eButtonType.Player);
            Show("Init as Player");
            mScene.Bar.ShowCoinButton(true, true, 1);
            Play(0.0625f);
            Show("ShowCoinButton(up, tween, 1), one frame in");
            Play(0.0625f);
            Show("ShowCoinButton, tween done");
            mScene.Bar.ShowFulButton(true);
            Show("ShowFulButton(true)");
            mScene.Bar.ShowBFButton();
            mScene.Bet.onClick.Invoke();
            Show("ShowBFButton, bet click with 10 chips");
            // With 0 chips, CheckGame6MyUserSGCount(count) is false for any count above zero, so
            // this fold click meets the no-chips case.
            Game6Server.GetInstance().MyUserSGCount = 0;
            mScene.Fold.onClick.Invoke();
            Show("fold click with 0 chips");
            mScene.Bar.ShowSaveButton();
            mScene.Bet.onClick.Invoke();
            Show("ShowSaveButton, save click; saves at the server: " + Game6Server.GetInstance().SaveAsBetCount);
            Play(1f);
            Show("one second after the save");
            mScene.Bar.HideBFButton();
            mScene.Bar.ShowBetFoldButtonAfterSendCard();
            Show("HideBFButton, ShowBetFoldButtonAfterSendCard");
            Play(1f);
            Show("one second later");
            // The cash is changed to 7500 before the refresh click, so a refresh that reads the
            // server shows 7500 instead of the earlier 5000.
            Game6Server.GetInstance().MyUserCash = 7500;
            foreach (Button button in new[] { mScene.Convert, mScene.CoinIn, mScene.Credit, mScene.CoinOut, mScene.CashRefresh, mScene.FullHouse })
            {
                button.onClick.Invoke();
                Show(button.gameObject.name + " click");
            }

            Game7Scene payout = new Game7Scene();
            // Bet types left unset stay null in PayoutData.
            payout.Payout.SetData(new PayoutData { straight = new float[] { 1, 35 }, redblack = new float[] { 1, 1 }, dozen = new float[] { 1, 2 }, head = new float[] { 1, 0 } });
            Play(0.0625f);
            ShowRows("Payout", payout);
            // The type is switched before the second SetData, so the same panel is filled as a
            // limit table.
            payout.Payout.CurType = UIGame7DataPayout.PayoutOrLimit.Limit;
            payout.Payout.SetData(new PayoutData { straight = new float[] { 100, 50000 }, redblack = new float[] { 1000, 2500000 }, dozen = new float[] { 500, 1500 } });
            Play(0.0625f);
            ShowRows("Limit", payout);
        }

        static void Show(string step)
        {
            Console.WriteLine("== " + step);
            foreach (Button button in new[] { mScene.Bet, mScene.Fold, mScene.Convert, mScene.CoinIn, mScene.CoinOut, mScene.FullHouse })
            {
                Image image = button.GetComponent<Image>();
                // The label comes from the button's child Text, since the button object itself
                // holds only Image and Button; a missing sprite prints as empty.
                Console.WriteLine("  {0,-9} active={1} alpha={2} label={3} x={4} sprite={5}", button.gameObject.name, button.gameObject.activeSelf, image.color.a, button.GetComponentInChildren<Text>().text, button.transform.localPosition.x, image.sprite?.name);
            }
            // GetInstance makes a SoundManager if none exists yet; its clip is the one PlayBtnSE
            // loaded last, or null.
            AudioClip clip = SoundManager.GetInstance().GetComponent<AudioSource>().clip;
            Console.WriteLine("  tooltip={0} hand-rate={1} coin-in={2} coin-out={3} cash={4} clip={5}", mScene.Tooltip.gameObject.activeSelf ? mScene.Tooltip.text : "-", mScene.HandRateUI.activeSelf, mScene.CoinInUI.activeSelf, mScene.CoinOutUI.activeSelf, mScene.Cash.text, clip?.name);
        }

        static void ShowRows(string title, Game7Scene payout)
        {
            Console.WriteLine("== " + title + " table");
            foreach (GameObject content in new[] { payout.ContentH, payout.ContentV })
            {
                Console.WriteLine("  " + content.name + ": " + string.Join("; ", Game7Scene.Rows(content)));
            }
        }
    }
}
