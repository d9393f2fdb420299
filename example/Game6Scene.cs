/*
 * Builds in code the object tree that a scene would hold for game 6. A "Game6Root" table holds
 * three hidden screens, a hidden tooltip and a "UserBar" seat with bet/fold, coin,
 * full-house/cash, card, credit and logo buttons. It then adds UIGame6Root and UIGame6UserBar and
 * fills their private serialized fields by reflection through SceneBuilder.Serialize. The public
 * fields keep every reference, so a caller can click buttons and read back what the components
 * changed. Each component's Awake runs inside AddComponent, before the Serialize calls, so its
 * fields are still null during Awake.
 */
using Game6;
using UnityEngine;
using UnityEngine.UI;
using static Example.SceneBuilder;

namespace Example
{
    /// <summary>
    /// Game 6's table root and one seat's button bar, every serialized field filled.
    /// </summary>
    public class Game6Scene
    {
        public readonly UIGame6Root Root;
        public readonly UIGame6UserBar Bar;
        public readonly GameObject HandRateUI;
        public readonly GameObject CoinInUI;
        public readonly GameObject CoinOutUI;
        public readonly Text Tooltip;
        public readonly Text Cash;
        /// <summary>
        /// Five card buttons, named Card0 to Card4, go to the bar as one array field.
        /// </summary>
        public readonly Button[] Cards = new Button[5];
        public readonly Button Credit;
        public readonly Button Logo;
        public readonly Button FullHouse;
        public readonly Button Bet;
        public readonly Button Fold;
        public readonly Button Convert;
        public readonly Button CoinIn;
        public readonly Button CoinOut;
        public readonly Button CashRefresh;
        public readonly GameObject CoinRoot;
        public readonly GameObject FullCashRoot;
        /// <summary>
        /// These sprites carry only a name, so the printed sprite name shows which one the bar put
        /// on the full-house button.
        /// </summary>
        public readonly Sprite OpenSprite = new Sprite { name = "FullHouseOpen" };
        public readonly Sprite GraySprite = new Sprite { name = "FullHouseGray" };

        public Game6Scene()
        {
            GameObject table = new GameObject("Game6Root");
            HandRateUI = Child("HandRateUI", table.transform);
            CoinInUI = Child("CoinInUI", table.transform);
            CoinOutUI = Child("CoinOutUI", table.transform);
            Tooltip = Label("Tooltip", table.transform);
            // These four start hidden; the root's ShowCoinConvert, GoToHandRateUI and
            // ShowNoChipsTooltip are what turn them on.
            HandRateUI.SetActive(false);
            CoinInUI.SetActive(false);
            CoinOutUI.SetActive(false);
            Tooltip.gameObject.SetActive(false);

            GameObject seat = Child("UserBar", table.transform);
            GameObject betFoldRoot = Child("BetFoldRoot", seat.transform);
            Bet = Button("Bet", betFoldRoot.transform);
            Fold = Button("Fold", betFoldRoot.transform);
            CoinRoot = Child("CoinBtnRoot", seat.transform);
            Convert = Button("Convert", CoinRoot.transform);
            CoinIn = Button("CoinIn", CoinRoot.transform);
            CoinOut = Button("CoinOut", CoinRoot.transform);
            FullCashRoot = Child("FullCashRoot", seat.transform);
            FullHouse = Button("FullHouse", FullCashRoot.transform);
            Cash = Label("Cash", FullCashRoot.transform);
            CashRefresh = Button("CashRefresh", FullCashRoot.transform);
            for (int i = 0; i < Cards.Length; i++)
            {
                Cards[i] = Button("Card" + i, seat.transform);
            }
            Credit = Button("Credit", seat.transform);
            Logo = Button("Logo", seat.transform);

            // UIGame6Root keeps LMMonoSingleton's Awake, which sets the shared instance here, so
            // UIGame6Root.GetInstance() later returns this Root instead of making a new one.
            Root = table.AddComponent<UIGame6Root>();
            Serialize(Root, "mHandRateUI", HandRateUI);
            Serialize(Root, "mCoinInUI", CoinInUI);
            Serialize(Root, "mCoinOutUI", CoinOutUI);
            Serialize(Root, "mTooltipText", Tooltip);
            // The root and the bar both get this same Text as mCashText, so either one writes the
            // same label.
            Serialize(Root, "mCashText", Cash);

            Bar = seat.AddComponent<UIGame6UserBar>();
            // Each string must match the private field name exactly as it stands; otherwise
            // GetField returns null and SetValue throws.
            Serialize(Bar, "mCardAsBetButton", Cards);
            Serialize(Bar, "mCrditAsCoinButton", Credit);
            Serialize(Bar, "mLogoAsBetButton", Logo);
            Serialize(Bar, "mFullHouseBtn", FullHouse);
            Serialize(Bar, "mBetButton", Bet);
            Serialize(Bar, "mFoldButton", Fold);
            Serialize(Bar, "mConvertButton", Convert);
            Serialize(Bar, "mCoinInButton", CoinIn);
            Serialize(Bar, "mCoinOutButton", CoinOut);
            Serialize(Bar, "mCashRefreshButton", CashRefresh);
            // The Animators are added to the Bet and Fold objects themselves, so each bar
            // reference sits on its own button.
            Serialize(Bar, "mBetAni", Bet.gameObject.AddComponent<Animator>());
            Serialize(Bar, "mFoldAni", Fold.gameObject.AddComponent<Animator>());
            Serialize(Bar, "mCoinBtnRoot", CoinRoot);
            Serialize(Bar, "mBetFoldRoot", betFoldRoot);
            Serialize(Bar, "mFullCahRoot", FullCashRoot);
            Serialize(Bar, "mFULBtnSprite", OpenSprite);
            Serialize(Bar, "mGrayBtnSprite", GraySprite);
            Serialize(Bar, "mCashText", Cash);
        }
    }
}
