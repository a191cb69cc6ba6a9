/// <summary>
/// Told when a talk has ended, with the quest id it was started for (empty for none).
/// </summary>
public delegate void DialogueOverCallBack(string questId);
