public class ClientCardCtrl
{
	public string name;
	public string icon;
	public int quality;
	public int strength;
	public int intelligence;
	public int artifice;
	public string model;
	public int tinySpot;
	public string secondDayDrop;
	public string[] skillId;
}
