/// <summary>
/// One quest row: the task index, its percentage, its text and its medal reward.
/// </summary>
public class QuestItem
{
    public int No { get; set; }
    public int Percentage { get; set; }
    public string Task { get; set; }
    public int medal { get; set; }
}
