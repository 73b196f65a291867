/*
 * Runs a reveal round of three random symbols. On start and on each new game, three sprites are
 * drawn into the result images, which sit hidden under a full cover and separate left and right
 * covers. Each ClickCover call opens one side. Once both sides are open, the new-game button
 * appears, the result sound plays and the info text is cleared. ClickNewGame restores every cover,
 * resets the open flags and draws again, while ClickToStart only hides the home panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class AKD_GamePlayController : MonoBehaviour
{


    public enum BET_TYPE
    {
        CRAB, FISH, KLOUK, CHICKEN, SHRIMP, TIGER
    }

    /// <summary>
    /// Needs at least six entries, because RandomResult returns indices 0 through 5.
    /// </summary>
    [SerializeField] private Sprite[] possibleResultSprites;

    [SerializeField] private GameObject coverFull;

    [SerializeField] private GameObject coverLeft;

    [SerializeField] private GameObject coverRight;

    [SerializeField] private GameObject buttonNewGame;

    [SerializeField] private Text textInform;

    [SerializeField] private Image iconResult1;
    [SerializeField] private Image iconResult2;
    [SerializeField] private Image iconResult3;

    [SerializeField] private GameObject panelHome;

    [SerializeField] private AudioSource audioSource;

    [SerializeField] private AudioClip resultClip;

    private int patternTurn = 1;

    public BET_TYPE[] pattern1 = new BET_TYPE[] {BET_TYPE.TIGER, BET_TYPE.CHICKEN, BET_TYPE.SHRIMP, BET_TYPE.FISH};
    public BET_TYPE[] pattern2 = new BET_TYPE[] {BET_TYPE.CRAB, BET_TYPE.KLOUK, BET_TYPE.CHICKEN, BET_TYPE.TIGER};
    public BET_TYPE[] pattern3 = new BET_TYPE[] {BET_TYPE.FISH, BET_TYPE.SHRIMP, BET_TYPE.KLOUK, BET_TYPE.CRAB};

    private int symbolIndex;



    private int specialCaseEvent;


    private bool specialCaseShouldArrive;


    private int wasteRoundCounter;


    public  bool shouldWastedRound;



    private bool isCoverLeftOpen;


    private bool isCoverRightOpen;

    // Use this for initialization
    void Start ()
    {
        textInform.text = "Тыкните,чтоб продолжить";


        buttonNewGame.SetActive(false);

        coverFull.SetActive(true);

        coverLeft.SetActive(true);

        coverRight.SetActive(true);


        GenerateResult();
    }

    public void ClickToStart()
    {
        panelHome.SetActive(false);
    }


    /// <summary>
    /// A buttonFlag of 1 opens the left side and any other value opens the right. Opening either
    /// side also removes the full cover.
    /// </summary>
    public void ClickCover(int buttonFlag)
    {
        if (buttonFlag == 1)
        {
            coverFull.SetActive(false);
            coverLeft.SetActive(false);

            isCoverLeftOpen = true;
        }
        else
        {
            coverFull.SetActive(false);
            coverRight.SetActive(false);

            isCoverRightOpen = true;
        }


        if (isCoverLeftOpen && isCoverRightOpen)
        {
            // Because the button is shown here, later clicks after both sides are open skip this
            // block, so the sound plays and the text clears only once per round.
            if (!buttonNewGame.activeSelf)
            {
                buttonNewGame.SetActive(true);

                audioSource.PlayOneShot(resultClip);

                textInform.text = string.Empty;
            }


        }

        // After only the left side opens, the right cover is still active and the prompt appears.
        // Once both are open, neither cover is active, so the cleared text stays empty.
        if(coverLeft.activeSelf || coverRight.activeSelf)
        {
            textInform.text = "для открытия нажмите по любой картинке";
        }
    }


    private void GenerateResult()
    {
        iconResult1.sprite = possibleResultSprites[RandomResult()];
        iconResult2.sprite = possibleResultSprites[RandomResult()];
        iconResult3.sprite = possibleResultSprites[RandomResult()];
    }


    public void ClickNewGame()
    {
        coverFull.SetActive(true);
        coverLeft.SetActive(true);
        coverRight.SetActive(true);

        // Without this reset, the first cover click of the next round would show the new-game
        // button at once.
        isCoverRightOpen = false;
        isCoverLeftOpen = false;

        buttonNewGame.SetActive(false);

        GenerateResult();
        textInform.text = "Тыкните,чтоб продолжить";
    }



    private int RandomResult()
    {
        // The integer overload excludes the upper bound, so it yields 0–5. Each image draws
        // independently, so one sprite can appear on several images.
        return UnityEngine.Random.Range(0, 6);
    }


}
