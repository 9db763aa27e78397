/*
 * Builds the quest list UI from saved player statistics. Start first fills a 100-entry task text
 * table from Target. It then computes a progress percentage for every quest index whose
 * TaskCompleted flag is 0 and saves it under "Temp_percentage =" plus the index. Next it pairs
 * child rows named "quest1 (n)" with QuestItem records and counts the ready-to-claim quests into
 * PlayerPref.TotalQuest. Finally it sorts the records by percentage and lets LogItems write them
 * into the rows by rank. resetQuest repeats only the pairing, sorting and display, using the
 * stored percentages and marking completed quests with -10.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using System;

public class Quest : MonoBehaviour
{

    /// <summary>
    /// One QuestItem per matched child row. After sorting, its order no longer follows the quest
    /// list, so LogItems pairs the two lists by position only.
    /// </summary>
    public List<QuestItem> items = new List<QuestItem>();
    public int[] Percentage_accievemetn;
    /// <summary>
    /// Medal reward per quest index. Each matched row reads the entry at its own index, so the
    /// array needs at least as many entries as there are rows.
    /// </summary>
    public int[] medal;
    public string[] QuestTask;
    /// <summary>
    /// Goal value per quest index. Start reads indices 0 through 99, so it must hold at least 100
    /// entries. A goal of zero yields 0% instead of a division by zero.
    /// </summary>
    public int[] Target;
    /// <summary>
    /// Count of rows matched so far during a child scan. It is at once the quest index for
    /// QuestTask, medal and the PlayerPrefs keys, and the number in the next child name expected.
    /// </summary>
    int totalquest;
    /// <summary>
    /// Row objects kept in hierarchy order. Row a always displays items[a], so the rows are filled
    /// by rank, not by quest number.
    /// </summary>
    public List<GameObject> quest = new List<GameObject>();
    public List<Text> TxtTarget = new List<Text>();
    List<int> percentage_acievement = new List<int>();
    public Text TextTotalQuest;

    public bool isRestData = true;
    // Use this for initialization
    void Start()
    {
        // One text per quest index. The last digit of an index selects the category, the same
        // scheme the progress loop below uses.
        QuestTask = new string[100];

        #region Start Task

        // Each block fills the ten indices that share one last digit and embeds that index's goal.
        // The two mission blocks (last digits 2 and 8) use fixed mission numbers 1–10 and 11–20
        // instead of a goal.
        QuestTask[0] = "杀死 " + Target[0] + " 个僵尸";
        QuestTask[10] = "杀死 " + Target[10] + " 个僵尸";
        QuestTask[20] = "杀死 " + Target[20] + " 个僵尸";
        QuestTask[30] = "杀死 " + Target[30] + " 个僵尸";
        QuestTask[40] = "杀死 " + Target[40] + " 个僵尸";
        QuestTask[50] = "杀死 " + Target[50] + " 个僵尸";
        QuestTask[60] = "杀死 " + Target[60] + " 个僵尸";
        QuestTask[70] = "杀死 " + Target[70] + " 个僵尸";
        QuestTask[80] = "杀死 " + Target[80] + " 个僵尸";
        QuestTask[90] = "杀死 " + Target[90] + " 个僵尸";

        QuestTask[1] = "忠诚奖金  " + Target[1] + "（分钟）";
        QuestTask[11] = "忠诚奖金  " + Target[11] + "（分钟）";
        QuestTask[21] = "忠诚奖金  " + Target[21] + "（分钟）";
        QuestTask[31] = "忠诚奖金  " + Target[31] + "(分钟）";
        QuestTask[41] = "忠诚奖金  " + Target[41] + "（分钟）";
        QuestTask[51] = "忠诚奖金  " + Target[51] + "（分钟）";
        QuestTask[61] = "忠诚奖金  " + Target[61] + "（分钟）";
        QuestTask[71] = "忠诚奖金  " + Target[71] + "（分钟）";
        QuestTask[81] = "忠诚奖金  " + Target[81] + "（分钟）";
        QuestTask[91] = "忠诚奖金  " + Target[91] + "（分钟）";

        QuestTask[2] = "完成 使命 1";
        QuestTask[12] = "完成 使命 2";
        QuestTask[22] = "完成 使命 3";
        QuestTask[32] = "完成 使命 4";
        QuestTask[42] = "完成 使命 5";
        QuestTask[52] = "完成 使命 6";
        QuestTask[62] = "完成 使命 7";
        QuestTask[72] = "完成 使命 8";
        QuestTask[82] = "完成 使命 9";
        QuestTask[92] = "完成 使命 10";

        QuestTask[3] = "完成" + Target[3] + " 爆头";
        QuestTask[13] = "完成" + Target[13] + " 爆头";
        QuestTask[23] = "完成" + Target[23] + " 爆头";
        QuestTask[33] = "完成" + Target[33] + " 爆头";
        QuestTask[43] = "完成" + Target[43] + " 爆头";
        QuestTask[53] = "完成" + Target[53] + " 爆头";
        QuestTask[63] = "完成" + Target[63] + " 爆头";
        QuestTask[73] = "完成" + Target[73] + " 爆头";
        QuestTask[83] = "完成" + Target[83] + " 爆头";
        QuestTask[93] = "完成" + Target[93] + " 爆头";

        QuestTask[4] = "杀死 " + Target[4] + " 个狙击兵";
        QuestTask[14] = "杀死 " + Target[14] + " 个狙击兵";
        QuestTask[24] = "杀死 " + Target[24] + " 个狙击兵";
        QuestTask[34] = "杀死 " + Target[34] + " 个狙击兵";
        QuestTask[44] = "杀死 " + Target[44] + " 个狙击兵";
        QuestTask[54] = "杀死 " + Target[54] + " 个狙击兵";
        QuestTask[64] = "杀死 " + Target[64] + " 个狙击兵";
        QuestTask[74] = "杀死 " + Target[74] + " 个狙击兵";
        QuestTask[84] = "杀死 " + Target[84] + " 个狙击兵";
        QuestTask[94] = "杀死 " + Target[94] + " 个狙击兵";

        // For last digits 5, 6 and 7, indices below 50 and indices 55–95 name different weapons.
        // This matches the stat split in the progress loop.
        QuestTask[5] = "使用ShotGun完成 " + Target[5] + " 个杀敌";
        QuestTask[15] = "使用ShotGun完成 " + Target[15] + " 个杀敌";
        QuestTask[25] = "使用ShotGun完成 " + Target[25] + " 个杀敌";
        QuestTask[35] = "使用ShotGun完成 " + Target[35] + " 个杀敌";
        QuestTask[45] = "使用ShotGun完成 " + Target[45] + " 个杀敌";

        QuestTask[55] = "使用M4完成 " + Target[55] + " 个杀敌";
        QuestTask[65] = "使用M4完成 " + Target[65] + " 个杀敌";
        QuestTask[75] = "使用M4完成 " + Target[75] + " 个杀敌";
        QuestTask[85] = "使用M4完成 " + Target[85] + " 个杀敌";
        QuestTask[95] = "使用M4完成 " + Target[95] + " 个杀敌";

        QuestTask[6] = "使用AK-47完成 " + Target[6] + " 个杀敌";
        QuestTask[16] = "使用AK-47完成 " + Target[16] + " 个杀敌";
        QuestTask[26] = "使用AK-47完成 " + Target[26] + " 个杀敌";
        QuestTask[36] = "使用AK-47完成 " + Target[36] + " 个杀敌";
        QuestTask[46] = "使用AK-47完成 " + Target[46] + " 个杀敌";

        QuestTask[56] = "使用M9完成" + Target[56] + " 个杀敌";
        QuestTask[66] = "使用M9完成" + Target[66] + " 个杀敌";
        QuestTask[76] = "使用M9完成" + Target[76] + " 个杀敌";
        QuestTask[86] = "使用M9完成" + Target[86] + " 个杀敌";
        QuestTask[96] = "使用M9完成" + Target[96] + " 个杀敌";

        QuestTask[7] = "使用MP5完成" + Target[7] + " 个杀敌";
        QuestTask[17] = "使用MP5完成" + Target[17] + " 个杀敌";
        QuestTask[27] = "使用MP5完成" + Target[27] + " 个杀敌";
        QuestTask[37] = "使用MP5完成" + Target[37] + " 个杀敌";
        QuestTask[47] = "使用MP5完成" + Target[47] + " 个杀敌";

        QuestTask[57] = "使用FNP-90完成" + Target[57] + " 个杀敌";
        QuestTask[67] = "使用FNP-90完成" + Target[67] + " 个杀敌";
        QuestTask[77] = "使用FNP-90完成" + Target[77] + " 个杀敌";
        QuestTask[87] = "使用FNP-90完成" + Target[87] + " 个杀敌";
        QuestTask[97] = "使用FNP-90完成" + Target[97] + " 个杀敌";

        QuestTask[8] = "完成 使命 11";
        QuestTask[18] = "完成 使命 12";
        QuestTask[28] = "完成 使命 13";
        QuestTask[38] = "完成 使命 14";
        QuestTask[48] = "完成 使命 15";
        QuestTask[58] = "完成 使命 16";
        QuestTask[68] = "完成 使命 17";
        QuestTask[78] = "完成 使命 18";
        QuestTask[88] = "完成 使命 19";
        QuestTask[98] = "完成 使命 20";

        QuestTask[9] = "距离射击 " + Target[9] + "（米）";
        QuestTask[19] = "距离射击 " + Target[19] + "（米）";
        QuestTask[29] = "距离射击 " + Target[29] + "（米）";
        QuestTask[39] = "距离射击 " + Target[39] + "（米）";
        QuestTask[49] = "距离射击 " + Target[49] + "（米）";
        QuestTask[59] = "距离射击 " + Target[59] + "（米）";
        QuestTask[69] = "距离射击 " + Target[69] + "（米）";
        QuestTask[79] = "距离射击 " + Target[79] + "（米）";
        QuestTask[89] = "距离射击 " + Target[89] + "（米）";
        QuestTask[99] = "距离射击 " + Target[99] + "（米）";

        #endregion




        // Cumulative totals across all play. PlayerPrefs returns 0 for a missing key, so a fresh
        // profile gives 0% for every quest.
        int kill = PlayerPrefs.GetInt("Total Enemies Kills In All Missions");
        int HS = PlayerPrefs.GetInt("Total HeadShot");
        float time = PlayerPrefs.GetFloat("Total Time Played");
        int Sniper_kill = PlayerPrefs.GetInt("Total Enemies Kills By Weapon Sniper");
        int Myrifle_kill = PlayerPrefs.GetInt("Total Enemies Kills By Weapon M4");
        int Ak47_kill = PlayerPrefs.GetInt("Total Enemies Kills By Weapon AK47");
        int Shotgun_kill = PlayerPrefs.GetInt("Total Enemies Kills By Weapon Shotgun");
        int M1911_kill = PlayerPrefs.GetInt("Total Enemies Kills By Weapon M1911");
        int MP5_Kill = PlayerPrefs.GetInt("Total Enemies Kills By Weapon MP5");
        int FNP_Kill = PlayerPrefs.GetInt("Total Enemies Kills By Weapon FNP");
        int distance_shot = PlayerPrefs.GetInt("Total Distance Shot");
        // Whole minutes played; for example, 754.3 seconds becomes 12.
        float min = Mathf.Floor(time / 60.0f);


        // Checks each index against every category test. Only the test matching its last digit
        // applies. A quest whose TaskCompleted flag is nonzero is skipped, so its stored
        // percentage stays as it was last written.
        for (int c = 0; c < 100; c++)
        {

            int Temp_percentage_accievement;

            #region calculate percentage

            if (c == 0 || c == 10 || c == 20 || c == 30 || c == 40 || c == 50 || c == 60 || c == 70 || c == 80 || c == 90)
            {
                if (PlayerPrefs.GetInt("TaskCompleted" + c) == 0)
                {
                    if (Target[c] != 0)
                    {
                        // Integer division truncates and the result is not clamped. For example,
                        // 45 kills with a goal of 30 gives 150, and 20 kills gives 66. Only
                        // whether the value reaches 100 matters for display.
                        Temp_percentage_accievement = (kill * 100) / Target[c];
                    }
                    else
                    {
                        Temp_percentage_accievement = 0;
                    }
                    PlayerPrefs.SetInt("Temp_percentage =" + c, Temp_percentage_accievement);
                }

            }
            if (c == 1 || c == 11 || c == 21 || c == 31 || c == 41 || c == 51 || c == 61 || c == 71 || c == 81 || c == 91)
            {
                if (PlayerPrefs.GetInt("TaskCompleted" + c) == 0)
                {
                    if (Target[c] != 0)
                    {
                        // Example: 12 minutes against a goal of 30 gives (12 × 100) / 30 = 40.
                        Temp_percentage_accievement = (int)((min * 100) / Target[c]);
                    }
                    else
                    {
                        Temp_percentage_accievement = 0;
                    }
                    PlayerPrefs.SetInt("Temp_percentage =" + c, Temp_percentage_accievement);
                }

            }
            if (c == 2 || c == 12 || c == 22 || c == 32 || c == 42 || c == 52 || c == 62 || c == 72 || c == 82 || c == 92)
            {
                if (PlayerPrefs.GetInt("TaskCompleted" + c) == 0)
                {
                    // The mission number comes from the tens digit, for example c = 32 gives
                    // mission 4. The two keys are read exactly as spelled here, one with a
                    // trailing space before the number.
                    int Mission_kills = PlayerPrefs.GetInt("Total Enemies Kill In Mission" + ((c / 10) + 1));
                    int Mission_enemies = PlayerPrefs.GetInt("Total Enemy In Mission " + ((c / 10) + 1));
                    // If no enemy total is recorded, nothing is written and the earlier stored
                    // value stays (0 if the key was never set).
                    if (Mission_enemies != 0)
                    {
                        Temp_percentage_accievement = Mission_kills * 100 / Mission_enemies;
                        // Caps the value at 100, so a cleared mission shows exactly 100%. For
                        // example, 7 of 10 enemies killed gives 70.
                        Temp_percentage_accievement = Mathf.Clamp(Temp_percentage_accievement, -10, 100);
                        PlayerPrefs.SetInt("Temp_percentage =" + c, Temp_percentage_accievement);
                    }
                }

            }

            if (c == 8 || c == 18 || c == 28 || c == 38 || c == 48 || c == 58 || c == 68 || c == 78 || c == 88 || c == 98)
            {
                if (PlayerPrefs.GetInt("TaskCompleted" + c) == 0)
                {
                    // Same as the first mission block but offset by ten, for example c = 38 gives
                    // mission 14.
                    int Mission_kills = PlayerPrefs.GetInt("Total Enemies Kill In Mission" + ((c / 10) + 1 + 10));
                    int Mission_enemies = PlayerPrefs.GetInt("Total Enemy In Mission " + ((c / 10) + 1 + 10));
                    if (Mission_enemies != 0)
                    {
                        Temp_percentage_accievement = Mission_kills * 100 / Mission_enemies;
                        Temp_percentage_accievement = Mathf.Clamp(Temp_percentage_accievement, -10, 100);
                        PlayerPrefs.SetInt("Temp_percentage =" + c, Temp_percentage_accievement);
                    }
                }
            }

            if (c == 3 || c == 13 || c == 23 || c == 33 || c == 43 || c == 53 || c == 63 || c == 73 || c == 83 || c == 93)
            {
                if (PlayerPrefs.GetInt("TaskCompleted" + c) == 0)
                {
                    if (Target[c] != 0)
                    {
                        Temp_percentage_accievement = (HS * 100) / Target[c];
                    }
                    else
                    {
                        Temp_percentage_accievement = 0;
                    }
                    PlayerPrefs.SetInt("Temp_percentage =" + c, Temp_percentage_accievement);
                }
            }

            if (c == 4 || c == 14 || c == 24 || c == 34 || c == 44 || c == 54 || c == 64 || c == 74 || c == 84 || c == 94)
            {

                if (PlayerPrefs.GetInt("TaskCompleted" + c) == 0)
                {

                    if (Target[c] != 0)
                    {
                        Temp_percentage_accievement = (Sniper_kill * 100) / Target[c];
                    }
                    else
                    {
                        Temp_percentage_accievement = 0;
                    }
                    PlayerPrefs.SetInt("Temp_percentage =" + c, Temp_percentage_accievement);
                }
            }

            // Shotgun kills count for indices 5–45. M4 kills count for 55–95 in the next block.
            if (c == 5 || c == 15 || c == 25 || c == 35 || c == 45)
            {
                if (PlayerPrefs.GetInt("TaskCompleted" + c) == 0)
                {
                    if (Target[c] != 0)
                    {
                        Temp_percentage_accievement = (Shotgun_kill * 100) / Target[c];
                    }
                    else
                    {
                        Temp_percentage_accievement = 0;
                    }
                    PlayerPrefs.SetInt("Temp_percentage =" + c, Temp_percentage_accievement);
                }
            }
            if (c == 55 || c == 65 || c == 75 || c == 85 || c == 95)
            {
                if (PlayerPrefs.GetInt("TaskCompleted" + c) == 0)
                {
                    if (Target[c] != 0)
                    {
                        Temp_percentage_accievement = (Myrifle_kill * 100) / Target[c];
                    }
                    else
                    {
                        Temp_percentage_accievement = 0;
                    }
                    PlayerPrefs.SetInt("Temp_percentage =" + c, Temp_percentage_accievement);
                }

            }
            // AK47 kills count for indices 6–46. The M1911 stat counts for 56–96 in the next
            // block.
            if (c == 6 || c == 16 || c == 26 || c == 36 || c == 46)
            {
                if (PlayerPrefs.GetInt("TaskCompleted" + c) == 0)
                {
                    if (Target[c] != 0)
                    {
                        Temp_percentage_accievement = (Ak47_kill * 100) / Target[c];

                    }
                    else
                    {
                        Temp_percentage_accievement = 0;
                    }
                    PlayerPrefs.SetInt("Temp_percentage =" + c, Temp_percentage_accievement);
                }
            }
            if (c == 56 || c == 66 || c == 76 || c == 86 || c == 96)
            {
                if (PlayerPrefs.GetInt("TaskCompleted" + c) == 0)
                {
                    if (Target[c] != 0)
                    {
                        Temp_percentage_accievement = (M1911_kill * 100) / Target[c];
                    }
                    else
                    {
                        Temp_percentage_accievement = 0;
                    }
                    PlayerPrefs.SetInt("Temp_percentage =" + c, Temp_percentage_accievement);
                }

            }
            // MP5 kills count for indices 7–47. FNP kills count for 57–97 in the next block.
            if (c == 7 || c == 17 || c == 27 || c == 37 || c == 47)
            {
                if (PlayerPrefs.GetInt("TaskCompleted" + c) == 0)
                {
                    if (Target[c] != 0)
                    {
                        Temp_percentage_accievement = (MP5_Kill * 100) / Target[c];
                    }
                    else
                    {
                        Temp_percentage_accievement = 0;
                    }
                    PlayerPrefs.SetInt("Temp_percentage =" + c, Temp_percentage_accievement);
                }

            }
            if (c == 57 || c == 67 || c == 77 || c == 87 || c == 97)
            {
                if (PlayerPrefs.GetInt("TaskCompleted" + c) == 0)
                {
                    if (Target[c] != 0)
                    {
                        Temp_percentage_accievement = (FNP_Kill * 100) / Target[c];
                    }
                    else
                    {
                        Temp_percentage_accievement = 0;
                    }
                    PlayerPrefs.SetInt("Temp_percentage =" + c, Temp_percentage_accievement);
                }
            }
            if (c == 9 || c == 19 || c == 29 || c == 39 || c == 49 || c == 59 || c == 69 || c == 79 || c == 89 || c == 99)
            {
                if (PlayerPrefs.GetInt("TaskCompleted" + c) == 0)
                {
                    if (Target[c] != 0)
                    {
                        // The distance stat is compared with the goal in the same way. For
                        // example, 250 against 500 gives 50.
                        Temp_percentage_accievement = (distance_shot * 100) / Target[c];
                    }
                    else
                    {
                        Temp_percentage_accievement = 0;
                    }
                    PlayerPrefs.SetInt("Temp_percentage =" + c, Temp_percentage_accievement);
                }

            }

            #endregion

        }

        // Both lists are rebuilt together so their counts stay equal for LogItems.
        items.RemoveRange(0, items.Count);
        quest.Clear();

        totalquest = 0;
        // Recounted from zero on each Start. It ends as the number of unfinished quests at 100% or
        // more, which is the number ready to claim.
        PlayerPref.TotalQuest = 0;
        // A child matches only the next expected name. The rows must therefore sit in hierarchy
        // order as "quest1 (1)", "quest1 (2)" and so on without gaps, or every later row is
        // skipped. Row n maps to quest index n - 1.
        foreach (Transform child in transform)
        {
            if (child.name == "quest1 (" + (totalquest + 1) + ")")
            {
                int percentage;
                // Both branches read the same stored value. Only unfinished quests can add to the
                // ready count.
                if (PlayerPrefs.GetInt("TaskCompleted" + totalquest) == 0)
                {
                    percentage = PlayerPrefs.GetInt("Temp_percentage =" + totalquest);
                    if (percentage >= 100)
                    {
                        PlayerPref.TotalQuest++;
                    }
                }
                else
                {
                    percentage = PlayerPrefs.GetInt("Temp_percentage =" + totalquest);
                }
                quest.Add(child.gameObject);


                // No keeps the quest index so the claim data still points at the right quest after
                // sorting.
                items.Add(new QuestItem { No = totalquest, Percentage = percentage, Task = QuestTask[totalquest], medal = medal[totalquest] });


                totalquest++;
            }
        }


        // Highest percentage first. LINQ ordering is stable, so tied quests keep their hierarchy
        // order.
        items = items.OrderByDescending(w => w.Percentage).ToList();
        LogItems("Sorted");

        // The format pads to two digits, for example 5 becomes "05".
        TextTotalQuest.text = PlayerPref.TotalQuest.ToString("00");
    }

    /// <summary>
    /// Rebuilds the rows without recomputing any progress. Completed quests get -10 so they sink to
    /// the bottom and show as completed. PlayerPref.TotalQuest is not recounted here; its current
    /// value is only displayed.
    /// </summary>
    public void resetQuest()
    {



        items.RemoveRange(0, items.Count);
        quest.Clear();
        totalquest = 0;
        foreach (Transform child in transform)
        {
            if (child.name == "quest1 (" + (totalquest + 1) + ")")
            {
                int percentage;
                if (PlayerPrefs.GetInt("TaskCompleted" + totalquest) == 0)
                {
                    percentage = PlayerPrefs.GetInt("Temp_percentage =" + totalquest);

                }
                else
                {

                    // Below any value the progress loop writes, so LogItems treats the quest as
                    // completed.
                    percentage = -10;

                }
                quest.Add(child.gameObject);

                items.Add(new QuestItem { No = totalquest, Percentage = percentage, Task = QuestTask[totalquest], medal = medal[totalquest] });
                totalquest++;

            }
        }

        items = items.OrderByDescending(w => w.Percentage).ToList();
        LogItems("Sorted");

        TextTotalQuest.text = PlayerPref.TotalQuest.ToString("00");
    }

    /// <summary>
    /// Writes the sorted items into the rows by rank. Every row needs the children
    /// slider_percentage, Txt_percent, Completed, GOOD, Text_medal, Claim and Task, with No and
    /// Price under Claim. A missing one makes Find return null and the access that follows fails.
    /// </summary>
    private void LogItems(string title)
    {

        for (int a = 0; a < items.Count; a++)
        {
            // Resets every toggle to the in-progress layout first, so a row reused for a different
            // quest keeps no state from its earlier content.
            quest[a].transform.Find("slider_percentage").gameObject.SetActive(true);
            quest[a].transform.Find("Txt_percent").gameObject.SetActive(true);
            quest[a].transform.Find("Completed").gameObject.SetActive(false);
            quest[a].transform.Find("GOOD").gameObject.SetActive(false);
            quest[a].transform.Find("Text_medal").gameObject.SetActive(true);
            quest[a].transform.Find("Claim").gameObject.SetActive(false);
            quest[a].transform.Find("Txt_percent").GetComponent<Text>().text = items[a].Percentage + "%";
            quest[a].transform.Find("Text_medal").GetComponent<Text>().text = "+" + items[a].medal;

            GameObject cliam = quest[a].transform.Find("Claim").gameObject;
            // The quest index and medal reward are carried as Slider values on the Claim object.
            // Unity clamps Slider values to the slider's range, so the ranges must cover these
            // numbers.
            cliam.transform.Find("No").gameObject.GetComponent<Slider>().value = items[a].No;
            cliam.transform.Find("Price").gameObject.GetComponent<Slider>().value = items[a].medal;

            quest[a].transform.Find("slider_percentage").gameObject.GetComponent<Slider>().value = items[a].Percentage;
            quest[a].transform.Find("Task").gameObject.GetComponent<Text>().text = items[a].Task;
            // Three display states: at 100 or more the claim button replaces the progress bar;
            // from 0 to 99 the bar and percent text show; a negative value shows Completed and
            // GOOD and hides the medal text.
            if (items[a].Percentage >= 100)
            {
                quest[a].transform.Find("slider_percentage").gameObject.SetActive(false);
                quest[a].transform.Find("Txt_percent").gameObject.SetActive(false);
                quest[a].transform.Find("Claim").gameObject.SetActive(true);
            }
            else if (items[a].Percentage >= 0)
            {
                quest[a].transform.Find("Completed").gameObject.SetActive(false);
                quest[a].transform.Find("slider_percentage").gameObject.SetActive(true);
                quest[a].transform.Find("Txt_percent").gameObject.SetActive(true);
            }
            else
            {
                quest[a].transform.Find("slider_percentage").gameObject.SetActive(false);
                quest[a].transform.Find("Txt_percent").gameObject.SetActive(false);
                quest[a].transform.Find("Completed").gameObject.SetActive(true);
                quest[a].transform.Find("GOOD").gameObject.SetActive(true);
                quest[a].transform.Find("Text_medal").gameObject.SetActive(false);
            }




        }
    }
}
