/*
 * Keeps the last instance to wake in instance; SavePlayerPos writes the object's position to
 * PlayerPrefs without calling PlayerPrefs.Save.
 */
using UnityEngine;

public class PlayerMoveCtrl : MonoBehaviour
{
	public static PlayerMoveCtrl instance;

	private void Awake()
	{
		instance = this;
	}

	public void SavePlayerPos()
	{
		Vector3 pos = transform.position;
		PlayerPrefs.SetFloat("PlayerPosX", pos.x);
		PlayerPrefs.SetFloat("PlayerPosY", pos.y);
		PlayerPrefs.SetFloat("PlayerPosZ", pos.z);
	}
}
