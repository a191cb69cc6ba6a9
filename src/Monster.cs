using UnityEngine;

/// <summary>
/// The pet's shell on the field: its anchors (CHARFRAME), body, shadow and HP bar, and how it
/// shows damage, heals and its fall.
/// </summary>
public class Monster : MonoBehaviour
{
	public enum DEADSHOW
	{
		NORMAL,
		CATCH,
	}

	public Ghost GHOST;
	public CharFrame CHARFRAME;
	public MonsterBody BODY;
	public BodyFrame BODYFRAME;
	public GameObject SHADOW;
	public MonInfo hpBar;
	public string Close_Attack_Str = string.Empty;
	public string Range_Attack_Str = string.Empty;
	public DEADSHOW DeadShow = DEADSHOW.NORMAL;
	public Echo DelaySystem = new Echo(Echo.THREAD.Single);

	void Update()
	{
		DelaySystem.Read();
	}

	public void RefrashHp()
	{
		hpBar.RefrashHp(GHOST.Copy.hp);
	}

	public void RefrashEnhance()
	{
		hpBar.RefrashEnhance(GHOST.Copy.pe, GHOST.Copy.pi);
	}

	public void RefrashAllValue()
	{
		RefrashHp();
		RefrashEnhance();
	}

	public void DamagePresentProcess(DAMAGE damage)
	{
		HxSingleMono<WordLayer>.Ins.ShowDamage(CHARFRAME.HeadUp, damage);
		RefrashHp();
		if (GHOST.Alive == false)
		{
			if (DeadShow == DEADSHOW.CATCH)
			{
				Weak();
			}
			else
			{
				Dead();
			}
		}
	}

	public void HealPresentProcess(HEAL heal)
	{
		HxSingleMono<WordLayer>.Ins.ShowHeal(CHARFRAME.HeadUp, heal);
		RefrashHp();
	}

	/// <summary>
	/// Down but left on the field, to be caught.
	/// </summary>
	public void Weak()
	{
		hpBar.Offline();
	}

	public void Dead()
	{
		hpBar.Offline();
		gameObject.SetActive(false);
	}

	/// <summary>
	/// Bosses (monstType 4 and up) stand larger.
	/// </summary>
	public void CheckScale(int monstType)
	{
		ChangeScale(monstType >= 4 ? 1.5f : 1f);
	}

	public void ChangeScale(float scale)
	{
		transform.localScale = Vector3.one * scale;
	}

	public void MoveToBoard(Evn.Call msg)
	{
		transform.position = GHOST.BOARD.transform.position;
		if (msg != null)
		{
			msg();
		}
	}

	public void Delete()
	{
		Destroy(gameObject);
	}
}
