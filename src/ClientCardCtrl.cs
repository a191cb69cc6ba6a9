/// <summary>
/// One card row: display data, base stats, level cap and the skill and luck ids; skillId and luck
/// start as empty arrays rather than null.
/// </summary>
public class ClientCardCtrl
{
	public string name;
	public string model;
	public string icon;
	public int quality;
	public int strength;
	public int intelligence;
	public int artifice;
	public int tinySpot;
	public string secondDayDrop;
	public string desc;
	public int attack;
	public int hp;
	public int attackType;
	public int nature;
	public int maxLevel;
	public string[] skillId = new string[0];
	public string[] luck = new string[0];
}
