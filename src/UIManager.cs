/*
 * Runs the game's menu and in-game screens from one component. It switches UI panels on and off,
 * tracks the bike shown in the shop, loads levels, and counts the score and stars when a level
 * ends. Progress is kept in PlayerPrefs under keys such as "allgolds" for coins, "allstars" for
 * the star total, "motoN" for owned bikes and "currentLevelN" for each level's best stars, and
 * most methods read or write those keys directly. Awake and Start restore this state and set
 * defaults. Update then redraws the bike shop and labels every frame and routes the Escape key,
 * while button handlers and coroutines move between screens and run the timed steps.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Awake stores itself in the static instance, so other scripts reach the live UIManager through
/// UIManager.instance; if two exist, the later Awake wins.
/// </summary>
public class UIManager : MonoBehaviour
{
    /// <summary>
    /// False in menus and at level end; set true once the HUD is up after LoadLevel, FadeInOut or
    /// OnRepos, and reset to false in Awake and OnGameComplete.
    /// </summary>
    public static bool isGameStart = false;
    public UIScrollView levelScrollView;
    public UIPanel firstCoinsPanel;
    public UIPanel homePanel;
    public UIPanel levelPanel;
    public UIPanel mainPanel;
    public UIPanel loadingpanel;
    public UIPanel inGamePlayPanel;
    public UIPanel pausePanel;
    public UIPanel inappPanel;
    public UIPanel levelCompletePanel;
    public UIPanel gameOverPanel;
    public UIPanel fadepanel;
    public UIPanel bikeSelectionPanel;
    public UIPanel instructionPanel;
    public UIPanel stagePanel;
    public GameObject setting;
    public GameObject home;
    static public UIManager instance = null;
    int freestars;
    /// <summary>
    /// Price of the bike on display, rewritten every frame by Update from bikeCounter; OnBuy
    /// charges this value, so a purchase uses the price Update last set.
    /// </summary>
    int moto_price;
    /// <summary>
    /// Lock overlays for stages 2 to 4, hidden in Start once the star total reaches 24, 50 or 80.
    /// </summary>
    public GameObject stage2_lock, stage3_lock, stage4_lock;
    /// <summary>
    /// Stat bars whose x scale, from 0.4 to 1, Update sets per bike as the speed and handling
    /// readout.
    /// </summary>
    public GameObject Speedbar, Handlingbar;
    public GameObject revive;
    public UISprite checkmarkON;
    public UISprite checkmarkOFF;

    /// <summary>
    /// Levels, minScore and coinsPerLevel are indexed by currentLevel - 1, so entry 0 belongs to
    /// Level1.
    /// </summary>
    public GameObject[] Levels;
    /// <summary>
    /// Star thresholds per level: the first star needs a score above minScore, the second above
    /// minScore + 500, the third above minScore + 1000.
    /// </summary>
    public int[] minScore;
    public int[] coinsPerLevel;
    /// <summary>
    /// Bike models in display order; bikeCounter indexes this list and the arrows slide every entry
    /// by 1000 units per step.
    /// </summary>
    public List<Transform> Bikes;
    public UILabel flipLabel;
    public UILabel levelDisplay;
    public UILabel collectedCoins;
    public UILabel collectedCoinsAll;
    public UILabel collectedStarsAll;
    public UILabel collectedStage1;
    public UILabel collectedStage2;
    public UILabel collectedStage3;
    public UILabel collectedStage4;
    public UILabel scoreDisplay;
    public UILabel motorPrice;
    public UILabel haveGold;
    public Transform coinImage;
    public GameObject levelScreen1;
    public GameObject levelScreen2;
    public GameObject levelScreen3;
    public GameObject selectBike_btn;
    public GameObject buy_btn;

    public UISlider loadingSlider;

    public Transform leftArrow;
    public Transform rightArrow;
    public Transform bikeLeftArrow;
    public Transform bikeRightArrow;
    /// <summary>
    /// The tweens are fetched in Start, and OnPlay, OnSelectBike and OnBack_stage play them, so
    /// those handlers depend on Start having run and on each object carrying a TweenPosition.
    /// </summary>
    private TweenPosition homePanelPosition;
    private TweenPosition levelPanelPosition;
    public Transform play;
    private TweenPosition playPosition;
    public Transform settings;
    public Transform upgrades;

    private TweenPosition upgradesPosition;
    public GameObject NextlevelButton;

    private int collectedCoins_int;
    private int collectedStars_int;
    /// <summary>
    /// Highest level the player may play: one above the stored LevelCompleted, or 1 when that key
    /// is missing; ScoreCounting replaces it with the value DataManager returns.
    /// </summary>
    private int reachedLevelNumber;
    /// <summary>
    /// Scene name of the level being played, made of "Level" and its number; OnLevelSelect and
    /// OnNextLevel read the number from the sixth character on.
    /// </summary>
    public static string currentLevelName;
    public static int currentLevel;
    DataStore ds;
    // Set right before each show: the plug-in keeps only the last listener.
    HZIncentivizedAd.AdDisplayListener freeGoldListener, reviveListener;
    string data;
    // The SOUND setting from before the pause, which OnContinue, OnReplay and OnMenu store again.
    string soundBeforePause;
    bool canContinueByEscape;
    /// <summary>
    /// Gate for the bike arrows. It is false while a slide runs and set true again when a moveBike
    /// coroutine ends, so presses during a slide are ignored.
    /// </summary>
    public static bool isLeftOrRight;
    public bool True = true ;
    /// <summary>
    /// Index of the bike on display, 0 to 6 for the seven priced bikes. It picks the price, the
    /// stat bars and the ownership key "motoN", where N is bikeCounter + 1, and every arrow press
    /// saves it under "bikeCounter".
    /// </summary>
    public int bikeCounter;
    public bool isRepositionedBike;
    public Vector3 newBikePos;
    public UISlider Temp;
    public static int gameOverCount;
    /// <summary>
    /// Set to 1 by OnGameOver and to 0 by Start, OnRepos and OnReplay; while it is 1, OnPause does
    /// nothing, so the pause panel cannot open over the game-over screen.
    /// </summary>
    public static int reklam;
    int levelad;
    static int count;
    public static int i;

    void Awake()
    {
        #region HZIncentivizedAd waiting
        // Handler for the free-coins video. Only a completed view acts: it adds 50 to the stored
        // coin total and 1 to the in-memory freestars. Every other state passes through its empty
        // branch.
        freeGoldListener = delegate (string adState, string adTag) {
            if (adState.Equals("show"))
            {
            }
            if (adState.Equals("hide"))
            {
            }

            if (adState.Equals("click"))
            {
            }

            if (adState.Equals("failed"))
            {
            }

            if (adState.Equals("available"))
            {
            }

            if (adState.Equals("fetched_failed"))
            {
            }

            if(adState.Equals("incentivized_result_complete"))
            {
                freestars = freestars + 1;
                PlayerPrefs.SetInt("allgolds", PlayerPrefs.GetInt("allgolds", 0) + 50);
            }
            if(adState.Equals("incentivized_result_incomplete"))
            {
            }
            return;
        };
        #endregion
        #region HZrepos waiting
        // Handler for the revive video. A completed view stores SOUND as ON and calls OnRepos to
        // put the player back on a new bike; any other state leaves the game-over panel as it is.
        reviveListener = delegate (string adState, string adTag) {
            if (adState.Equals("show"))
            {
            }
            if (adState.Equals("hide"))
            {
            }

            if (adState.Equals("click"))
            {
            }

            if (adState.Equals("failed"))
            {
            }

            if (adState.Equals("available"))
            {
            }

            if (adState.Equals("fetch_failed"))
            {
            }

            if (adState.Equals("incentivized_result_complete"))
            {
                PlayerPrefs.SetString("SOUND", "ON");
                OnRepos();
            }
            if (adState.Equals("incentivized_result_incomplete"))
            {
               
            }
            return;
        };
        #endregion

       
        // A missing remove_ads key reads as 0, so the bottom banner loads unless another value was
        // stored; LoadLevel destroys the banner when play begins.
        if (PlayerPrefs.GetInt("remove_ads") == 0)
        {
            AdmobAd.Instance().LoadBannerAd(AdmobAd.BannerAdType.Banner, AdmobAd.AdLayout.Bottom);
        }
        Application.targetFrameRate = 60;
        instance = this;
        // Example: LevelCompleted stored as 4 gives reachedLevelNumber 5, and with no key it is 1;
        // DataManager.OnStart receives that number.
        if (PlayerPrefs.HasKey("LevelCompleted"))
        {
            reachedLevelNumber = PlayerPrefs.GetInt("LevelCompleted") + 1;
        }
        else
        {
            reachedLevelNumber = 1;
        }
        
        DataManager.OnStart(reachedLevelNumber);

        isGameStart = false;
    }

    void Start()
    {
        // Both counters start at zero with each scene start, so the delayed revive offer and
        // pausing are available again.
        reklam = 0;
        gameOverCount = 0;
     
        // The revive button stays hidden until ShowReviveLater or Revive shows it; fetch requests
        // a "default" video so OnFreeCoins and OnReposRevive can later find one available.
        revive.gameObject.SetActive(false);
        HZIncentivizedAd.fetch("default");
        selectBike_btn.gameObject.SetActive(false);
        Debug.Log("bikeCounter" + bikeCounter);
        freestars=PlayerPrefs.GetInt("freestars");
        // Star total over all 48 levels. Each currentLevelN key holds 0 to 3 and a missing key
        // reads 0, so the sum runs from 0 to 144; it is written back to allstars on every start.
        collectedStars_int = PlayerPrefs.GetInt("currentLevel1") +
            PlayerPrefs.GetInt("currentLevel2") +
        PlayerPrefs.GetInt("currentLevel3") +
        PlayerPrefs.GetInt("currentLevel4") +
        PlayerPrefs.GetInt("currentLevel5") +
        PlayerPrefs.GetInt("currentLevel6") +
        PlayerPrefs.GetInt("currentLevel7") +
        PlayerPrefs.GetInt("currentLevel8") +
        PlayerPrefs.GetInt("currentLevel9") +
        PlayerPrefs.GetInt("currentLevel10") +
        PlayerPrefs.GetInt("currentLevel11") +
        PlayerPrefs.GetInt("currentLevel12") +
                            PlayerPrefs.GetInt("currentLevel13") +
        PlayerPrefs.GetInt("currentLevel14") +
        PlayerPrefs.GetInt("currentLevel15") +
        PlayerPrefs.GetInt("currentLevel16") +
        PlayerPrefs.GetInt("currentLevel17") +
        PlayerPrefs.GetInt("currentLevel18") +
        PlayerPrefs.GetInt("currentLevel19") +
        PlayerPrefs.GetInt("currentLevel20") +
        PlayerPrefs.GetInt("currentLevel21") +
        PlayerPrefs.GetInt("currentLevel22") +
        PlayerPrefs.GetInt("currentLevel23") +
        PlayerPrefs.GetInt("currentLevel24") +
                            PlayerPrefs.GetInt("currentLevel25") +
        PlayerPrefs.GetInt("currentLevel26") +
        PlayerPrefs.GetInt("currentLevel27") +
        PlayerPrefs.GetInt("currentLevel28") +
        PlayerPrefs.GetInt("currentLevel29") +
        PlayerPrefs.GetInt("currentLevel30") +
        PlayerPrefs.GetInt("currentLevel31") +
        PlayerPrefs.GetInt("currentLevel32") +
        PlayerPrefs.GetInt("currentLevel33") +
        PlayerPrefs.GetInt("currentLevel34") +
        PlayerPrefs.GetInt("currentLevel35") +
        PlayerPrefs.GetInt("currentLevel36") +
                            PlayerPrefs.GetInt("currentLevel37") +
        PlayerPrefs.GetInt("currentLevel38") +
        PlayerPrefs.GetInt("currentLevel39") +
        PlayerPrefs.GetInt("currentLevel40") +
        PlayerPrefs.GetInt("currentLevel41") +
        PlayerPrefs.GetInt("currentLevel42") +
        PlayerPrefs.GetInt("currentLevel43") +
        PlayerPrefs.GetInt("currentLevel44") +
        PlayerPrefs.GetInt("currentLevel45") +
        PlayerPrefs.GetInt("currentLevel46") +
        PlayerPrefs.GetInt("currentLevel47") +
        PlayerPrefs.GetInt("currentLevel48");
        PlayerPrefs.SetInt("allstars", collectedStars_int);// halihazırdaki kazanılan toplam yıldız
        collectedStarsAll.text = PlayerPrefs.GetInt("allstars").ToString();// bu yıldız bilgisi gösterilir
        // Each stage covers 12 levels, so at most 36 stars. The additions run left to right, so
        // the integers are summed before the string joins: 3 + 2 + 0 and so on gives "5/36".
        collectedStage1.text = PlayerPrefs.GetInt("currentLevel1") +
                                PlayerPrefs.GetInt("currentLevel2") +
                                PlayerPrefs.GetInt("currentLevel3") +
                                PlayerPrefs.GetInt("currentLevel4") +
                                PlayerPrefs.GetInt("currentLevel5") +
                                PlayerPrefs.GetInt("currentLevel6") +
                                PlayerPrefs.GetInt("currentLevel7") +
                                PlayerPrefs.GetInt("currentLevel8") +
                                PlayerPrefs.GetInt("currentLevel9") +
                                PlayerPrefs.GetInt("currentLevel10") +
                                PlayerPrefs.GetInt("currentLevel11") +
                                PlayerPrefs.GetInt("currentLevel12") + "/36";
        collectedStage2.text = PlayerPrefs.GetInt("currentLevel13") +
                                PlayerPrefs.GetInt("currentLevel14") +
        PlayerPrefs.GetInt("currentLevel15") +
        PlayerPrefs.GetInt("currentLevel16") +
        PlayerPrefs.GetInt("currentLevel17") +
        PlayerPrefs.GetInt("currentLevel18") +
        PlayerPrefs.GetInt("currentLevel19") +
        PlayerPrefs.GetInt("currentLevel20") +
        PlayerPrefs.GetInt("currentLevel21") +
        PlayerPrefs.GetInt("currentLevel22") +
        PlayerPrefs.GetInt("currentLevel23") +
        PlayerPrefs.GetInt("currentLevel24") + "/36";
        collectedStage3.text = PlayerPrefs.GetInt("currentLevel25") +
        PlayerPrefs.GetInt("currentLevel26") +
        PlayerPrefs.GetInt("currentLevel27") +
        PlayerPrefs.GetInt("currentLevel28") +
        PlayerPrefs.GetInt("currentLevel29") +
        PlayerPrefs.GetInt("currentLevel30") +
        PlayerPrefs.GetInt("currentLevel31") +
        PlayerPrefs.GetInt("currentLevel32") +
        PlayerPrefs.GetInt("currentLevel33") +
        PlayerPrefs.GetInt("currentLevel34") +
        PlayerPrefs.GetInt("currentLevel35") +
        PlayerPrefs.GetInt("currentLevel36") + "/36";
        collectedStage4.text = PlayerPrefs.GetInt("currentLevel37") +
        PlayerPrefs.GetInt("currentLevel38") +
        PlayerPrefs.GetInt("currentLevel39") +
        PlayerPrefs.GetInt("currentLevel40") +
        PlayerPrefs.GetInt("currentLevel41") +
        PlayerPrefs.GetInt("currentLevel42") +
        PlayerPrefs.GetInt("currentLevel43") +
        PlayerPrefs.GetInt("currentLevel44") +
        PlayerPrefs.GetInt("currentLevel45") +
        PlayerPrefs.GetInt("currentLevel46") +
        PlayerPrefs.GetInt("currentLevel47") +
        PlayerPrefs.GetInt("currentLevel48") + "/36";
        // Stage gates: 24 stars open stage 2, 50 open stage 3 and 80 open stage 4; OnStageSelect2
        // to OnStageSelect4 test the same numbers.
        if (PlayerPrefs.GetInt("allstars") >= 24)
        {

            stage2_lock.gameObject.SetActive(false);
        }
        else { stage2_lock.gameObject.SetActive(true); }

        if (PlayerPrefs.GetInt("allstars") >= 50)
        {

            stage3_lock.gameObject.SetActive(false);
        }
        else { stage3_lock.gameObject.SetActive(true); }

        if (PlayerPrefs.GetInt("allstars") >= 80)
        {

            stage4_lock.gameObject.SetActive(false);
        }
        else { stage4_lock.gameObject.SetActive(true); }


        // LevelAyar reads 0 when missing, so the first run stores 5 there and later runs keep
        // whatever value is stored.
        if (PlayerPrefs.GetInt("LevelAyar") == 0)
        {
            PlayerPrefs.SetInt("LevelAyar", 5);
        }
       
        Debug.Log(PlayerPrefs.GetInt("LevelCompleted"));
        homePanelPosition = homePanel.GetComponent<TweenPosition>();
        levelPanelPosition = levelPanel.GetComponent<TweenPosition>();
        playPosition = play.GetComponent<TweenPosition>();
        upgradesPosition = upgrades.GetComponent<TweenPosition>();

        // SOUND defaults to ON; OnPause later saves this string and overwrites it, and leaving the
        // pause panel writes it back.
        if (!PlayerPrefs.HasKey("SOUND"))
        {
            PlayerPrefs.SetString("SOUND", "ON");
        }

        // Opening the arrow gate here lets the first bike arrow press through.
        isLeftOrRight = true;
        // firstPlay stays 0 until OnFirstCoins sets it to 1, so the welcome-coins panel reappears
        // at every start until it is claimed.
        if (PlayerPrefs.GetInt("firstPlay") == 0)
        {
            firstCoinsPanel.gameObject.SetActive(true);
        }
        else
        {
            firstCoinsPanel.gameObject.SetActive(false);
        }
    }

    void Update()
    {
        // Each branch sets the stat bar widths and the price, then shows Select when the bike's
        // motoN key is 1 and Buy otherwise. Prices for bikes 0 to 6 are 250, 200, 300, 400, 500,
        // 600 and 800; an owned bike 0 gets price 0. A bikeCounter outside 0 to 6 leaves the
        // previous values in place.
        if (bikeCounter == 0)
        {
            Speedbar.transform.localScale = new Vector3(0.5f, 1, 1);
            Handlingbar.transform.localScale = new Vector3(0.4f, 1, 1);
            if (PlayerPrefs.GetInt("moto1") == 1)
            {
                
               
                    selectBike_btn.gameObject.SetActive(true);
                    buy_btn.gameObject.SetActive(false);
                moto_price = 0;
                motorPrice.text = string.Empty;

            }
            else
            {
                selectBike_btn.gameObject.SetActive(false);
                buy_btn.gameObject.SetActive(true);
                moto_price = 250;
                motorPrice.text=  moto_price+ "$";
            }
        }
        else if (bikeCounter == 1)
        {
            moto_price = 200;
            Speedbar.transform.localScale = new Vector3(0.6f, 1, 1);
            Handlingbar.transform.localScale = new Vector3(0.4f, 1, 1);
            motorPrice.text =moto_price + "$";
            if (PlayerPrefs.GetInt("moto2") == 1)
            {
             
                selectBike_btn.gameObject.SetActive(true);
                buy_btn.gameObject.SetActive(false);
                motorPrice.text = string.Empty;
            }
            else
            {
                selectBike_btn.gameObject.SetActive(false);
                buy_btn.gameObject.SetActive(true);
                motorPrice.text = moto_price + "$";
            }
        }
        else if (bikeCounter == 2)
        {
            moto_price = 300;
            Speedbar.transform.localScale = new Vector3(0.6f, 1, 1);
            Handlingbar.transform.localScale = new Vector3(0.6f, 1, 1);
            if (PlayerPrefs.GetInt("moto3") == 1)
            {
              
                    selectBike_btn.gameObject.SetActive(true);
                    buy_btn.gameObject.SetActive(false);
                motorPrice.text = string.Empty;


            }
            else
            {
                selectBike_btn.gameObject.SetActive(false);
                buy_btn.gameObject.SetActive(true);
                motorPrice.text = moto_price + "$";
            }
        }
        else if (bikeCounter == 3)
        {
            moto_price = 400;
            Speedbar.transform.localScale = new Vector3(0.8f, 1, 1);
            Handlingbar.transform.localScale = new Vector3(0.6f, 1, 1);
            if (PlayerPrefs.GetInt("moto4") == 1)
            {
              
                selectBike_btn.gameObject.SetActive(true);
                buy_btn.gameObject.SetActive(false);
                motorPrice.text = string.Empty;


            }
            else
            {
                selectBike_btn.gameObject.SetActive(false);
                buy_btn.gameObject.SetActive(true);
                motorPrice.text = moto_price + "$";
            }
        }
        else if (bikeCounter == 4)
        {
            moto_price = 500;
            Speedbar.transform.localScale = new Vector3(0.8f, 1, 1);
            Handlingbar.transform.localScale = new Vector3(1f, 1, 1);
            if (PlayerPrefs.GetInt("moto5") == 1)
            {
              
                    selectBike_btn.gameObject.SetActive(true);
                    buy_btn.gameObject.SetActive(false);
                motorPrice.text = string.Empty;



            }

            else
            {
                selectBike_btn.gameObject.SetActive(false);
                buy_btn.gameObject.SetActive(true);
                motorPrice.text = moto_price + "$";
            }
        }
        else if (bikeCounter == 5)
        {
            moto_price = 600;
            Speedbar.transform.localScale = new Vector3(1, 1, 1);
            Handlingbar.transform.localScale = new Vector3(0.6f, 1, 1);
            motorPrice.text =  moto_price+ "$";
            if (PlayerPrefs.GetInt("moto6") == 1)
            {
               
                selectBike_btn.gameObject.SetActive(true);
                buy_btn.gameObject.SetActive(false);

            }
            else
            {
                selectBike_btn.gameObject.SetActive(false);
                buy_btn.gameObject.SetActive(true);
               

            }
        }
        else if (bikeCounter == 6)
        {
            moto_price = 800;
            Speedbar.transform.localScale = new Vector3(1, 1, 1);
            Handlingbar.transform.localScale = new Vector3(1, 1, 1);
            motorPrice.text =  moto_price+ "$";
            if (PlayerPrefs.GetInt("moto7") == 1)
            {
                
                selectBike_btn.gameObject.SetActive(true);
                buy_btn.gameObject.SetActive(false);

            }

            else
            {
                selectBike_btn.gameObject.SetActive(false);
                buy_btn.gameObject.SetActive(true);

            }
        }
        // Both coin labels are refreshed from PlayerPrefs every frame, so rewards and purchases
        // show at once without a direct refresh call.
        collectedCoinsAll.text = PlayerPrefs.GetInt("allgolds").ToString();
        haveGold.text = PlayerPrefs.GetInt("allgolds").ToString();
        // The three checks run in order on the same press: pause during play and start the resume
        // timer, resume from an open pause panel once the timer has armed it, and close the
        // settings panel. After an Escape resume the flag is lowered, so the next resume needs the
        // timer again.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (inGamePlayPanel.gameObject.activeSelf)
            {
                OnPause();
                StartCoroutine("AllowContinueByEscape");
            }
            // Resuming by Escape needs the level panel fully visible, the pause panel open, and
            // canContinueByEscape raised by AllowContinueByEscape after the pausing press.
            if (levelPanel.alpha == 1 && pausePanel.gameObject.activeSelf && canContinueByEscape)
            {
                OnContinue();
                canContinueByEscape = false;
            }
            if (setting.gameObject.activeSelf)
            {
                OnSettingBack();

            }
        }
        // BikeController.score is static, so the label follows the live score without a reference
        // to the bike.
        scoreDisplay.text = BikeController.score.ToString();
        // The arrows hide at the ends of the list, which keeps bikeCounter between 0 and
        // Bikes.Count - 1 while it changes only through the arrow buttons.
        if (bikeCounter == Bikes.Count - 1)
        {
            bikeRightArrow.gameObject.SetActive(false);
        }
        else
        {
            bikeRightArrow.gameObject.SetActive(true);
        }
        if (bikeCounter == 0)
        {
            bikeLeftArrow.gameObject.SetActive(false);
        }
        else
        {
            bikeLeftArrow.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// One-time welcome gift: adds 250 to the stored coins and sets firstPlay, so Start and
    /// OnSettingBack stop showing the panel.
    /// </summary>
    public void OnFirstCoins()
    {
        PlayerPrefs.SetInt("allgolds", PlayerPrefs.GetInt("allgolds", 0) + 250);
        PlayerPrefs.SetInt("firstPlay", 1);
        firstCoinsPanel.gameObject.SetActive(false);
    }
    /// <summary>
    /// Does nothing when no "default" video is available; otherwise it installs the coin listener
    /// just before the show.
    /// </summary>
    public void OnFreeCoins()
    {
        if (HZIncentivizedAd.isAvailable("default"))
        {
            HZIncentivizedAd.setDisplayListener(freeGoldListener);
            HZIncentivizedAd.show("default");
        }
    
    }
    /// <summary>
    /// Opens the bike shop from the home screen and shows an interstitial first unless ads were
    /// removed.
    /// </summary>
    public void OnupGrade()
    {
        homePanel.gameObject.SetActive(false);
        if (PlayerPrefs.GetInt("remove_ads") == 0)
        {
            HZInterstitialAd.show("default");
        }
        bikeSelectionPanel.gameObject.SetActive(true);
       
    }

    IEnumerator AllowContinueByEscape()
    {
        // During a pause timeScale is 0.000001, so a wait of 0.000001 scaled seconds lasts about
        // one real second; Escape can therefore resume only about a second after it paused.
        yield return new WaitForSeconds(0.000001f);
        canContinueByEscape = true;
    }

    /// <summary>
    /// Stage 1 needs no stars. The SpringPanel on the level scroll view is enabled and
    /// SpringPanel.instance's target moves to x = 0, the first page; stages 2 to 4 sit at -1000,
    /// -2000 and -3000.
    /// </summary>
    public void OnStageSelect1()
    {
        levelScrollView.GetComponent<SpringPanel>().enabled = true;
        SpringPanel.instance.target.x = 0;
        levelPanel.gameObject.SetActive(true);
        stagePanel.gameObject.SetActive(false);
        gameOverPanel.gameObject.SetActive(false);
        loadingpanel.gameObject.SetActive(false);
      
    }
    public void OnStageSelect2()
    {
       levelScrollView.GetComponent<SpringPanel>().enabled = true;
        // Below 24 stars, only the SpringPanel is enabled and every panel stays as it was; stages
        // 3 and 4 work the same with 50 and 80.
        if (PlayerPrefs.GetInt("allstars") >= 24)
        {
            SpringPanel.instance.target.x = -1000;
            levelPanel.gameObject.SetActive(true);
            stagePanel.gameObject.SetActive(false);
            gameOverPanel.gameObject.SetActive(false);
            loadingpanel.gameObject.SetActive(false);
        }
      

    }
    public void OnStageSelect3()
    {
        levelScrollView.GetComponent<SpringPanel>().enabled = true;
        if (PlayerPrefs.GetInt("allstars") >= 50)
        {
            SpringPanel.instance.target.x = -2000;
            levelPanel.gameObject.SetActive(true);
            stagePanel.gameObject.SetActive(false);
            gameOverPanel.gameObject.SetActive(false);
            loadingpanel.gameObject.SetActive(false);
        }
        

    }
    public void OnStageSelect4()
    {
        levelScrollView.GetComponent<SpringPanel>().enabled = true;
        if (PlayerPrefs.GetInt("allstars") >= 80)
        {
            SpringPanel.instance.target.x = -3000;
            levelPanel.gameObject.SetActive(true);
            stagePanel.gameObject.SetActive(false);
            gameOverPanel.gameObject.SetActive(false);
            loadingpanel.gameObject.SetActive(false);
        }


    }

    public void OnLevelSelect()
    {



        // When child 1 of the pressed button is active, nothing happens, so a level opens only
        // while that child is hidden.
        if (!UIButton.current.transform.GetChild(1).gameObject.activeSelf)
        {
            currentLevelName = UIButton.current.name;// butonun ismini çekmek
            // Substring(5) drops the five letters of "Level", so a button named "Level12" gives
            // currentLevel 12.
            currentLevel = int.Parse(currentLevelName.Substring(5));// butonun isminde level bulunduğu için en sondaki sayı şart
            loadingpanel.gameObject.SetActive(true);//yüklenme panelini açıyouz

            StartCoroutine("LoadLevel");

            // The home and level panels become invisible but stay active during loading; LoadLevel
            // later deactivates them and sets alpha back to 1.
            levelPanel.alpha = 0;
            homePanel.alpha = 0;

           
            Debug.Log("Başladı");
            StartCoroutine("ShowReviveLater");
        }

    }
    IEnumerator ShowReviveLater()
    {
            // gameOverCount is read once before the 12-second wait, so a game over during the wait
            // does not stop the revive button from appearing. The wait is in scaled time and
            // stretches while paused.
            if (gameOverCount==0)
            {
            gameOverCount = 0;
            yield return new WaitForSeconds(12f);
            revive.gameObject.SetActive(true);
           
            }
    }

    /// <summary>
    /// Starts the async scene load, then fills the bar on time alone. Each frame adds deltaTime
    /// times a random factor below 0.5, about 0.25 per second on average, so the bar takes roughly
    /// four seconds. The HUD switches once the bar reaches 1 and half a second has passed.
    /// </summary>
    IEnumerator LoadLevel()
    {
        levelDisplay.text = "Level " + currentLevel;

        AsyncOperation async = Application.LoadLevelAsync(currentLevelName);//level'ı yüklenme işlemini başlatır
        while (loadingSlider.value != 1)
        {
            loadingSlider.value += Time.deltaTime * Random.Range(0,0.5f);
            yield return 0;
        }
        yield return new WaitForSeconds(0.5f);
        levelPanel.gameObject.SetActive(false);
        homePanel.gameObject.SetActive(false);
        loadingpanel.gameObject.SetActive(false);
        mainPanel.gameObject.SetActive(false);
       

        
        // The static counters on BikeController are zeroed so the HUD starts from 0 in the new
        // level.
        BikeController.coinsCollected = 0;
        BikeController.score = 0;
        levelPanel.alpha = 1f;
        homePanel.alpha = 1f;
        inGamePlayPanel.gameObject.SetActive(true);//oyun oynanabilir hale gelir

        isGameStart = true;

        SoundManger.instance.EngineSound();// egzoz sesi
        
        BikeController.score = 0;
        BikeController.coinsCollected = 0;

        // coinsPerLevel is indexed from 0, so Level 1 shows "0/" followed by coinsPerLevel[0].
        collectedCoins.text = 0 + "/" +coinsPerLevel[currentLevel-1];
        // The instructions show once per install: the key is stored on first use and nothing here
        // removes it.
        if (!PlayerPrefs.HasKey("isForFirstTime"))
        {
            instructionPanel.gameObject.SetActive(true);
            PlayerPrefs.SetInt("isForFirstTime", 1);
        }
        AdmobAd.Instance().DestroyBannerAd();


    }




    /// <summary>
    /// Help reuses the instruction panel with its child 1 switched on; OnHelpback switches that
    /// child off again before hiding the panel.
    /// </summary>
    public void OnHelp()
    {
        homePanel.gameObject.SetActive(false);
        instructionPanel.gameObject.SetActive(true);
        instructionPanel.transform.GetChild(1).gameObject.SetActive(true);
    }
    public void OnHelpback()
    {
        instructionPanel.transform.GetChild(1).gameObject.SetActive(false);
        homePanel.gameObject.SetActive(true);
        instructionPanel.gameObject.SetActive(false);
    }

    /// <summary>
    /// Advances one level from the name of the level just played, so "Level7" becomes "Level8".
    /// Stars, the slider and the complete panel are reset first, so LoadLevel starts from an empty
    /// bar. OnGameComplete hides the Next button on level 48.
    /// </summary>
    public void OnNextLevel()
    {
         
        BikeController.score = 0;
        BikeController.coinsCollected = 0;
        ResetStars();
        loadingSlider.value = 0;
        mainPanel.gameObject.SetActive(true);
        loadingpanel.gameObject.SetActive(true);
        levelCompletePanel.alpha = 0;
        currentLevel = int.Parse(currentLevelName.Substring(5));
        currentLevel++;
        currentLevelName = "Level" + currentLevel;
        Debug.Log("OnNext");
        StartCoroutine("LoadLevel");

    }
    /// <summary>
    /// Closing the in-app store returns to the bike shop unless the home panel is showing.
    /// </summary>
    public void OnBack_selectBike()
    {
        if (homePanel.gameObject.activeSelf)
        {
            inappPanel.gameObject.SetActive(false);
        }
        else
        {
            bikeSelectionPanel.gameObject.SetActive(true);
            inappPanel.gameObject.SetActive(false);
        }
        
    }



    public void OnBack_bike()
    {
        bikeSelectionPanel.gameObject.SetActive(false);
        homePanel.gameObject.SetActive(true);
    }
    
    /// <summary>
    /// Plays the same three tweens as OnPlay in the opposite directions, so the home panel and its
    /// buttons slide back into place.
    /// </summary>
    public void OnBack_stage()
    {
        playPosition.Play();
        homePanel.gameObject.SetActive(true);
        upgradesPosition.Play();
        homePanelPosition.PlayReverse();
        stagePanel.gameObject.SetActive(false);
        levelPanel.gameObject.SetActive(false);
        

    }
    public void OnBack()
    {
        levelPanel.gameObject.SetActive(false);
    }

    /// <summary>
    /// Online with a video available, it shows the ad and revives on completion. Offline, it
    /// revives at once. Online with no video, nothing happens.
    /// </summary>
    public void OnReposRevive()
    {
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            
            if (HZIncentivizedAd.isAvailable("default"))
            {
                HZIncentivizedAd.setDisplayListener(reviveListener);
                HZIncentivizedAd.show("default");
            }
        }
        else {  OnRepos(); }
       
    }
    /// <summary>
    /// Clears reklam so pausing works again, hides the ragdoll and the game-over and pause panels,
    /// asks GameManager for a new bike and restores timeScale 1.
    /// </summary>
    public void OnRepos()
    {
        
        reklam = 0;
        BikeController.instance.characterRagdoll.SetActive(false);
        pausePanel.gameObject.SetActive(false);
        gameOverPanel.gameObject.SetActive(false);
        inGamePlayPanel.gameObject.SetActive(true);
        GameManager.instance.GenrateNewBike();
        isGameStart = true;
        SoundManger.instance.EngineSound();
        Time.timeScale = 1;
    }
    public void OnReset()//Menuye göndere
    {
        // Reloads the scene at build index 0.
        Application.LoadLevel(0);
    }
    /// <summary>
    /// Brings back the welcome-coins panel that OnSetting hid, as long as the coins are still
    /// unclaimed.
    /// </summary>
    public void OnSettingBack()
    {
        home.gameObject.SetActive(true);
        setting.gameObject.SetActive(false);
        if (PlayerPrefs.GetInt("firstPlay") == 0)
        {
            firstCoinsPanel.gameObject.SetActive(true);
        }
    }
    public void OnSetting()
    {
        home.gameObject.SetActive(false);
        setting.gameObject.SetActive(true);
        firstCoinsPanel.gameObject.SetActive(false);

    }
    public void OnInApp()
    {
        inappPanel.gameObject.SetActive(true);
        bikeSelectionPanel.gameObject.SetActive(false);

    }
    /// <summary>
    /// Charges moto_price, which Update set for the bike on display, and marks motoN owned.
    /// Example: 300 coins on bike 2, priced 300, leaves 0 coins and sets moto3. Without enough
    /// coins, the shop closes and the in-app panel opens.
    /// </summary>
    public void OnBuy()
    {
        if (PlayerPrefs.GetInt("allgolds") >= moto_price)
        {
            Debug.Log("satın alabilirsin");
            if (bikeCounter == 0)
            {
                PlayerPrefs.SetInt("allgolds", PlayerPrefs.GetInt("allgolds", 0) - moto_price);
                PlayerPrefs.SetInt("moto1", 1);
            }
            else if (bikeCounter == 1)
            {
                PlayerPrefs.SetInt("allgolds", PlayerPrefs.GetInt("allgolds", 0) - moto_price);
                PlayerPrefs.SetInt("moto2", 1);
            }
            else if (bikeCounter == 2)
            {
                PlayerPrefs.SetInt("allgolds", PlayerPrefs.GetInt("allgolds", 0) - moto_price);
                PlayerPrefs.SetInt("moto3", 1);
            }
            else if (bikeCounter == 3)
            {
                PlayerPrefs.SetInt("allgolds", PlayerPrefs.GetInt("allgolds", 0) - moto_price);
                PlayerPrefs.SetInt("moto4", 1);
            }
            else if (bikeCounter == 4)
            {
                PlayerPrefs.SetInt("allgolds", PlayerPrefs.GetInt("allgolds", 0) - moto_price);
                PlayerPrefs.SetInt("moto5", 1);
            }
            else if (bikeCounter == 5)
            {
                PlayerPrefs.SetInt("allgolds", PlayerPrefs.GetInt("allgolds", 0) - moto_price);
                PlayerPrefs.SetInt("moto6", 1);
            }
            else if (bikeCounter == 6)
            {
                PlayerPrefs.SetInt("allgolds", PlayerPrefs.GetInt("allgolds", 0) - moto_price);
                PlayerPrefs.SetInt("moto7", 1);
            }

        }
        else
        {
            bikeSelectionPanel.gameObject.SetActive(false);
            inappPanel.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Opens the level and stage panels and plays the slide tweens. The play and upgrade buttons
    /// move back after a 0.8 s delay while the home panel moves out, and revive and pause are
    /// hidden for the new run.
    /// </summary>
    public void OnPlay()
    {
        levelPanel.gameObject.SetActive(true);
        stagePanel.gameObject.SetActive(true);
        playPosition.delay = 0.8f;
        upgradesPosition.delay = 0.8f;
        playPosition.PlayReverse();
        upgradesPosition.PlayReverse();
        Debug.Log("START");
        revive.gameObject.SetActive(false);
        pausePanel.gameObject.SetActive(false);
        homePanelPosition.Play();
        levelPanelPosition.Play();
    }

    /// <summary>
    /// Cross-fades from the home panel to the level panel at 0.5 alpha per second, about two
    /// seconds from alpha 1, and stops once home alpha reaches 0.
    /// </summary>
    IEnumerator ScreenChange()
    {
        while (homePanel.alpha > 0)
        {
            homePanel.alpha -= Time.deltaTime * 0.5f;
            levelPanel.alpha += Time.deltaTime * 0.5f;
            yield return 0;
        }
    }




    /// <summary>
    /// Each arrow press moves the scroll target one 1000-unit page, the same spacing the stage
    /// buttons use.
    /// </summary>
    public void OnLeftArrow()
    {
        levelScrollView.GetComponent<SpringPanel>().enabled = true;
       SpringPanel.instance.target.x += 1000;
    }

    public void OnRightArrow()
    {
        levelScrollView.GetComponent<SpringPanel>().enabled = true;
        SpringPanel.instance.target.x -= 1000;
    }

    public void OnPause()
    {
        // Pausing is skipped after a game over, while reklam is 1. timeScale becomes 0.000001
        // instead of 0, so scaled time still creeps forward, and AllowContinueByEscape's wait
        // depends on that.
        if (reklam!=1)
        {
           
            Time.timeScale = 0.000001f;
            pausePanel.gameObject.SetActive(true);
            inGamePlayPanel.gameObject.SetActive(false);
            // The SOUND preference doubles as the pause mute; leaving the pause panel puts the
            // player's setting back, and the revive reward stores ON.
            soundBeforePause = PlayerPrefs.GetString("SOUND");
            PlayerPrefs.SetString("SOUND", "OFF");
           
        }
      
    }

    /// <summary>
    /// Reached from the pause button and from Escape in Update; it restores normal time and the
    /// player's sound setting.
    /// </summary>
    public void OnContinue()
    {

       
        Time.timeScale = 1;
        pausePanel.gameObject.SetActive(false);
        inGamePlayPanel.gameObject.SetActive(true);
        
        PlayerPrefs.SetString("SOUND", soundBeforePause);
       
        
    }

   

    /// <summary>
    /// Restarts the current level behind a fade. Sound is restored only when the pause panel is
    /// open, because only OnPause overwrote it. timeScale returns to 1 before the fade, which the
    /// deltaTime-driven fade needs.
    /// </summary>
    public void OnReplay()
    {
        reklam = 0;
        BikeController.score = 0;
        BikeController.coinsCollected = 0;
        ResetStars();
        gameOverPanel.gameObject.SetActive(false);
        if (pausePanel.gameObject.activeSelf)
        {
            PlayerPrefs.SetString("SOUND", soundBeforePause);
        }
        pausePanel.gameObject.SetActive(false);
        loadingSlider.value = 0;
        Time.timeScale = 1;
        fadepanel.gameObject.SetActive(true);
        StartCoroutine(FadeInOut());
    }

    /// <summary>
    /// Fades to opaque at 1 alpha per second, about one second, waits for the async load of
    /// currentLevelName, fades back out, then after 0.5 s shows the HUD and starts the engine
    /// sound.
    /// </summary>
    IEnumerator FadeInOut()
    {
        while (fadepanel.alpha != 1)
        {
            fadepanel.alpha += Time.deltaTime;
            yield return 0;

        }
        AsyncOperation async = Application.LoadLevelAsync(currentLevelName);

        yield return async;
        while (fadepanel.alpha != 0)
        {
            fadepanel.alpha -= Time.deltaTime;
            yield return 0;
        }
        yield return new WaitForSeconds(0.5f);
        levelPanel.gameObject.SetActive(false);
        homePanel.gameObject.SetActive(false);
        loadingpanel.gameObject.SetActive(false);
        mainPanel.gameObject.SetActive(false);
        levelPanel.alpha = 1f;
        homePanel.alpha = 1f;
        inGamePlayPanel.gameObject.SetActive(true);
        isGameStart = true;
        SoundManger.instance.EngineSound();
    }

    /// <summary>
    /// Restores normal time and, if paused, the sound setting before the start scene loads.
    /// </summary>
    public void OnMenu()
    {
        Time.timeScale = 1;
        Debug.Log("OnMainScene");
        ResetStars();
        if (pausePanel.gameObject.activeSelf)
        {
            PlayerPrefs.SetString("SOUND", soundBeforePause);
        }
        Application.LoadLevel("StartScene");
    }
    /// <summary>
    /// Ends play and shows the result: the complete panel becomes visible and ScoreCounting counts
    /// up. Level 48 is the last, so its Next button is hidden.
    /// </summary>
    public void OnGameComplete()
    {
        isGameStart = false;
        inGamePlayPanel.gameObject.SetActive(false);
        if (currentLevel == 48)
        {
            NextlevelButton.SetActive(false);
        }
        levelCompletePanel.alpha = 1;
        StartCoroutine("ScoreCounting");

    }
    void ResetStars()
    {
        // Acts only while the complete panel is active: it shrinks the three star images to zero
        // scale and hides the panel, ready for the next count.
        if (levelCompletePanel.gameObject.activeSelf)
        {
            for (int i = 0; i < 3; i++)
            {
                LevelComplete.instance.stars[i].transform.GetChild(0).localScale = Vector3.zero;
            }
            levelCompletePanel.alpha = 0;
        }

    }

    /// <summary>
    /// Counts the label up by 200 a frame, capped at the final score, and awards a star as the
    /// counter passes each threshold. Example: score 1150, minScore 300 gives 200, then 400 for the
    /// first star, then 600, 800, 1000 for the second star above 800, then 1150. The third star
    /// needs more than 1300, so the result is 2 stars. A score of 0 skips the loop and gives 0
    /// stars.
    /// </summary>
    IEnumerator ScoreCounting()
    {
        int stars = 0;

        int counter = 0;
        while (counter != BikeController.score)
        {
            counter += 200;
            if (counter > BikeController.score)
            {
                counter = BikeController.score;
            }

            if (stars < 1 && counter > minScore[currentLevel - 1])
            {
                LevelComplete.instance.stars[0].transform.GetChild(0).gameObject.SetActive(true);
                LevelComplete.instance.stars[0].transform.GetChild(0).GetComponent<TweenScale>().Play();
                SoundManger.instance.StarSound();
                stars = 1;

            }
            if (stars < 2 && counter > minScore[currentLevel - 1] + 500)
            {
                LevelComplete.instance.stars[1].transform.GetChild(0).gameObject.SetActive(true);
                LevelComplete.instance.stars[1].transform.GetChild(0).GetComponent<TweenScale>().Play();
                SoundManger.instance.StarSound();
                stars = 2;
            }
            if (stars < 3 && counter > minScore[currentLevel - 1] + 1000)
            {
                LevelComplete.instance.stars[2].transform.GetChild(0).gameObject.SetActive(true);
                LevelComplete.instance.stars[2].transform.GetChild(0).GetComponent<TweenScale>().Play();
                SoundManger.instance.StarSound();
                stars = 3;
            }

            LevelComplete.instance.score.text = counter.ToString();
            yield return 0;
        }

        // reachedLevelNumber takes the value DataManager returns for this level and star count.
        reachedLevelNumber = DataManager.OnLevelComplete(reachedLevelNumber, currentLevelName, stars);
        // "currentLevel" plus the level number is the key Start sums for the totals and stage
        // unlocks; it holds the best result, 0–3, so a replay with fewer stars keeps it.
        if (stars > PlayerPrefs.GetInt("currentLevel" + currentLevel))
        {
            PlayerPrefs.SetInt("currentLevel" + currentLevel, stars);
        }
        DataManager.OnLevelComplete(currentLevel - 1, currentLevelName, 0);
    }

    public void OnGameOver()
    {
        // reklam set to 1 blocks OnPause until OnRepos or OnReplay clears it, and the pause panel
        // is hidden on both branches.
        reklam = 1;
        if (PlayerPrefs.GetInt("remove_ads") == 0)
        {
            HZInterstitialAd.show("default");
            pausePanel.gameObject.SetActive(false);
        }
        pausePanel.gameObject.SetActive(false);
        inGamePlayPanel.gameObject.SetActive(false);
        gameOverPanel.gameObject.SetActive(true);
        // gameOverCount counts game overs since Start. Any value above 0 stops ShowReviveLater from
        // showing the revive button later.
        gameOverCount++;
       
    }
    /// <summary>
    /// Shows the revive button at once, without the 12-second wait of ShowReviveLater.
    /// </summary>
    public void Revive()
    {
        revive.gameObject.SetActive(true);
    }

    /// <summary>
    /// Chooses by the pressed button's name: "ON" or "OFF" is stored as SOUND, and any other name
    /// changes nothing.
    /// </summary>
    public void OnSoundOnOff()
    {
        if (UIButton.current.name.Equals("ON"))
        {
            PlayerPrefs.SetString("SOUND", "ON");
        }
        if (UIButton.current.name.Equals("OFF"))
        {
            PlayerPrefs.SetString("SOUND", "OFF");
        }
    }

    /// <summary>
    /// Decrements bikeCounter, saves it, closes the gate and slides every bike 1000 units toward
    /// -x; the gate stays closed until a slide finishes.
    /// </summary>
    public void OnLeftArrowBike()
    {
        if (isLeftOrRight)
        {
            bikeCounter--;
            PlayerPrefs.SetInt("bikeCounter", bikeCounter);
            isLeftOrRight = false;
            foreach (Transform bike in Bikes)
            {
                StartCoroutine(moveBike(bike, bike.localPosition - new Vector3(1000, 0, 0)));
            }
        }
    }

    /// <summary>
    /// Mirror of OnLeftArrowBike: it increments bikeCounter and slides every bike 1000 units toward
    /// +x.
    /// </summary>
    public void OnRightArrowBike()
    {
        if (isLeftOrRight)
        {
            bikeCounter++;
            PlayerPrefs.SetInt("bikeCounter", bikeCounter);
            isLeftOrRight = false;            
            foreach (Transform bike in Bikes)
            {
                StartCoroutine(moveBike(bike, bike.localPosition + new Vector3(1000, 0, 0)));

            }
        }
    }

    public void OnSelectBike()
    {

        // The bike on display stays selected while it is owned; the select button shows only then.
        if (bikeCounter == 0 && PlayerPrefs.GetInt("moto1") == 1)
        {
            bikeCounter = 0;
        }
        else if (bikeCounter == 1 && PlayerPrefs.GetInt("moto2") == 1)
        {
            bikeCounter = 1;
        }
        else if (bikeCounter == 2 && PlayerPrefs.GetInt("moto3") == 1)
        {
            bikeCounter = 2;
        }
        else if (bikeCounter == 3 && PlayerPrefs.GetInt("moto4") == 1)
        {
            bikeCounter = 3;
        }
        else if (bikeCounter == 4 && PlayerPrefs.GetInt("moto5") == 1)
        {
            bikeCounter = 4;
        }
        else if (bikeCounter == 5 && PlayerPrefs.GetInt("moto6") == 1)
        {
            bikeCounter = 5;
        }
        else if (bikeCounter == 6 && PlayerPrefs.GetInt("moto7") == 1)
        {
            bikeCounter = 6;
        }

        // Then it opens the level and stage panels as OnPlay does, but without the play-button and
        // home-panel tweens.
        bikeSelectionPanel.gameObject.SetActive(false);
        levelPanel.gameObject.SetActive(true);
        stagePanel.gameObject.SetActive(true);
        playPosition.delay = 0.8f;
        upgradesPosition.delay = 0.8f;
        upgradesPosition.PlayReverse();
        Debug.Log("START");
        pausePanel.gameObject.SetActive(false);
        levelPanelPosition.Play();
    }
    /// <summary>
    /// Each frame lerps from the current position toward newPos with a t that grows by deltaTime,
    /// so the move eases out and lands on newPos once t reaches 1, after about one second. Every
    /// coroutine reopens the gate when it ends.
    /// </summary>
    IEnumerator moveBike(Transform bike, Vector3 newPos)
    {
        float i = 0;
        while (i < 1)
        {
            i += Time.deltaTime;
            bike.localPosition = Vector3.Lerp(bike.localPosition, newPos, i);
            yield return 0;
        }
        isLeftOrRight = true;
    }

    /// <summary>
    /// Opens a store page through Application.OpenURL.
    /// </summary>
    public void OnPromotion()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.soltelio.jokeroutest2");
    }

    void OnEnable() {
	}

	
	void OnDisable() {
	}


	void onAdStartEvent() {
		Debug.Log("onAdStartEvent");
	}

	void onAdEndEvent() {
		Debug.Log("onAdEndEvent");
       
        // After the ad ends, DataManager.OnLevelComplete receives the previous level index and
        // zero stars, then ApplicationReloaded runs.
        DataManager.OnLevelComplete(currentLevel - 1, currentLevelName, 0);
		ApplicationReloaded();
	}

	private void ApplicationReloaded()
	{
        // True starts true, so only the first call on this instance hides the levelLock of the
        // current level's entry in Levels, index currentLevel - 1; later calls do nothing.
        if (True)
        {
            Debug.Log("True is " );
            instance.Levels[currentLevel - 1].GetComponent<LevelEditor>().levelLock.SetActive(false);
            True = false;
        }
       


    }

	void onCachedAdAvailableEvent() {
		Debug.Log("onCachedAdAvailableEvent");
	}

	/// <summary>
	/// Logs how much of the video was watched against its length.
	/// </summary>
	void onVideoViewEvent(double watched, double length) {
		Debug.Log("onVideoViewEvent. watched: " + watched + ", length: " + length);
	}
}
