/*
 * Animates the end-of-level payout as four counters shown one after another: headshot score,
 * body-shot count, a fixed 1000 level reward, and their total. Boolean stage flags pass control
 * forward. Each stage adds its speed value on every CountInterval tick and turns on its glow when
 * it reaches its target. When the total finishes, the buttons appear and IsRun_script is set, so
 * the next frame turns this object off.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreCountrer : MonoBehaviour
{
    public GameObject Sound1, Sound2, sound3,sound4 , UiButtons;
    public Text HeadShot_Text, BodyShot_Text, LevelReward_Text, total_Text;
    public float CountInterval = 0.05f;
    /// <summary>
    /// One timer is shared by all stages and is reset to 0 after each tick.
    /// </summary>
    public float timer;
    int Score = 500,LevelReward=1000;
    int i, j, k,L;
    public int HeadShot_counter_Speed, Body_counter_Speed, LevelReward_counter_Speed, Total_cash_counter_Speed;
    /// <summary>
    /// Only IsheaedShot starts false, so the headshot stage runs first. Each stage that finishes
    /// clears the next stage's flag.
    /// </summary>
    bool IsheaedShot , ISBodyShot= true, IsLevelReward=true , TotalCash=true;
    public bool IsRun_script;
    public int total;
    public Animator[] anims;
    public GameObject[] Glows;
    void Start()
    {
        // Summed once from the static scores, so later changes to them do not affect the displayed
        // total.
        total = headshot.HeadShot_Score + Level_Spawner.BodyShot_counter+LevelReward;
        UiButtons.SetActive(false);
        IsRun_script = false;
    }

    void Update()
    {

        if (!IsRun_script)
        {
            if (!IsheaedShot)
            {
                timer += Time.deltaTime;
                // Example: a score of 500, a speed of 50 and an interval of 0.05 give ten ticks,
                // about half a second. Each speed must be positive, or its stage never reaches the
                // target.
                if (i < headshot.HeadShot_Score && timer >= CountInterval)
                {
                    Sound1.SetActive(true);
                    anims[0].enabled = true;
                    i += HeadShot_counter_Speed;
                    HeadShot_Text.text = i.ToString();
                    timer = 0;
                }
                if (i >= headshot.HeadShot_Score)
                {
                    i = headshot.HeadShot_Score;
                    Glows[0].SetActive(true);

                    anims[0].enabled = false;
                    Sound1.SetActive(false);
                    IsheaedShot = true;
                    ISBodyShot = false;
                }
            }

            if (!ISBodyShot)
            {
                timer += Time.deltaTime;
                if ( j< Level_Spawner.BodyShot_counter && timer >= CountInterval)
                {
                    Sound2.SetActive(true);
                    anims[1].enabled = true;
                    j += Body_counter_Speed;
                    BodyShot_Text.text = j.ToString();
                    timer = 0;
                }
            }
            if (!ISBodyShot && j >= Level_Spawner.BodyShot_counter)
            {
                    j=Level_Spawner.BodyShot_counter; 
                    anims[1].enabled = false;
                Glows[1].SetActive(true);

                Sound2.SetActive(false);
                IsheaedShot = true;
                ISBodyShot = true;
                IsLevelReward = false;
            }

            if (!IsLevelReward)
            {
                timer += Time.deltaTime;
                if (k < LevelReward && timer >= CountInterval)
                {
                    anims[2].enabled = true;
                    sound3.SetActive(true);
                    k += LevelReward_counter_Speed;
                    LevelReward_Text.text = k.ToString();
                    timer = 0;
                }
            }
            if (k >= LevelReward)
            {
                k = LevelReward;
                anims[2].enabled = false;
                Glows[2].SetActive(true);

                sound3.SetActive(false);
                IsheaedShot = true;
                ISBodyShot = true;
                IsLevelReward = true;
                TotalCash = false;
            }

            if (!TotalCash)
            {
                timer += Time.deltaTime;
                if (L < total && timer >= CountInterval)
                {
                    anims[3].enabled = true;
                    sound4.SetActive(true);
                    L+= Total_cash_counter_Speed;
                    total_Text.text = L.ToString();
                    timer = 0;
                }
            }
            // Only this stage writes the exact target value to its label.
            if (L >= total)
            {
                total_Text.text = total.ToString();
                UiButtons.SetActive(true);
                anims[3].enabled = false;
                Glows[3].SetActive(true);

                sound4.SetActive(false);
                IsheaedShot = false;
                ISBodyShot = true;
                IsLevelReward = true;
                TotalCash = true;
                IsRun_script = true;
            }
        }
        else
        {
            // Reached on the frame after the total completes.
            gameObject.SetActive(false);
        }
    }
}
