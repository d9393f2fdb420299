/*
 * Runs a player's action bar in a card game: bet and fold buttons, a row of card buttons that
 * share the bet button's handler, coin convert/in/out buttons, a hand-rate button and a cash
 * refresh button. Each click handler plays a localized sound and forwards to the UIGame6Root
 * singleton. ShowBetFoldButton and ChangeBetButtonEvent rebind listeners and set button alpha,
 * which is how enabled or dimmed states are shown. ShowBet stamps a time that Update turns into an
 * enabled bet/fold bar one second later. Coin buttons slide along local X through DOTween, with
 * running tweens kept by GameObject name so a later move, StopAllTween or OnDestroy can kill them.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Game6
{
    /// <summary>
    /// Bet, fold and card button listeners are not bound in Start; they come and go through
    /// ShowBetFoldButton and ChangeBetButtonEvent, while the convert, coin, logo and refresh
    /// buttons keep the bindings made once in Start.
    /// </summary>
    public class UIGame6UserBar : MonoBehaviour
    {
        /// <summary>
        /// Each card button gets the same handler as the bet button, or none, through
        /// ChangeCardAsBetBtnClick.
        /// </summary>
        [SerializeField]
        Button[] mCardAsBetButton;
        [SerializeField]
        Button mCrditAsCoinButton;
        [SerializeField]
        Button mLogoAsBetButton;
        [SerializeField]
        Button mFullHouseBtn;
        [SerializeField]
        Button mBetButton;
        [SerializeField]
        Button mFoldButton;
        [SerializeField]
        Button mConvertButton;
        [SerializeField]
        Button mCoinInButton;
        [SerializeField]
        Button mCoinOutButton;
        [SerializeField]
        Button mCashRefreshButton;

        [SerializeField]
        Animator mBetAni;
        [SerializeField]
        Animator mFoldAni;

        [SerializeField]
        GameObject mCoinBtnRoot;
        [SerializeField]
        GameObject mBetFoldRoot;
        [SerializeField]
        GameObject mFullCahRoot;

        [SerializeField]
        Sprite mFULBtnSprite;
        [SerializeField]
        Sprite mGrayBtnSprite;
        [SerializeField]
        Text mCashText;

        /// <summary>
        /// Coin buttons not used by the current ShowCoinButton layout slide to -mOffsetCount on
        /// local X; the shown ones sit at 0.
        /// </summary>
        int mOffsetCount = 600;
        Color fulTextColor = new Color(0f, 0f, 0f, 1f);
        /// <summary>
        /// Live move tweens keyed by GameObject name, so each name tracks one tween; created lazily
        /// by DoButtonLocalMoveX and emptied by StopAllTween.
        /// </summary>
        Dictionary<string, Tween> mButtonFlyDic;
        bool IsShowSave = false;

        /// <summary>
        /// Handle of the ENAfterClick coroutine, kept so a new click or StopAllTween can stop a run
        /// still in its one-second wait.
        /// </summary>
        Coroutine ShowBetBtnCor;
        delegate void OnCompleteDo();
        event OnCompleteDo onCompleteDo;

        void AddButtonListener()
        {
            // Convert, coin-in and credit buttons share one handler, so all three open
            // ShowCoinConvert(1); only coin-out opens mode 2.
            mConvertButton.onClick.AddListener(HandleConvertEvent);
            mCoinInButton.onClick.AddListener(HandleConvertEvent);
            mCrditAsCoinButton.onClick.AddListener(HandleConvertEvent);
            mCoinOutButton.onClick.AddListener(HandleCoinOutEvent);
            mLogoAsBetButton.onClick.AddListener(HandleBetEvent);

            // Binds the refresh button straight to the singleton instance's method as it exists
            // when Start runs.
            mCashRefreshButton.onClick.AddListener(UIGame6Root.GetInstance().HandleCashRefreshEvent);
        }

        void HandleFullHouseOpenEvent()
        {
            SoundManager.GetInstance().PlayBtnSE(LocManager.GetInstance().GetText(CSoundSeName.SevenPoker_CLICK));
            UIGame6Root.GetInstance().GoToHandRateUI();
        }

        void HandleBetEvent()
        {
            // When CheckGame6MyUserSGCount(5) returns false, no bet sound plays and the no-chips
            // tooltip is shown instead.
            if (UIGame6Root.GetInstance().CheckGame6MyUserSGCount(5))
            {
                SoundManager.GetInstance().PlayBtnSE(LocManager.GetInstance().GetText(CSoundSeName.SevenPoker_GAME_BET));
            }
            else
            {
                UIGame6Root.GetInstance().ShowNoChipsTooltip(LocManager.GetInstance().GetText(CString.KEY_GAME6_INFO_NOCHIPS));
            }

        }

        void HandleSaveEvent()
        {
            SoundManager.GetInstance().PlayBtnSE(LocManager.GetInstance().GetText(CSoundSeName.SevenPoker_CLICK));
            UIGame6Root.GetInstance().DoSaveAsBet();
            // Dims and unbinds bet and fold for one second; see ENAfterClick for what is rebound
            // afterwards.
            AfterClick();
        }

        void HandleFoldEvent()
        {
            // Same shape as HandleBetEvent, but gated by CheckGame6MyUserFold(1) and playing the
            // fold sound.
            if (UIGame6Root.GetInstance().CheckGame6MyUserFold(1))
            {
                SoundManager.GetInstance().PlayBtnSE(LocManager.GetInstance().GetText(CSoundSeName.SevenPoker_GAME_FOLD));
            }
            else
            {
                UIGame6Root.GetInstance().ShowNoChipsTooltip(LocManager.GetInstance().GetText(CString.KEY_GAME6_INFO_NOCHIPS));
            }

        }

        void HandleConvertEvent()
        {
            SoundManager.GetInstance().PlayBtnSE(LocManager.GetInstance().GetText(CSoundSeName.SevenPoker_CHIPS_REDEEM));
            // Mode 1 is used by the convert, coin-in and credit buttons; HandleCoinOutEvent passes
            // 2.
            UIGame6Root.GetInstance().ShowCoinConvert(1);
        }

        void HandleCoinOutEvent()
        {
            SoundManager.GetInstance().PlayBtnSE(LocManager.GetInstance().GetText(CSoundSeName.SevenPoker_CLICK));
            UIGame6Root.GetInstance().ShowCoinConvert(2);
        }


  
        public void ShowFulButton(bool isOpen)
        {
            // Closed state swaps to the gray sprite and unbinds the click, so the button stays
            // visible but inert.
            if (!isOpen)
            {
                mFullHouseBtn.GetComponent<Image>().sprite = mGrayBtnSprite;
                mFullHouseBtn.onClick.RemoveListener(HandleFullHouseOpenEvent);
            }
            else
            {
                mFullHouseBtn.GetComponent<Image>().sprite = mFULBtnSprite;
                // Removing before adding keeps repeated ShowFulButton(true) calls from stacking
                // duplicate listeners.
                mFullHouseBtn.onClick.RemoveListener(HandleFullHouseOpenEvent);
                mFullHouseBtn.onClick.AddListener(HandleFullHouseOpenEvent);
            }

            // Coin-out visibility follows this flag, overriding whatever ShowCoinButton last set.
            mCoinOutButton.gameObject.SetActive(isOpen);
        }

        public void ShowSaveButton()
        {
            mBetButton.GetComponentInChildren<Text>().text = LocManager.GetInstance().GetText(CString.KEY_GAME6_BUTTON_SAVE);
            // Cancels a reveal still pending from ShowBet, which would put the bet handler back.
            WillShowBetTime = -1;
            // Order matters: ShowBetFoldButton binds HandleBetEvent to the bet and card buttons,
            // and ChangeBetButtonEvent then strips those and binds HandleSaveEvent; swapped, the
            // save handler would be lost.
            ShowBetFoldButton(false, false, true, false);
            ChangeBetButtonEvent(false);
        }

        public void ShowBetFoldButtonAfterSendCard()
        {
            // Same as ShowBet: Update enables the full bet/fold bar about one second after this
            // stamp.
            IsShowBet = true;
            WillShowBetTime = Time.realtimeSinceStartup;
        }

        /// <summary>
        /// 顯示BF按鈕
        /// </summary>
        public void ShowBFButton()
        {
            // ShowBetFoldButton binds HandleBetEvent and ChangeBetButtonEvent(true) then clears
            // and rebinds it, so the bet and card buttons end with one listener each; fold keeps
            // its previous shown state.
            mBetButton.GetComponentInChildren<Text>().text = LocManager.GetInstance().GetText(CString.KEY_GAME6_BUTTON_BET);
            ShowBetFoldButton(false, true, true, IsShowFold);
            ChangeBetButtonEvent(true);
        }

        /// <summary>
        /// 隱藏BF按鈕
        /// </summary>
        public void HideBFButton()
        {
            // Passing false for both leaves every bet, fold and card button without listeners at
            // half alpha, and clearing IsShowBet also keeps Update from firing a pending ShowBet
            // reveal.
            ShowBetFoldButton(false, false, false, false);
        }

        public void SetGameStart()
        {
        }

        /// <summary>
        /// 顯示兌換按鈕
        /// </summary>
        public void ShowCoinButton(bool up, bool isTween, int showType)
        {
            // Type 0 hides all three buttons; types 1 to 3 choose which group sits at X 0 and
            // which at -mOffsetCount; any other value leaves them visible and snaps all to 0.
            mConvertButton.gameObject.SetActive(!(showType == 0));
            mCoinInButton.gameObject.SetActive(!(showType == 0));
            mCoinOutButton.gameObject.SetActive(!(showType == 0));

            if (showType == 1)
            {
                DoButtonLocalMoveX(0, isTween, 0, mConvertButton.gameObject);
                DoButtonLocalMoveX(-mOffsetCount, isTween, 0, mCoinInButton.gameObject, mCoinOutButton.gameObject);
            }
            else if (showType == 2)
            {

                DoButtonLocalMoveX(-mOffsetCount, isTween, 0, mConvertButton.gameObject);
                DoButtonLocalMoveX(0, isTween, 0, mCoinInButton.gameObject, mCoinOutButton.gameObject);
            }
            else if(showType == 3)
            {
                DoButtonLocalMoveX(-mOffsetCount, isTween, 0, mConvertButton.gameObject);
                DoButtonLocalMoveX(0, isTween, 0, mCoinInButton.gameObject, mCoinOutButton.gameObject);
                // Hidden after the move call, so in a tween coin out still flies to 0 while
                // hidden.
                mCoinOutButton.gameObject.SetActive(false);
            }
            else //隱藏 
            {
                // Runs for type 0 and any value above 3, always without a tween, so hidden buttons
                // return to X 0 at once.
                DoButtonLocalMoveX(0, false, 0, mConvertButton.gameObject, mCoinInButton.gameObject, mCoinOutButton.gameObject);
            }
        }

        public void HideBetButton()
        {
        }

        public void Init(UIGame6Root.eButtonType eType, bool showCash = true)
        {
            // isReset true completes running tweens, so buttons jump to their targets before the
            // Watcher type hides the bet, fold, coin and cash roots.
            StopAllTween(true);
            mBetButton.gameObject.SetActive(!(eType == UIGame6Root.eButtonType.Watcher));
            mFoldButton.gameObject.SetActive(!(eType == UIGame6Root.eButtonType.Watcher));

            mCoinBtnRoot.SetActive(!(eType == UIGame6Root.eButtonType.Watcher));
            mFullCahRoot.SetActive(!(eType == UIGame6Root.eButtonType.Watcher));

            if (showCash)
            {
                // With showCash false the cash text keeps its current visibility whatever the
                // type.
                mCashText.gameObject.SetActive(!(eType == UIGame6Root.eButtonType.Watcher));
            }
            mBetButton.GetComponentInChildren<Text>().text = LocManager.GetInstance().GetText(CString.KEY_GAME6_BUTTON_BET);
        }

        //隱藏兌幣與積
        public void ShowFuGameType(UIGame6Root.eButtonType eType, bool showCash = true)
        {
            // Same steps as Init: tweens completed, Watcher hides the bet, fold, coin and cash
            // roots, and the bet label is reset.
            StopAllTween(true);
            mBetButton.gameObject.SetActive(!(eType == UIGame6Root.eButtonType.Watcher));
            mFoldButton.gameObject.SetActive(!(eType == UIGame6Root.eButtonType.Watcher));

            mCoinBtnRoot.SetActive(!(eType == UIGame6Root.eButtonType.Watcher));
            mFullCahRoot.SetActive(!(eType == UIGame6Root.eButtonType.Watcher));

            if (showCash)
            {
                mCashText.gameObject.SetActive(!(eType == UIGame6Root.eButtonType.Watcher));
            }

            mBetButton.GetComponentInChildren<Text>().text = LocManager.GetInstance().GetText(CString.KEY_GAME6_BUTTON_BET);
        }

        void DoButtonLocalMoveX(float targetOffset, bool isTween, float fDelayTime, params GameObject[] targetGo)
        {
            // Created on first use, so StopAllTween must null-check before the first move.
            mButtonFlyDic = mButtonFlyDic != null ? mButtonFlyDic : new Dictionary<string, Tween>();
            Tween tempTween = null;

            if (isTween)
            {
                for (int i = 0; i < targetGo.Length; i++)
                {
                    // Inactive buttons are not tweened and keep their old X; only the snap branch
                    // moves hidden buttons.
                    if (!targetGo[i].activeSelf)
                    {
                        continue;
                    }

                    // Copies i because the OnComplete lambda runs after the loop, when the shared
                    // loop variable would be past the end.
                    int index = i;
                    if (mButtonFlyDic.ContainsKey(targetGo[i].name))
                    {
                        mButtonFlyDic[targetGo[i].name].Kill();
                        mButtonFlyDic[targetGo[i].name] = null;
                    }

                    // On completion the entry is removed and the X is written exactly, so a
                    // finished tween leaves no key behind.
                    tempTween = targetGo[i].transform.DOLocalMoveX(targetOffset, UIGame6Config.TWEEN_BUTTON_FLY_TIME)
                        .SetDelay(fDelayTime)
                        .OnComplete(() =>
                        {
                            mButtonFlyDic.Remove(targetGo[index].name);
                            tempTween = null;
                            // new Vector3 with two arguments also sets local Z to 0.
                            targetGo[index].transform.localPosition = new Vector3(targetOffset, targetGo[index].transform.localPosition.y);
                        });

                    // Plays six times faster than TWEEN_BUTTON_FLY_TIME: a 0.6 s setting finishes
                    // in about 0.1 s.
                    tempTween.timeScale = 6f;

                    // A killed tween left a null placeholder under its key above; this branch
                    // overwrites it.
                    if (mButtonFlyDic.ContainsKey(targetGo[i].name))
                    {
                        mButtonFlyDic[targetGo[i].name] = tempTween;
                    }
                    else
                    {
                        mButtonFlyDic.Add(targetGo[index].name, tempTween);
                    }
                }
            }
            else
            {
                for (int i = 0; i < targetGo.Length; i++)
                {
                    // A running tween would otherwise move the button back after this snap.
                    if (mButtonFlyDic.ContainsKey(targetGo[i].name))
                    {
                        mButtonFlyDic[targetGo[i].name].Kill();
                        mButtonFlyDic.Remove(targetGo[i].name);
                    }
                    // Snaps X and keeps Y, again setting Z to 0.
                    targetGo[i].transform.localPosition = new Vector3(targetOffset, targetGo[i].transform.localPosition.y);
                }
            }
        }

        IEnumerator ENAfterClick()
        {
            // Passes the current IsShowBet and IsShowFold through, so the one-second dim keeps
            // them; afterwards bet and card buttons get HandleBetEvent if IsShowBet is set, and
            // fold gets HandleFoldEvent if IsShowFold is set.
            ShowBetFoldButton(true, false, IsShowBet, IsShowFold);
            yield return new WaitForSeconds(1f);
            ShowBetFoldButton(false, false, IsShowBet, IsShowFold);
        }

        /// <summary>
        /// 點下拿牌後等動畫播完一段時間再變色
        /// </summary>
        void AfterClick()
        {
            if (ShowBetBtnCor != null)
            {
                // Stopping the earlier run makes repeated clicks restart the one-second window
                // instead of overlapping two restores.
                StopCoroutine(ShowBetBtnCor);
                ShowBetBtnCor = null;
            }
            ShowBetBtnCor = StartCoroutine(ENAfterClick());
        }

        void StopAllTween(bool isReset = true)
        {
            if (mButtonFlyDic != null && mButtonFlyDic.Count > 0)
            {
                // Values are copied to a list first, so the loop does not enumerate the dictionary
                // itself; Clear then drops every entry.
                List<Tween> tweens = mButtonFlyDic.Values.ToList();
                for (int i = 0; i < tweens.Count; i++)
                {
                    // isReset is passed as DOTween's complete flag: true jumps each tween to its
                    // end position before killing, false stops it where it is.
                    tweens[i].Kill(isReset);
                }

                mButtonFlyDic.Clear();
            }

            if (ShowBetBtnCor != null)
            {
                // A stopped ENAfterClick never runs its restore step, leaving bet and fold as its
                // first step left them.
                StopCoroutine(ShowBetBtnCor);
                ShowBetBtnCor = null;
            }
        }


        /// <summary>
        /// 改變下注按紐的功能
        /// </summary>
        /// <param name="isBet">true:下注; false:拿牌</param>
        void ChangeBetButtonEvent(bool isBet)
        {
            // Clears whatever ShowBetFoldButton bound, so after this the bet button and every card
            // button carry only the chosen handler.
            mBetButton.onClick.RemoveAllListeners();

            if (isBet)
            {
                mBetButton.onClick.AddListener(HandleBetEvent);
                ChangeCardAsBetBtnClick(HandleBetEvent);
            }
            else
            {
                mBetButton.onClick.AddListener(HandleSaveEvent);
                ChangeCardAsBetBtnClick(HandleSaveEvent);
            }
        }

        bool IsShowBet = true;
        bool IsShowFold = true;

        /// <summary>
        /// -1 means no reveal pending; any other value is a realtimeSinceStartup stamp read by
        /// Update.
        /// </summary>
        float WillShowBetTime = -1f;

        /// <summary>
        /// openfull 按鈕開關
        /// </summary>
        public void ShowBetFoldButton(bool isShutDown, bool canBet, bool isShowBet = true, bool isShowFold = true)
        {
            // Starts from no listeners on bet, fold and card buttons; mLogoAsBetButton keeps its
            // Start binding and is not touched here.
            mBetButton.onClick.RemoveAllListeners();
            mFoldButton.onClick.RemoveAllListeners();
            ChangeCardAsBetBtnClick(null);

            IsShowBet = isShowBet;
            IsShowFold = isShowFold;

            // Shut-down records the shown flags but binds nothing and halves both alphas, so
            // ENAfterClick can later restore the same state.
            if (isShutDown)
            {
                Color c = mBetButton.GetComponent<Image>().color;
                Color t = mBetButton.GetComponentInChildren<Text>().color;
                mBetButton.GetComponent<Image>().color = new Color(c.r, c.g, c.b, 0.5f);
                mBetButton.GetComponentInChildren<Text>().color = new Color(t.r, t.g, t.b, 0.5f);

                c = mFoldButton.GetComponent<Image>().color;
                t = mFoldButton.GetComponentInChildren<Text>().color;
                mFoldButton.GetComponent<Image>().color = new Color(c.r, c.g, c.b, 0.5f);
                mFoldButton.GetComponentInChildren<Text>().color = new Color(t.r, t.g, t.b, 0.5f);
            }
            else
            {
                if (IsShowBet)
                {
                    mBetButton.onClick.AddListener(HandleBetEvent);
                    ChangeCardAsBetBtnClick(HandleBetEvent);
                }
                if (IsShowFold)
                {
                    mFoldButton.onClick.AddListener(HandleFoldEvent);
                }

                // Only alpha changes; the RGB of each image and label is kept, so 1 marks an
                // enabled button and 0.5 a dimmed one.
                Color c = mBetButton.GetComponent<Image>().color;
                Color t = mBetButton.GetComponentInChildren<Text>().color;
                mBetButton.GetComponent<Image>().color = new Color(c.r, c.g, c.b, isShowBet ? 1 : 0.5f);
                mBetButton.GetComponentInChildren<Text>().color = new Color(t.r, t.g, t.b, isShowBet ? 1 : 0.5f);

                c = mFoldButton.GetComponent<Image>().color;
                t = mFoldButton.GetComponentInChildren<Text>().color;
                mFoldButton.GetComponent<Image>().color = new Color(c.r, c.g, c.b, isShowFold ? 1 : 0.5f);
                mFoldButton.GetComponentInChildren<Text>().color = new Color(t.r, t.g, t.b, isShowFold ? 1 : 0.5f);
            }
        }

        private void Update()
        {
            // Uses unscaled real time, so Time.timeScale does not delay it; a stamp of 10.2 fires
            // on the first frame at or after 11.2 and then resets to -1 so it fires once.
            if (WillShowBetTime != -1 && IsShowBet)
            {
                if (Time.realtimeSinceStartup >= WillShowBetTime + 1)
                {
                    WillShowBetTime = -1;
                    ShowBetFoldButton(false, true);
                }
            }
        }

        /// <summary>
        /// 發完牌後呼叫此方法會開啟下注按紐
        /// </summary>
        public void ShowBet()
        {
            // Cleared early by ShowSaveButton, and blocked while IsShowBet is false, so a later
            // HideBFButton or dim can stop the reveal.
            IsShowBet = true;
            WillShowBetTime = Time.realtimeSinceStartup;
        }

        /// <summary>
        /// 改變下注的按牌功能
        /// </summary>
        /// <param name="unityEvent"></param>
        void ChangeCardAsBetBtnClick(UnityEngine.Events.UnityAction unityEvent)
        {
            // Always clears first; a null argument therefore leaves every card button with no
            // listener.
            for (int i = 0; i < mCardAsBetButton.Length; i++)
            {
                mCardAsBetButton[i].onClick.RemoveAllListeners();
            }

            if (unityEvent != null)
            {
                for (int i = 0; i < mCardAsBetButton.Length; i++)
                {
                    mCardAsBetButton[i].onClick.AddListener(unityEvent);
                }
            }
        }

        private void DestroyAnimator()
        {
            mBetAni = null;
            mFoldAni = null;
        }

        void DestroyGameObject()
        {
            mCoinBtnRoot = null;
            mBetFoldRoot = null;
            mFullCahRoot = null;
        }

        private void RemoveButtonListener()
        {
            // Each listener is removed before its reference is nulled, since RemoveListener needs
            // the live Button.
            mFullHouseBtn.onClick.RemoveListener(HandleFullHouseOpenEvent);
            mFullHouseBtn = null;
            mBetButton.onClick.RemoveAllListeners();
            mBetButton = null;

            mFoldButton.onClick.RemoveListener(HandleFoldEvent);
            mFoldButton = null;

            mConvertButton.onClick.RemoveListener(HandleConvertEvent);
            mConvertButton = null;
            mCoinInButton.onClick.RemoveListener(HandleConvertEvent);
            mCoinInButton = null;
            mCrditAsCoinButton.onClick.RemoveAllListeners();
            mCrditAsCoinButton = null;
            mCoinOutButton.onClick.RemoveListener(HandleCoinOutEvent);
            mCoinOutButton = null;

            ChangeCardAsBetBtnClick(null);
            mCardAsBetButton = null;
            mLogoAsBetButton = null;

            mCashRefreshButton.onClick.RemoveAllListeners();
            mCashRefreshButton = null;
        }

        void Start()
        {
            // Binds the handlers that never change; bet, fold and card bindings wait for the first
            // ShowBetFoldButton or ChangeBetButtonEvent call.
            AddButtonListener();
        }

        private void OnDestroy()
        {
            // Tweens and the coroutine are stopped first, without completing, while the dictionary
            // and handle still exist; then listeners and references are dropped.
            StopAllTween(false);
            RemoveButtonListener();
            DestroyGameObject();
        }
    }
}
