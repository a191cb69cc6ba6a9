/// <summary>
/// A charge row type that declares no fields.
/// </summary>
public class ClientChargeCtrl
{
}
