using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows pet models on 2D screens: each slot index holds one model, whose camera view is the texture
/// handed back.
/// </summary>
public class GameMonoTools : MonoBehaviour
{
	private static GameMonoTools instance;

	private Dictionary<int, GameObject> models = new Dictionary<int, GameObject>();

	public static GameMonoTools Instance
	{
		get
		{
			if (instance == null)
			{
				GameObject go = new GameObject("GameMonoTools");
				DontDestroyOnLoad(go);
				instance = go.AddComponent<GameMonoTools>();
			}
			return instance;
		}
	}

	public Texture GetPetModelTexture(int index, string model)
	{
		GameObject old;
		if (models.TryGetValue(index, out old) && old != null)
		{
			Destroy(old);
		}
		GameObject pet = HxSingleton<HxIO>.Ins.LoadPet(model);
		pet.transform.parent = transform;
		models[index] = pet;

		Texture2D texture = new Texture2D(256, 256);
		texture.name = model;
		return texture;
	}
}
