/*
 * Runs a jackpot round in which the player and timed bots pool weapon skins until the 25-skin cap
 * is reached, then one winner is drawn and the prize is paid out. Bots are added by repeated
 * `Invoke` calls to joinNewBot, and the player joins through the deposit and join buttons. Each
 * arrival updates the shared pool fields (TotalPool, PlayerPool, totalSkins, WeaponList). Each
 * arrival also refreshes the thumbnail grid and the progress circle. Filling the cap calls
 * beginJackpotDrawing, which picks the winner and fills the scrolling line, and startMoving then
 * animates the line and settles the player's inventory. resetJackpot returns every shared field to
 * an empty round.
 */
using UnityEngine;
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

public class JackpotController : PageController
{
    public static JackpotController Instance;
    public GameObject TargetBG, TiltLayer, LayerConstLeft, LayerConstRight;
    public Color TargetColor, NoneColor;
    public GameObject GOPlayersContainer, GOControlBtnDeposit, GOControlBtnJoin;
    public TextMesh GOControlLabel, GOPlayerLabelHeader, GOCircleLabel;
    public GameObject GOPlayerJoined, GOStepOne, GOStepTwo, GOStepThree;
    public GameObject GOJackpotLine;
    public SpriteRenderer GOPlayerSprite;
    public TextMesh GOPlayerMsg;
    private const int MAX_WEAPON_SMALLEST = 25;
    public const int MAX_WEAPONS_PER_PLAYER = 5;
    private const float MINIMUM_DEPO_VALUE = 10.0f;
    private const float MAXIMUM_DEPO_VALUE = 5000.0f;
    private const int FAKE_IMAGE_START = 1;
    private const int FAKE_IMAGE_STOP = 1184;
    private const int MAX_JACKPOTING_WEAPONS = 50;
    private const float DRAWING_LINE_START = -5.78f;
    private const float DRAWING_LINE_STOP_MIN = -166.2f;
    private const float DRAWING_LINE_STOP_MAX = -169.65f;
    private const float WON_AVATAR_SIZE_X = 3.52f;
    private const float WON_AVATAR_SIZE_Y = 3.52f;

    /// <summary>
    /// Thumbnail slots, one per pooled skin, filled in child order by loadWeaponSmallests and shown
    /// or hidden by refreshWeaponsView.
    /// </summary>
    private SpriteRenderer[] WeaponSmallest = new SpriteRenderer[MAX_WEAPON_SMALLEST];
    private List<WeaponOwn> WeaponList = new List<WeaponOwn>(MAX_WEAPON_SMALLEST);
    private List<WeaponOwn> PlayerWeapons = new List<WeaponOwn>(MAX_WEAPONS_PER_PLAYER);
    /// <summary>
    /// rotate is the circle's fill fraction from 0 to 1. PlayerPool is the value the player has
    /// selected, and TotalPool counts it only after the player has joined.
    /// </summary>
    private float rotate, PlayerPool, TotalPool = 0;
    private int numberOfPlayers = 0;
    public int totalSkins = 0;
    private bool playerIsPlaying = false;
    private Vector3 notificationHiddenPos = new Vector3(-15, -3.7f, 0);
    private const float notificationEndPos = -4.3f; 
    private HashSet<string> botNicknames = new HashSet<string>();
    private HashSet<int> botImagesNumber = new HashSet<int>();
    private List<Bot> bots = new List<Bot>(7);

    public static JackpotPriceManager priceManager;
    /// <summary>
    /// Items of the scrolling draw line, filled from the line's RandWeaponDetector children in
    /// child order.
    /// </summary>
    private GameObject[] JackpotingWeapons = new GameObject[MAX_JACKPOTING_WEAPONS];
    private Tweener notifyTweener = null;
    private Sprite question;
    public SpriteRenderer GOWonSprite;
    public TextMesh GOWonMsg;
    /// <summary>
    /// After a draw, null means the player won, provided the player joined; otherwise it holds the
    /// bot that won.
    /// </summary>
    private Bot Winner = null;

