using UnityEngine;
using UnityEngine.UI;

namespace Game6
{
    /// <summary>
    /// The seven-poker table's root UI: its screens, tooltip and cash, and the seat's link to the table server.
    /// </summary>
    public class UIGame6Root : LMMonoSingleton<UIGame6Root>
    {
        public enum eButtonType
        {
            Player,
            Watcher,
        }

        [SerializeField]
        GameObject mHandRateUI;
        [SerializeField]
        GameObject mCoinInUI;
        [SerializeField]
        GameObject mCoinOutUI;
        [SerializeField]
        Text mTooltipText;
        [SerializeField]
        Text mCashText;

        /// <summary>
        /// True when the seat holds at least count chips.
        /// </summary>
        public bool CheckGame6MyUserSGCount(int count)
        {
            return Game6Server.GetInstance().MyUserSGCount >= count;
        }

        public bool CheckGame6MyUserFold(int count)
        {
            return CheckGame6MyUserSGCount(count);
        }

        public void ShowNoChipsTooltip(string text)
        {
            mTooltipText.text = text;
            mTooltipText.gameObject.SetActive(true);
        }

        /// <summary>
        /// 1 opens the coin-in screen, 2 the coin-out screen.
        /// </summary>
        public void ShowCoinConvert(int type)
        {
            mCoinInUI.SetActive(type == 1);
            mCoinOutUI.SetActive(type == 2);
        }

        public void GoToHandRateUI()
        {
            mHandRateUI.SetActive(true);
        }

        public void HandleCashRefreshEvent()
        {
            mCashText.text = Game6Server.GetInstance().MyUserCash.ToString();
        }

        public void DoSaveAsBet()
        {
            Game6Server.GetInstance().SendSaveAsBet();
        }
    }
}
