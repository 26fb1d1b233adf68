/*
 * Runs a two-step gold roulette page. Step one shows the stored jackpot gold and sends the player
 * to the inventory to add or withdraw it. The play step lets the player build a bet and pick red,
 * green or black. Bets are built against localBalance, a working copy of
 * StatsManager.JackpotNewStats.Gold, and real gold is only deducted when a colour is picked.
 * onPlayerStart then starts the CountStart coroutine, which counts down, tweens JackpotMovingLine
 * to a random slot in numberPositions and, on completion, pays out through checkWin and saves the
 * stats.
 */
using DG.Tweening;
using System.Collections;
using UnityEngine;

public class JackpotNewController : PageController
{
    public static JackpotNewController Instance;

    public GameObject StepOne, StepPlay, JackpotMovingLine;
    public GameObject GOBefore, GOWhileDrawing;
    public TextMesh GOLabelGoldBind;
    public TextMesh GOPlayBalance, GOPlayAmount, GOPlayAmountWhile, GOCounter;
    public SpriteRenderer GOSelectedOptionWhile;
    public GameObject GOBtnJackpotConfirm;
    public GameObject InfoMsgMin10Gold;

    public Color Red, Green, Black;

    /// <summary>
    /// Decides what OnExit does: in STEP_PLAY, back returns to step one instead of leaving the
    /// page.
    /// </summary>
    private EPageStep pageStep = EPageStep.STEP_ONE;
    /// <summary>
    /// Gold staked this round. onPlayerBet moves gold between here and localBalance, so their sum
    /// equals the stored gold until a colour is picked.
    /// </summary>
    private long playerBet = 0;
    private long localBalance;
    /// <summary>
    /// Countdown value shown in GOCounter, set to 3 by onPlayerStart and lowered by CountStart.
    /// </summary>
    private int counter;
    private EJackpotColor playerColorBet;
    /// <summary>
    /// Local X offsets of the fifteen slots, indexed by the drawn number. Index 0 is the green
    /// slot, 1 to 7 are red and 8 to 14 are black, as checkWin reads them. Red and black offsets
    /// interleave in steps of 2.
    /// </summary>
    private int[] numberPositions = new int[] { 0, 2, 6, 10, 14, 18, 22, 26, 4, 8, 12, 16, 20, 24, 28 };

    public static float MIN_PRICE_TO_WITHDRAW = 1.0f;


    void Start()
    {
        base.Start();
        Instance = this;

        initTouchHandler();

        // The page starts on step one, with the play panel and the page object hidden.
        StepOne.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
        StepPlay.SetActive(false);
        GOPageObject.SetActive(false);
    }

    void Update()
    {
    }

    protected override void OnOpen()
    {
        base.OnOpen();

        RefreshViewStepOne();
        // Each open refreshes the gold label and resets to step one, even if the page was left
        // during play.
        pageStep = EPageStep.STEP_ONE;
    }

    protected override bool OnExit()
    {
        // In the play step, back only swaps panels and returns false without calling base.OnExit.
        // A back from step one leaves the page and clears the inventory's jackpot lists.
        if (pageStep == EPageStep.STEP_PLAY)
        {
            StepPlay.SetActive(false);
            StepOne.SetActive(true);
            AudioManager.Instance.PlayPageScroll();
            RefreshViewStepOne();

            pageStep = EPageStep.STEP_ONE;
            return false;
        }
        else
        {
            base.OnExit();
            InventoryController.Instance.jackpotStates.Clear();
            InventoryController.Instance.jackpotStatsList.Clear();
            return true;
        }
    }

    public void OnReturnFromInventoryStepOne()
    {
        RefreshViewStepOne();
    }

    void initTouchHandler()
    {
        ClickHandler.Instance.AddClickListener("btnBackNewJackopt", (g) => { ClosePage(); });

        ClickHandler.Instance.AddClickListener("btnJ2AddGold", btnJ2AddGold_Click);
        ClickHandler.Instance.AddClickListener("btnJ2WithdrawGold", btnJ2WithdrawGold_Click);
        ClickHandler.Instance.AddClickListener("btnJ2Play", btnJ2Play_Click);
        ClickHandler.Instance.AddClickListener("btnBetClear", (g) => { onPlayerBet(0); });
        ClickHandler.Instance.AddClickListener("btnBet10", (g) => { onPlayerBet(10); });
        ClickHandler.Instance.AddClickListener("btnBet100", (g) => { onPlayerBet(100); });
        ClickHandler.Instance.AddClickListener("btnBet500", (g) => { onPlayerBet(500); });
        ClickHandler.Instance.AddClickListener("btnBet1000", (g) => { onPlayerBet(1000); });
        ClickHandler.Instance.AddClickListener("btnBet10k", (g) => { onPlayerBet(10000); });
        ClickHandler.Instance.AddClickListener("btnBet100k", (g) => { onPlayerBet(100000); });
        ClickHandler.Instance.AddClickListener("btnBetMax", (g) => { onPlayerBet(-1); });

        ClickHandler.Instance.AddClickListener("btnJackpotPlayRed", btnJackpotPlayRed_Click);
        ClickHandler.Instance.AddClickListener("btnJackpotPlayGreen", btnJackpotPlayGreen_Click);
        ClickHandler.Instance.AddClickListener("btnJackpotPlayBlack", btnJackpotPlayBlack_Click);
        ClickHandler.Instance.AddClickListener("btnJackpotV2Confirm", btnJackpotV2Confirm_Click);
    }