    /// <summary>
    /// loadWeaponSmallests must run before resetJackpot, because the reset calls
    /// refreshWeaponsView, which reads the WeaponSmallest slots.
    /// </summary>
    protected void Start()
    {
        base.Start();
        Instance = this;
        TargetBG.GetComponent<SpriteRenderer>().color = TargetColor;
        LayerConstRight.GetComponent<SpriteRenderer>().color = TargetColor;
        TiltLayer.GetComponentInChildren<SpriteRenderer>().color = NoneColor;
        LayerConstLeft.GetComponent<SpriteRenderer>().color = NoneColor;
        initTouchHandler();
        loadWeaponSmallests();
        resetJackpot();
        loadWeaponsLine();
        GOStepTwo.SetActive(false);
        GOPageObject.SetActive(false);
        GOStepThree.SetActive(false);
        priceManager = JackpotPriceManager.GetInstance();
    }
    protected override void OnOpen()
    {
        base.OnOpen();
        GOBtnBack.SetActive(true);
        GoogleMobileAdsDemoScript.Instance.ShowInterstitialIfExists();
        // The first bot arrives 4 to 8 seconds after the page opens, and each bot then schedules
        // the next one.
        Invoke("joinNewBot", getTimeInterval());
        GOControlBtnJoin.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
    }

    protected override bool OnExit()
    {
        // While the player has joined a round, exit is refused with false and nothing is reset.
        if (playerIsPlaying)
            return false;
        if (!MainController.Instance.lastLeftJackpot)
            MainController.Instance.lastLeftJackpot = true;
        resetJackpot();
        StopCoroutine("AnimateJoinButton");
        base.OnExit();
        return true;
    }
    public void OnPlayerReturnFromDeposit()
    {
        foreach (WeaponOwn w in PlayerWeapons)
        {
            // The previous selection is removed from WeaponList by UID, so reselecting the same
            // weapons does not list them twice.
            int index = WeaponList.FindIndex(p => p.UID == w.UID);
            if (index != -1)
                WeaponList.RemoveAt(index);
        }
        PlayerWeapons.Clear();
        PlayerPool = 0;
        // The player's pool is rebuilt from the inventory's jackpot selection. For example, picks
        // of 4.50 and 7.20 give PlayerPool 11.70.
        foreach (WeaponOwn w in InventoryController.Instance.jackpotStatsList)
        {
            PlayerPool += w.Price;
            PlayerWeapons.Add(w);
        }
        // Restarts the bot schedule that btnDeposit_Click cancelled, unless the round is already
        // full.
        if (totalSkins < MAX_WEAPON_SMALLEST)
            Invoke("joinNewBot", getTimeInterval());
        refreshWeaponsView();
        StartCoroutine("AnimateJoinButton");
    }
    private void initTouchHandler()
    {
        ClickHandler.Instance.AddClickListener("btnBackJackpot", g =>
        {
            // Stops pending bot arrivals before the round is cleared, so no bot joins a closed
            // page.
            CancelInvoke("joinNewBot");
            resetJackpot();
            ClosePage();
        });
        ClickHandler.Instance.AddClickListener("btnDeposit", this.btnDeposit_Click);
        ClickHandler.Instance.AddClickListener("btnJoin", this.btnJoin_Click);
        ClickHandler.Instance.AddClickListener("btnJackpotFinish", this.btnJackpotFinish_Click);
    }
    private void btnDeposit_Click(GameObject g)
    {
        if (!playerIsPlaying)
        {
            // Deposit works only while the round has room. It pauses bots and the join-button
            // pulse, hides this page and opens the inventory in jackpot mode.
            if (totalSkins < MAX_WEAPON_SMALLEST)
            {
                CancelInvoke("joinNewBot");
                StopCoroutine("AnimateJoinButton");
                InventoryController.Instance.InventoryMode = EInventoryMode.JACKPOT;
                GOPageObject.SetActive(false);
                InventoryController.Instance.ForceOpen();
                AudioManager.Instance.PlayButtonClick();
            }
        }
        else
            AudioManager.Instance.PlayInvalid();
    }
    private void btnJoin_Click(GameObject g)
    {
        // Joining needs at least 10.00 of selected value and is allowed only once per round.
        if ((PlayerPool >= MINIMUM_DEPO_VALUE) && !playerIsPlaying)
        {
            if (totalSkins < MAX_WEAPON_SMALLEST)
            {
                playerIsPlaying = true;
                updateButtons();
                // The player's pool and skins are added to the shared totals only here, so chance
                // labels before this point add PlayerPool themselves.
                TotalPool += PlayerPool;
                totalSkins += PlayerWeapons.Count;
                numberOfPlayers += 1;
                AudioManager.Instance.PlayBeepClear();
                foreach (WeaponOwn wo in PlayerWeapons)
                    WeaponList.Add(wo);
                SpritePackManager.GetInstance().LoadJackpotWeapons(WeaponList);
                refreshWeaponsView();
                updateCircleWithTween();
                notifyPlayerJoined(null);
                // If the player's skins fill the last free slots, the draw starts at once instead
                // of waiting for a bot.
                if (totalSkins >= MAX_WEAPON_SMALLEST)
                    beginJackpotDrawing();
                GOBtnBack.SetActive(false);
                StopCoroutine("AnimateJoinButton");
            }
        }
        else
        {
            AudioManager.Instance.PlayInvalid();
        }
    }
    private void btnJackpotFinish_Click(GameObject g)
    {
        resetJackpot();
        GOStepThree.SetActive(false);
        GOStepTwo.SetActive(false);
        GOStepOne.SetActive(true);
        GOBtnBack.SetActive(true);
        GOPageObject.SetActive(false);
        MainController.Instance.GOPageObject.SetActive(true);
    }

