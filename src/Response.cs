/// <summary>
/// A server reply: an error code, a message, and a JSON value that the handlers parse.
/// </summary>
public class Response
{
	public int error;
	public string msg;
	public string value;
}