    private void btnJ2AddGold_Click(GameObject g)
    {
        // Hides this page before handing over to the inventory. OnReturnFromInventoryStepOne
        // refreshes the gold label afterwards.
        GOPageObject.SetActive(false);
        InventoryController.Instance.ForceOpenFromNewJackpot();
        AudioManager.Instance.PlayPageScroll();
    }

    private void btnJ2WithdrawGold_Click(GameObject g)
    {
        GOPageObject.SetActive(false);
        InventoryController.Instance.ForceOpenFromNewJackpotAsWithdrawMode();
        AudioManager.Instance.PlayButtonClick();
    }

    private void btnJ2Play_Click(GameObject g)
    {
        StepOne.SetActive(false);
        StepPlay.SetActive(true);

        GOWhileDrawing.SetActive(false);
        pageStep = EPageStep.STEP_PLAY;
        playerBet = 0;
        // Takes a fresh snapshot of stored gold, so bets start from the current balance.
        localBalance = StatsManager.JackpotNewStats.Gold;
        refreshViewPlay();

        AudioManager.Instance.PlayButtonClick();
    }

    private void btnJackpotPlayRed_Click(GameObject g)
    {
        onPlayerStart(EJackpotColor.RED);
    }

    private void btnJackpotPlayGreen_Click(GameObject g)
    {
        onPlayerStart(EJackpotColor.GREEN);
    }

    private void btnJackpotPlayBlack_Click(GameObject g)
    {
        onPlayerStart(EJackpotColor.BLACK);
    }

    /// <summary>
    /// Shown after a draw. Restores the pre-bet panel and the back button hidden when the round
    /// started.
    /// </summary>
    private void btnJackpotV2Confirm_Click(GameObject g)
    {
        GOWhileDrawing.SetActive(false);
        GOBefore.SetActive(true);
        refreshViewPlay();
        GOBtnBack.SetActive(true);
    }

    public void RefreshViewStepOne()
    {
        GOLabelGoldBind.text = StatsManager.JackpotNewStats.Gold.ToString();
    }

    /// <summary>
    /// Converts a price to gold at 100 gold per unit, truncating: 1.239 gives 123. An unknown
    /// price (-1) gives no gold.
    /// </summary>
    public static long GetGoldByPrice(float price)
    {
        return price > 0 ? (long)(price * 100) : 0;
    }

    /// <summary>
    /// An amount of -1 stakes the whole local balance and 0 returns the stake; any other amount is
    /// added only if the balance covers it. Example: with balance 150, tapping 100 gives bet 100
    /// and balance 50, and a second 100 only plays the invalid sound.
    /// </summary>
    private void onPlayerBet(long amount)
    {
        if (amount == -1)
        {//max
            playerBet += localBalance;
            localBalance = 0;
            refreshViewPlay();
            AudioManager.Instance.PlayButtonClick();
        }
        else if (amount == 0)
        {//clear
            localBalance += playerBet;
            playerBet = 0;
            refreshViewPlay();
            AudioManager.Instance.PlayButtonClick();
        }
        else
        {
            if (amount <= localBalance)
            {
                playerBet += amount;
                localBalance -= amount;

                refreshViewPlay();
                AudioManager.Instance.PlayButtonClick();
            }
            else
            {
                AudioManager.Instance.PlayInvalid();
            }
        }
    }

