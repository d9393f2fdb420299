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
        static Game6Scene sScene;

        public static void Main()
        {
            sScene = new Game6Scene();
            Game6Server.GetInstance().MyUserSGCount = 10;
            Game6Server.GetInstance().MyUserCash = 5000;
            Play(0.0625f);

            sScene.Bar.Init(UIGame6Root.eButtonType.Player);
            Show("Init as Player");
            sScene.Bar.ShowCoinButton(true, true, 1);
            Play(0.0625f);
            Show("ShowCoinButton(up, tween, 1), one frame in");
            Play(0.0625f);
            Show("ShowCoinButton, tween done");
            sScene.Bar.ShowFulButton(true);
            Show("ShowFulButton(true)");
            sScene.Bar.ShowBFButton();
            sScene.Bet.onClick.Invoke();
            Show("ShowBFButton, bet click with 10 chips");
            Game6Server.GetInstance().MyUserSGCount = 0;
            sScene.Fold.onClick.Invoke();
            Show("fold click with 0 chips");
            sScene.Bar.ShowSaveButton();
            sScene.Bet.onClick.Invoke();
            Show("ShowSaveButton, save click; saves at the server: " + Game6Server.GetInstance().SaveAsBetCount);
            Play(1f);
            Show("one second after the save");
            sScene.Bar.HideBFButton();
            sScene.Bar.ShowBetFoldButtonAfterSendCard();
            Show("HideBFButton, ShowBetFoldButtonAfterSendCard");
            Play(1f);
            Show("one second later");
            Game6Server.GetInstance().MyUserCash = 7500;
            foreach (Button button in new[] { sScene.Convert, sScene.CoinIn, sScene.Credit, sScene.CoinOut, sScene.CashRefresh, sScene.FullHouse })
            {
                button.onClick.Invoke();
                Show(button.gameObject.name + " click");
            }

            Game7Scene payout = new Game7Scene();
            payout.Payout.SetData(new PayoutData { straight = new float[] { 1, 35 }, redblack = new float[] { 1, 1 }, dozen = new float[] { 1, 2 }, head = new float[] { 1, 0 } });
            Play(0.0625f);
            ShowRows("Payout", payout);
            payout.Payout.CurType = UIGame7DataPayout.PayoutOrLimit.Limit;
            payout.Payout.SetData(new PayoutData { straight = new float[] { 100, 50000 }, redblack = new float[] { 1000, 2500000 }, dozen = new float[] { 500, 1500 } });
            Play(0.0625f);
            ShowRows("Limit", payout);
        }

        static void Show(string step)
        {
            Console.WriteLine("== " + step);
            foreach (Button button in new[] { sScene.Bet, sScene.Fold, sScene.Convert, sScene.CoinIn, sScene.CoinOut, sScene.FullHouse })
            {
                Image image = button.GetComponent<Image>();
                Console.WriteLine("  {0,-9} active={1} alpha={2} label={3} x={4} sprite={5}", button.gameObject.name, button.gameObject.activeSelf, image.color.a, button.GetComponentInChildren<Text>().text, button.transform.localPosition.x, image.sprite?.name);
            }
            AudioClip clip = SoundManager.GetInstance().GetComponent<AudioSource>().clip;
            Console.WriteLine("  tooltip={0} hand-rate={1} coin-in={2} coin-out={3} cash={4} clip={5}", sScene.Tooltip.gameObject.activeSelf ? sScene.Tooltip.text : "-", sScene.HandRateUI.activeSelf, sScene.CoinInUI.activeSelf, sScene.CoinOutUI.activeSelf, sScene.Cash.text, clip?.name);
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
