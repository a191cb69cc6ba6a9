/// <summary>
/// The game's single row of settings.
/// </summary>
public class ClientBaseConfigCtrl
{
	/// <summary>The cards a new player chooses the first pet from.</summary>
	public string[] pet_born_candidate;
}