    private void onPlayerStart(EJackpotColor c)
    {
        // The interstitial call runs on every colour tap, before the minimum-bet check.
        GoogleMobileAdsDemoScript.Instance.ShowInterstitialIfExists();

        if (playerBet < 10)
        {
            AudioManager.Instance.PlayInvalid();
            InfoMsgMin10Gold.SetActive(true);
            // Cancelling first makes repeated taps restart the three-second timer for the warning.
            CancelInvoke("HideInfoMsg");
            Invoke("HideInfoMsg", 3f);
        }
        else
        {
            GOBtnBack.SetActive(false);
            AudioManager.Instance.PlayBeepClear();

            int number = Random.Range(0, 14);
            switch (c)
            {
                case EJackpotColor.BLACK:
                    GOSelectedOptionWhile.color = Black;
                    break;
                case EJackpotColor.RED:
                    GOSelectedOptionWhile.color = Red;
                    break;
                case EJackpotColor.GREEN:
                    GOSelectedOptionWhile.color = Green;
                    break;
            }

            // Stored gold is deducted here, before the draw; any winnings are added back in the
            // tween's completion handler.
            StatsManager.JackpotNewStats.Gold -= playerBet;
            playerColorBet = c;
            GOBefore.SetActive(false);
            GOWhileDrawing.SetActive(true);
            GOBtnJackpotConfirm.SetActive(false);

            GOPlayAmountWhile.text = playerBet.ToString();
            // CountStart runs its first pass at once and lowers this to 2, so the screen shows 2,
            // 1 and START! one second apart.
            counter = 3;
            GOCounter.text = counter + "";

            StartCoroutine("CountStart");
        }
    }

    private void HideInfoMsg()
    {
        InfoMsgMin10Gold.SetActive(false);
    }

    private IEnumerator CountStart()
    {
        while (true)
        {
            counter--;
            GOCounter.text = counter == 0 ? "START!" : counter + "";

            if (counter == 0)
            {
                StopCoroutine("CountStart");
                // Shifts the stop point within the slot by up to 0.9 units either way.
                float inaccuracy = Random.Range(-0.9f, 0.9f);
                int number = Random.Range(0, numberPositions.Length);

                // Every detector's caught flag is reset before the line moves again.
                foreach (RandWeaponDetector r in JackpotMovingLine.GetComponentsInChildren<RandWeaponDetector>())
                {
                    r.caught = false;
                }

                // The line travels 112 units past the slot offset over six seconds, slowing under
                // OutCirc. The completion handler then sets it to the slot offset without the
                // extra 112. Example: number 3 and inaccuracy 0.5 give a target of -10 - 112 + 0.5
                // = -121.5 and a final position of -9.5.
                JackpotMovingLine.transform.DOLocalMoveX(-numberPositions[number] - 112f + inaccuracy, 6f, false).SetEase(Ease.OutCirc)
                    .OnComplete(() =>
                    {
                        JackpotMovingLine.transform.localPosition = new Vector3(-numberPositions[number] + inaccuracy, 0f, 0f);
                        if (checkWin(number))
                        {
                            // Green pays 14 times the bet and red or black pay 2 times. The
                            // message shows the net gain, so a 100 gold red win adds 200 and
                            // reports 100.
                            long gotMoney = playerBet * (playerColorBet == EJackpotColor.GREEN ? 14 : 2);
                            GOCounter.text = string.Format("Congratulations! You have won {0} gold!", gotMoney - playerBet);
                            StatsManager.JackpotNewStats.Gold += gotMoney;
                            AudioManager.Instance.PlayArmsRaceWin();
                        }
                        else
                        {
                            GOCounter.text = string.Format("Sorry, not this time.");
                            AudioManager.Instance.PlayArmsRaceLose();
                        }

                        StatsManager.SaveJackpotStats();
                        GOBtnJackpotConfirm.SetActive(true);
                        playerBet = 0;
                        // Clears the stake and resyncs the working balance with the saved gold for
                        // the next round.
                        localBalance = StatsManager.JackpotNewStats.Gold;
                    });
            }

            yield return new WaitForSeconds(1);
        }
    }

    /// <summary>
    /// Matches the drawn index to colours as numberPositions is laid out: 0 wins only on green, 1
    /// to 7 on red, and 8 and above on black.
    /// </summary>
    private bool checkWin(int nr)
    {
        if (nr == 0 && playerColorBet == EJackpotColor.GREEN) return true;
        if (nr > 0 && nr < 8 && playerColorBet == EJackpotColor.RED) return true;
        if (nr > 7 && playerColorBet == EJackpotColor.BLACK) return true;
        return false;
    }

    private void refreshViewPlay()
    {
        GOPlayBalance.text = localBalance.ToString();
        GOPlayAmount.text = playerBet.ToString();
    }

    private enum EJackpotColor
    {
        RED,
        GREEN,
        BLACK
    }

    private enum EPageStep
    {
        STEP_ONE,
        STEP_PLAY
    }
}
