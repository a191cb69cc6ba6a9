/// <summary>
/// The one-shot hit of a basic attack (Fc_0): the damage effect Eff_20.
/// </summary>
public class Eff_0 : Eff_20
{
}
