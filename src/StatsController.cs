/*
 * Shows the statistics page: each time the page opens, refreshView writes every counter into one
 * TextMesh, one value per line. The leaderboard and achievement buttons open the social views only
 * for a signed-in local user.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class StatsController : PageController
{
    public static StatsController Instance;

    public TextMesh StatsTextData;

    protected void Start()
    {
        base.Start();

        Instance = this;
        initTouchHandler();
        GOPageObject.SetActive(false);
    }

    // Update is called once per frame
    private void Update()
    {
    }

    protected override void OnOpen()
    {
        base.OnOpen();

        refreshView();
    }

    protected override bool OnExit()
    {
        base.OnExit();
        return true;
    }

    private void initTouchHandler()
    {
        ClickHandler.Instance.AddClickListener("btnBackStats", (g) => ClosePage());
        ClickHandler.Instance.AddClickListener("btnLeaderboardShow", (g) =>
        {
            // Without an authenticated local user the tap only plays the invalid sound.
            if (!Social.localUser.authenticated)
            {
                AudioManager.Instance.PlayInvalid();
                return;
            }

            AudioManager.Instance.PlayButtonClick();
            SocialManager.Instance.ShowLeaderboardInterface();
        });

        ClickHandler.Instance.AddClickListener("btnAchievementsShow", (g) =>
        {
            if (!Social.localUser.authenticated)
            {
                AudioManager.Instance.PlayInvalid();
                return;
            }

            AudioManager.Instance.PlayButtonClick();
            SocialManager.Instance.ShowAchievementsInterface();
        });
    }

    private void refreshView()
    {
        Stats stats = StatsManager.Stats;

        // Total value of owned items; items with a zero or negative price add nothing, e.g. prices
        // 2.5, −1 and 4 sum to 6.5.
        float totalWonPrice = SQLiteManager.WeaponsOwn.Aggregate(0f, (sum, w) => sum += w.Price > 0 ? w.Price : 0);

        // Values follow the layout's line order; jackpot wins and plays share one line as
        // wins/played.
        StatsTextData.text = string.Format("{0}\n{1:0.00}$\n{2:0.00}$\n{3:0.00}$\n{4}\n{5}/{6}\n{7}\n{8}\n{9}\n{10}\n{11}\n{12}",
            stats.TotalOpenedCases, stats.EarnedMoney, stats.SpentMoney, totalWonPrice, stats.Contracts,
            stats.JackpotWon, stats.JackpotPlayed, stats.MilSpec, stats.Restricted, stats.Classified, stats.Covert,
            stats.TotalDroppedKnives, stats.Stattracks);
    }
}
