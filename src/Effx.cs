using UnityEngine;

namespace Bowhead.Actor
{
	/// <summary>
	/// The visual of a status effect (prefabs under Hry/Motion/Eff/), attached to a pet's shell.
	/// </summary>
	public class Effx : MonoBehaviour
	{
		public Eff CurrentEff;

		public void ActionOn(Monster mon)
		{
			transform.parent = mon.transform;
			transform.localPosition = Vector3.zero;
			gameObject.SetActive(true);
		}

		public void Explow()
		{
			ParticleSystem[] parts = GetComponentsInChildren<ParticleSystem>();
			for (int i = 0; i < parts.Length; i++)
			{
				parts[i].Play();
			}
		}

		public void Delete()
		{
			Destroy(gameObject);
		}

		public void Delete(float time)
		{
			Destroy(gameObject, time);
		}
	}
}
