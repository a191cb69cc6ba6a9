/// <summary>
/// One line of a talk: npcId "0" is the player, "Npc_..." a portrait, any other id a pet card.
/// </summary>
public class ClientDialogCtrl
{
	public string npcId;
	public string npcName;
	public string info;
}