    /// <summary>
    /// Pulses the join button's alpha between about 0.6 and 1 at 0.5 per second. It is started and
    /// stopped by name, because the string form of StopCoroutine only stops coroutines started with
    /// a string.
    /// </summary>
    IEnumerator AnimateJoinButton()
    {
        SpriteRenderer sr = GOControlBtnJoin.GetComponent<SpriteRenderer>();
        Color color = sr.color;
        float change = 0.5f;
        bool directionUp = false;
        while (true)
        {
            color.a += change * Time.deltaTime * (directionUp ? 1 : -1);
            sr.color = color;
            if (color.a >= 1f)
                directionUp = false;
            else if (color.a <= (0.6f))
                directionUp = true;
            yield return new WaitForEndOfFrame();
        }
    }
    private void loadWeaponsLine()
    {
        int counter = 0;
        foreach (RandWeaponDetector r in GOJackpotLine.GetComponentsInChildren<RandWeaponDetector>())
        {
            JackpotingWeapons[counter++] = r.gameObject;
        }
    }
    private void notifyPlayerJoined(Bot bot)
    {
        // A notice still on screen is cancelled and snapped back to the hidden position, so the
        // new notice always slides in from the same place.
        if(notifyTweener != null)
        {
            notifyTweener.Kill();
            GOPlayerJoined.transform.localPosition = notificationHiddenPos;
        }
        if (bot == null)
        {
            // The question-mark sprite is loaded here, and later draw-line and winner views fall
            // back on it when the player has no avatar.
            question = Resources.Load<Sprite>("QuestionMark");
            GOPlayerSprite.sprite = SocialManager.Instance.PlayerSprite == null ? question : SocialManager.Instance.PlayerSprite;
            GOPlayerMsg.text = string.Format("{0} joined with deposit: {1:0.00}$!", SocialManager.Instance.NicknamePlayer, PlayerPool);
            scaleImg(GOPlayerSprite.transform, GOPlayerSprite.sprite, 0.88f, 0.546f);
        }
        else
        {
            GOPlayerSprite.sprite = bot.Sprite;
            float price = bot.Price;
            if (price < MINIMUM_DEPO_VALUE)
            {
                // A bot stake below the minimum is shown as the minimum plus a few cents. For
                // example, a real price of 6.20 is displayed as 10.01 to 10.14.
                price = price + MINIMUM_DEPO_VALUE - price + UnityEngine.Random.Range(0.01f, 0.14f);
            }
            GOPlayerMsg.text = string.Format("{0} joined with deposit: {1:0.00}$!", bot.Name, price);
            scaleImg(GOPlayerSprite.transform, bot.Sprite, 0.88f, 0.546f);
        }
        // The notice slides in over 1.5 s, stays for 2 s and slides out. Clearing notifyTweener at
        // the end marks that nothing is left to cancel.
        notifyTweener = GOPlayerJoined.transform.DOLocalMoveX(notificationEndPos, 1.5f).SetEase(Ease.OutQuart).OnComplete(() => {
            notifyTweener = GOPlayerJoined.transform.DOLocalMoveX(notificationHiddenPos.x, 1.5f).SetDelay(2f).SetEase(Ease.OutQuart).OnComplete(() => {
                notifyTweener = null;
            });
        });
        AudioManager.Instance.PlayBeepClear();
    }
    private float getTimeInterval()
    {
        return UnityEngine.Random.Range(4f, 8f);
    }
    private void joinNewBot()
    {
        List<WeaponInfo> winfo = new List<WeaponInfo>();
        int option = 0;
        float Price = 0f;
        // The index returned by Helper.RandomEx is mapped to a skin count: 0 gives 5, 1 gives 4
        // and anything else gives 3.
        int randomSkins = Helper.RandomEx(new float[] { 0.55f, 0.3f, 0.15f });
        randomSkins = randomSkins == 0 ? 5 : randomSkins == 1 ? 4 : 3;
        // The count is clipped so the round never passes the cap. For example, 22 pooled plus 5
        // drawn becomes 3.
        if ((totalSkins + randomSkins) > MAX_WEAPON_SMALLEST)
            randomSkins = MAX_WEAPON_SMALLEST - totalSkins;

        // The bot's weapons are chosen by JackpotRandomizer from an option that depends on whether
        // the player joined and on PlayerPool.
        option = JackpotRandomizer.getOption(playerIsPlaying, PlayerPool);
        winfo = JackpotRandomizer.getRandomBotWeapons(option, randomSkins);
        foreach (WeaponInfo wi in winfo)
        {
            WeaponOwn newWeaponOwn = new WeaponOwn();
            newWeaponOwn.ExteriorQuality = EWeaponExteriorQuality.MINIMAL_WEAR;
            newWeaponOwn.Price = wi.Price3;
            newWeaponOwn.PointerLocal = SQLiteManager.Weapons.FindIndex(w => w.UID == wi.UID);
            WeaponList.Add(newWeaponOwn);
            TotalPool += newWeaponOwn.Price;
            Price += newWeaponOwn.Price;
            totalSkins += 1;
        }
        SpritePackManager.GetInstance().LoadJackpotWeapons(WeaponList);
        numberOfPlayers += 1;
        updateCircleWithTween();
        refreshWeaponsView();
        // Draws are repeated until HashSet.Add accepts a nickname, and then an image number, not
        // yet used this round. Integer Random.Range excludes its upper bound.
        while (!botNicknames.Add(Nicknames.RandomNickname)) { }
        while (!botImagesNumber.Add(UnityEngine.Random.Range(FAKE_IMAGE_START, FAKE_IMAGE_STOP))) { }
        string botName = botNicknames.Last();
        int imageName = botImagesNumber.Last();
        Bot newBot = new Bot(botName, imageName, winfo, Price);
        bots.Add(newBot);
        notifyPlayerJoined(newBot);
        // Either the next bot is scheduled, or, once this bot has filled the cap, the draw begins.
        if (totalSkins < MAX_WEAPON_SMALLEST)
            Invoke("joinNewBot", getTimeInterval());
        if (totalSkins >= MAX_WEAPON_SMALLEST)
            beginJackpotDrawing();
    }
    private void beginJackpotDrawing()
    {
        CancelInvoke("joinNewBot");
        GOBtnBack.SetActive(false);
        bool WonBot = false;
        Winner = null;
        // FillByBot picks from the bots list and needs it to be non-empty. Before a draw at the
        // 25-skin cap it always is, because the player alone adds at most 5 skins.
        Action FillByBot = () =>
        {
            Winner = bots[UnityEngine.Random.Range(0, bots.Count)];
        };

        if (playerIsPlaying)
        {
            // A float Random.Range includes both ends, so draw runs from 0.01 to 1.00.
            float draw = UnityEngine.Random.Range(1f, 100f) / 100f;
            float playerChance = PlayerPool / TotalPool;
            // A chance below 0.2 is raised to 0.25. For example, a pool of 30 out of 200 gives
            // 0.15, raised to 0.25, so a draw of 0.20 means the player wins.
            if (playerChance < 0.2f)
                playerChance = 0.25f;
            if (draw <= playerChance)
            {
                WonBot = false;
                Winner = null;
            }
            else
            {
                // A bot takes the pool; FillByBot picks one with equal odds, whatever each bot
                // staked.
                WonBot = true;
            }
        }
        else
            WonBot = true;
        if (WonBot)
            FillByBot();
        // The draw line is filled before it moves, so the winner's slot is already in place when
        // the scroll lands.
        makeDrawingLine(Winner);
        StopCoroutine("AnimateJoinButton");
        // startMoving is delayed by 1.5 s before the line scrolls.
        Invoke("startMoving", 1.5f);
       
    }

