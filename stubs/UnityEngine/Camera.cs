// Stand-in for Unity's Camera: a plain projection of one world unit to one pixel, centred on the
// screen, so world and screen points convert both ways.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float orthographicSize = 1f;
		public float pixelWidth { get { return Screen.width; } }
		public float pixelHeight { get { return Screen.height; } }

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 local = position - transform.position;
			return new Vector3(local.x + Screen.width / 2f, local.y + Screen.height / 2f, local.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return transform.position + new Vector3(position.x - Screen.width / 2f, position.y - Screen.height / 2f, position.z);
		}
	}
}
