/*
 * Handles a ball entering this goal trigger: the ball is replaced by an explosion, a fresh ball is
 * served from the serve point, and the opposing side's score goes up. A side wins once it reaches
 * 11 with a lead of two. Winning shows the banner, fireworks and restart button, mutes the
 * camera's audio, turns off bullet time and locks scoring on both gates.
 */
using UnityEngine;
using UnityEngine.UI;

public class Gate_Logic : MonoBehaviour
{
    public GameObject ExplosionPrefab;
    public GameObject GameBallPrefab;
    public bool isLeft = true;
    public BulletTime bulletTimeController;
    /// <summary>
    /// Scores are split across the two gates: the non-left gate counts LeftScore and the left gate
    /// counts RightScore, so each win check reads the opponent's count through this reference.
    /// </summary>
    public Gate_Logic otherGate;
    Transform servePointTransform;
    public TextMesh scoreTextLeft;
    public TextMesh scoreTextRight;
    public Camera mainCamera;
    public Text textLeftWins;
    public Text textRightWins;
    public Button RestartButton;
    public GameObject fireworkThrower;

    public bool gameSet = false;

    public int LeftScore = 0;
    public int RightScore = 0;

    // Start is called before the first frame update
    void Start()
    {
        // Finds a sibling object named Serve_Point under the parent, where new balls are placed.
        servePointTransform = transform.parent.transform.Find("Serve_Point");
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter(Collider col)
    {
        // Matching by substring also catches instantiated copies whose names carry a "(Clone)"
        // suffix.
        if (col.gameObject.name.Contains("GameBall"))
        {

            GameObject obj = Instantiate(ExplosionPrefab);
            obj.transform.position = col.gameObject.transform.position;
            Destroy(col.gameObject);

            // A new ball is served even after the game is set; only the scoring below stops.
            GameObject gameBall = Instantiate(GameBallPrefab);
            gameBall.transform.position = servePointTransform.position;
            if (!gameSet)
            {
                // A ball entering the non-left gate scores for the left player, and the other way
                // round.
                if (isLeft == false)
                {
                    LeftScore++;
                    // For example, 11-10 keeps play going, while 12-10 ends the game.
                    if (LeftScore >= 11 && LeftScore >= otherGate.RightScore + 2)
                    {
                        LeftWin();
                    }
                    scoreTextLeft.text = LeftScore.ToString("00");
                }
                else
                {

                    RightScore++;
                    if (RightScore >= 11 && RightScore >= otherGate.LeftScore + 2)
                    {
                        RightWin();
                    }
                    scoreTextRight.text = RightScore.ToString("00");

                }
            }
        }
    }

    private void LeftWin()
    {
        textLeftWins.enabled = true;
        gameSet = true;
        // Setting the flag on both gates stops further scoring on either side.
        otherGate.gameSet = true;
        fireworkThrower.SetActive(true);
        mainCamera.GetComponent<AudioSource>().enabled = false;
        RestartButton.enabled = true;
        RestartButton.gameObject.SetActive(true);
        bulletTimeController.Enabled = false;
    }

    private void RightWin()
    {
        textRightWins.enabled = true;
        gameSet = true;
        otherGate.gameSet = true;
        fireworkThrower.SetActive(true);
        mainCamera.GetComponent<AudioSource>().enabled = false;
        RestartButton.enabled = true;
        RestartButton.gameObject.SetActive(true);
        bulletTimeController.Enabled = false;
    }
}
