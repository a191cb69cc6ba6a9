public class ClientCardCtrl
{
	public string name;
	public string model;
	public string icon;
	public int quality;
	public int strength;
	public int intelligence;
	public int artifice;
	public int nature;
	public string[] skillId;
	public int tinySpot;
	public string secondDayDrop;
}