    private void startMoving()
    {
        GOStepOne.SetActive(false);
        GOStepTwo.SetActive(true);
        float moveDistance = System.Math.Abs(DRAWING_LINE_STOP_MAX - DRAWING_LINE_STOP_MIN);
        // The line scrolls for 5 s and stops at a random X between -166.2 and -169.65. The result
        // screen and the payout run only when the scroll completes.
        GOJackpotLine.transform.DOLocalMoveX(DRAWING_LINE_STOP_MIN - UnityEngine.Random.Range(0f, 1f) * moveDistance, 5).SetEase(Ease.OutCirc).SetDelay(0.3f).OnComplete(() =>
        {
            GOStepTwo.SetActive(false);
            GOStepThree.SetActive(true);
            GOWonSprite.sprite = (Winner != null) ? Winner.Sprite : ((SocialManager.Instance.PlayerSprite != null) ? SocialManager.Instance.PlayerSprite : question);
            string wonName = (Winner != null) ? Winner.Name : SocialManager.Instance.NicknamePlayer;
            // Names are cut to 16 characters so they fit the result label; the draw line trims its
            // names the same way.
            wonName = (wonName.Length > 16) ? wonName.Substring(0, 16) : wonName;
            GOWonMsg.text = string.Format("{0}\n{1:0.00} $\n{2:0}%",
            wonName,
            TotalPool,
            Winner == null ? PlayerPool / TotalPool * 100 : (Winner.Price / TotalPool) * 100);
            scaleImg(GOWonSprite.transform, GOWonSprite.sprite, WON_AVATAR_SIZE_X, WON_AVATAR_SIZE_Y);
            Vector3 oldScale = GOWonSprite.transform.localScale;
            GOWonSprite.transform.localScale = oldScale * 2;
            GOWonSprite.transform.DOScale(oldScale, 0.5f).SetEase(Ease.OutBack);
            // The inventory changes only if the player joined: the deposit is removed on a loss,
            // or the other stakes are added on a win.
            if (Winner != null && playerIsPlaying)
            {
                AudioManager.Instance.PlayItemDrop(3);
                playerLostWeapons();
            }
            else if (Winner == null && playerIsPlaying)
            {
                AudioManager.Instance.PlayItemDrop(4);
                playerWonWeapons();
            }
            StatsManager.OnPlayerPlayedJackpot(playerIsPlaying);
        });
    }
    private void playerLostWeapons()
    {
        foreach (var w in PlayerWeapons)
        {
            SQLiteManager.RemoveWeapon(w);
        }
    }
    private void playerWonWeapons()
    {
        foreach(var weapon in WeaponList)
        {
            // Every pooled weapon whose UID is not among the player's own is copied into the
            // inventory, keeping its exterior quality.
            if(PlayerWeapons.Find(w=>w.UID == weapon.UID) == null)
            {
                WeaponInfo info = weapon.GetDefinition();
                info.ExteriorQuality =(int) weapon.ExteriorQuality;
                SQLiteManager.AppendWeapon(info, false);
            }
        }
        // Winnings exclude the player's own stake. For example, a pool of 200 with 30 staked gives
        // 170, and a ratio of 30/170.
        StatsManager.OnPlayerReceiveMoney(TotalPool - PlayerPool);
        StatsManager.OnPlayerWonJackpot(TotalPool - PlayerPool, PlayerPool, PlayerPool/(TotalPool - PlayerPool));
    }
    private void makeDrawingLine(Bot bot)
    {
        for (int i = 0; i < JackpotingWeapons.Length; i++)
        {
            // Only items after the first four have their caught flag cleared for the new draw.
            if (i > 3)
                JackpotingWeapons[i].GetComponent<RandWeaponDetector>().caught = false;
            GOJackpotLine.transform.localPosition = new Vector3(DRAWING_LINE_START, 0.1f, 5);
            Sprite s = null;
            // The slot fourth from the end holds the winner: the given bot, or the player when bot
            // is null.
            if (i == JackpotingWeapons.Length - 4)
            {
                s = (bot != null) ? bot.Sprite : ((SocialManager.Instance.PlayerSprite != null) ? SocialManager.Instance.PlayerSprite : question);
                provideViewForJackpotItem(JackpotingWeapons[i], s, (bot != null ? bot.Name : SocialManager.Instance.NicknamePlayer));
                scaleImg(JackpotingWeapons[i].transform.FindChild("FakeAvatar"), s, 3.88f, 2.48f);
            }
            else
            {
                // The other slots are filled by random participants. The index bots.Count, which
                // is possible only when the player joined, stands for the player.
                int number = UnityEngine.Random.Range(0, bots.Count + (playerIsPlaying ? 1 : 0));
                var participant = number == bots.Count ? null : bots[number];
                s = participant != null ? participant.Sprite : ((SocialManager.Instance.PlayerSprite != null) ? SocialManager.Instance.PlayerSprite : question);
                provideViewForJackpotItem(JackpotingWeapons[i], s, (participant != null ? participant.Name : SocialManager.Instance.NicknamePlayer));
                scaleImg(JackpotingWeapons[i].transform.FindChild("FakeAvatar"), s, 3.88f, 2.48f);
            }
        }
    }
    private void provideViewForJackpotItem(GameObject g, Sprite s, string t)
    {
        t = t.Length > 16 ? t.Substring(0, 16) : t;
        g.transform.FindChild("FakeAvatar").GetComponent<SpriteRenderer>().sprite = s;
        g.transform.FindChild("Text").GetComponent<TextMesh>().text = t;
    }
    /// <summary>
    /// Sets each axis scale on its own so the sprite's bounds match the target size, without
    /// keeping the aspect ratio. For example, a sprite 2 units wide with target 0.88 gets X scale
    /// 0.44.
    /// </summary>
    private void scaleImg(Transform t, Sprite s, float targetW, float targetH)
    {
        float scaleFactorX = targetW / s.bounds.size.x;
        float scaleFactorY = targetH / s.bounds.size.y;
        t.localScale = new Vector3(scaleFactorX, scaleFactorY, 1f);
    }
    private void updateCircleWithTween()
    {
        // The fill fraction is the share of the cap reached. For example, 10 of 25 skins gives
        // 0.4, shown as a rotation of -144 degrees.
        float newValue = (float)totalSkins / MAX_WEAPON_SMALLEST;
        // The tween reads and writes rotate, so each new arrival tweens on from the current fill
        // rather than from zero.
        DOTween.To(() =>
        {
            return rotate;
        }, t =>
        {
            rotate = t;
            setTiltJackpotCircle(rotate);
        }, newValue, 1)
           .SetEase(Ease.OutBounce).SetDelay(0.15f);
    }
    private void setTiltJackpotCircle(float amount)
    {
        // Below half full the left constant layer is shown; from half on, the right one is shown
        // instead and the amount is clamped to 1.
        if (amount < 0.5f)
        {
            TiltLayer.transform.localEulerAngles = new Vector3(0, 0, amount * (-360));
            LayerConstLeft.SetActive(true);
            LayerConstRight.SetActive(false);
        }
        else
        {
            if (amount > 1f)
                amount = 1;
            TiltLayer.transform.localEulerAngles = new Vector3(0, 0, amount * (-360));
            LayerConstLeft.SetActive(false);
            LayerConstRight.SetActive(true);
        }
        // The clamped value is written back so the next tween starts from what is shown.
        rotate = amount;
    }
    private void refreshWeaponsView()
    {
        for (int i = 0; i < MAX_WEAPON_SMALLEST; i++)
        {
            if (i < WeaponList.Count)
            {
                WeaponSmallest[i].gameObject.SetActive(true);
                // Each shown slot gets the loaded jackpot sprite whose name equals the weapon
                // definition's Image.
                WeaponSmallest[i].sprite = SpritePackManager.GetInstance().JackpotWeapons.Find(s => s.name.Equals(WeaponList[i].GetDefinition().Image));
            }
            else
                WeaponSmallest[i].gameObject.SetActive(false);
        }
        // After joining, PlayerPool is already part of TotalPool. Before joining, it is added to
        // TotalPool to preview the chance, for example 30 / (170 + 30) = 15%.
        if (playerIsPlaying)
            GOControlLabel.text = string.Format("Your skins: {0}\nValue: {1:0.00} $\nChance: {2:0}%",
                PlayerWeapons.Count,
                PlayerPool,
                TotalPool == 0 ? 0 : PlayerPool / TotalPool * 100);
        else
            GOControlLabel.text = string.Format("Your skins: {0}\nValue: {1:0.00} $\nChance: {2:0}%",
                PlayerWeapons.Count,
                PlayerPool, PlayerPool == 0 ? 0 : PlayerPool / (TotalPool + PlayerPool) * 100);
        GOPlayerLabelHeader.text = string.Format("The weapons of {0} players:", numberOfPlayers);
        // The circle label shows the pool value and the number of slots filled out of 25.
        GOCircleLabel.text = string.Format("{0:0.00} $\n{1}/{2}", TotalPool, totalSkins, MAX_WEAPON_SMALLEST);
    }
    private void updateButtons()
    {
        // Once the player has joined, the deposit and join buttons are dimmed to half alpha.
        if (playerIsPlaying)
        {
            Helper.SetSpriteRendererAlpha(GOControlBtnDeposit.GetComponent<SpriteRenderer>(), 0.5f);
            Helper.SetTextMeshAlpha(GOControlBtnDeposit.GetComponentInChildren<TextMesh>(), 0.5f);
            Helper.SetSpriteRendererAlpha(GOControlBtnJoin.GetComponent<SpriteRenderer>(), 0.5f);
            Helper.SetTextMeshAlpha(GOControlBtnJoin.GetComponentInChildren<TextMesh>(), 0.5f);
        }
        else 
        {
            Helper.SetSpriteRendererAlpha(GOControlBtnDeposit.GetComponent<SpriteRenderer>(), 1f);
            Helper.SetTextMeshAlpha(GOControlBtnDeposit.GetComponentInChildren<TextMesh>(), 1f);
            Helper.SetSpriteRendererAlpha(GOControlBtnJoin.GetComponent<SpriteRenderer>(), 1f);
            Helper.SetTextMeshAlpha(GOControlBtnJoin.GetComponentInChildren<TextMesh>(), 1f);
        }
    }
    private void resetJackpot()
    {
        playerIsPlaying = false;
        totalSkins = 0;
        numberOfPlayers = 0;
        PlayerPool = TotalPool = 0;
        WeaponList.Clear();
        PlayerWeapons.Clear();
        setTiltJackpotCircle(0);
        refreshWeaponsView();
        botNicknames.Clear();
        botImagesNumber.Clear();
        bots.Clear();
        // Also clears the inventory's jackpot selection, so the next deposit starts empty and
        // matches the zeroed PlayerPool.
        InventoryController.Instance.jackpotStates.Clear();
        InventoryController.Instance.jackpotStatsList.Clear();
        updateButtons();
    }
    private void loadWeaponSmallests()
    {
        int counter = 0;
        foreach (SpriteRenderer sr in GOPlayersContainer.GetComponentsInChildren<SpriteRenderer>())
        {
            // Slot order follows GetComponentsInChildren order, which decides where each pooled
            // skin appears.
            WeaponSmallest[counter++] = sr;
        }
    }
    private void updateTotalPrice()
    {
        // Sums the prices of every pooled weapon and, when the player has not joined, subtracts
        // PlayerPool from that sum.
        TotalPool = WeaponList.Aggregate(0f, (price, weapon) => price += weapon.Price);
        if (!playerIsPlaying)
            TotalPool -= PlayerPool;
    }
}
