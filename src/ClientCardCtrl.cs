public class ClientCardCtrl
{
	public string name;
	public string model;
	public string icon;
	public int tinySpot;
	public string secondDayDrop;
}
