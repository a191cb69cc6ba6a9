/*
 * Spawns Word2D popups from the pWord2D prefabs under TRoot. CheckNumerical filters a Numerical by
 * Type and then picks the prefab and text by Style, while the Show methods take a damage, heal or
 * enhance value directly. Each popup gets its text and then its target, and from then on Word2D
 * moves and removes it.
 */
using UnityEngine;
using System.Collections.Generic;

public class WordLayer : HxSingleMono<WordLayer> {
	public GameObject TRoot;
	public List<GameObject> pWord2D=new List<GameObject>();
	
	Word2D CurrentWord2D;
	
	public void CheckNumerical(Transform Trans, Numerical num){
		PresentVALUE(Trans, num);
	}
	
	//狀態參數 Numerical.Type
	private void PresentVALUE(Transform target, Numerical VALUE){
		switch(VALUE.type){
			case Numerical.Type.DamEnhance:
			break;
			case Numerical.Type.DefEnhance:
			break;
			case Numerical.Type.HP:
				CheckStyle(target, VALUE);
			break;
			case Numerical.Type.Draw:
				CheckStyle(target, VALUE);
			break;
			case Numerical.Type.Dot:
				CheckStyle(target, VALUE);
			break;
			case Numerical.Type.Damage:
				CheckStyle(target, VALUE);
			break;
		}
	}
	
	//顯示類型
	public void CheckStyle(Transform target, Numerical VALUE){
		// Prefab slots: 0 normal, 1 dodge, 2 critical, 3 block, 4 heal. For example, Value 12
		// reads "-12", "12!" or "+12". Good and Bad have no case and create nothing.
		switch(VALUE.style){
			case Numerical.Style.Normal:
				CurrentWord2D=CopyWord2D(pWord2D[0]);
				CurrentWord2D.Show("-"+VALUE.Value);
				CurrentWord2D.LockTo(target);
				break;
			case Numerical.Style.Dodge:
				CurrentWord2D=CopyWord2D(pWord2D[1]);
				CurrentWord2D.Show("");
				CurrentWord2D.LockTo(target);
				break;
			case Numerical.Style.Criticl:
				CurrentWord2D=CopyWord2D(pWord2D[2]);
				CurrentWord2D.Show(VALUE.Value+"!");
				CurrentWord2D.LockTo(target);
				break;
			case Numerical.Style.Block:
				CurrentWord2D=CopyWord2D(pWord2D[3]);
				CurrentWord2D.Show("-"+VALUE.Value);
				CurrentWord2D.LockTo(target);
				break;
			case Numerical.Style.Heal:
				CurrentWord2D=CopyWord2D(pWord2D[4]);
				CurrentWord2D.Show("+"+VALUE.Value);
			    CurrentWord2D.LockTo(target);
				break;
		}
	}
	
	/// <summary>
	/// Each copy starts at TRoot's local origin, and CurrentWord2D keeps only the latest one.
	/// </summary>
	public Word2D CopyWord2D(GameObject GO){
		GameObject go=(GameObject)(GameObject.Instantiate(GO));
		go.transform.parent=TRoot.transform;
		go.transform.localPosition=Vector3.zero;
		return go.GetComponent<Word2D>();
	}
	
		
	public void ShowDamage(Transform target, DAMAGE Damage){
		// The prefab index is Damage.type cast to int, so the enum order has to line up with the
		// pWord2D slots.
		CurrentWord2D=CopyWord2D(pWord2D[(int)Damage.type]);

        // Anything that casts to 0 or less is shown as 1, so every damage popup reads at least
        // "-1".
        int Dam=(int)Damage.Value;
        if(Dam<=0)
            Dam=1;

		CurrentWord2D.Show("-"+Dam);
		CurrentWord2D.LockTo(target);
	}
	
	public void ShowHeal(Transform target, HEAL heal){
		CurrentWord2D=CopyWord2D(pWord2D[4]);
		
		CurrentWord2D.Show("+"+(int)heal.Value);
		CurrentWord2D.LockTo(target);
	}
	
	public void ShowDamEnhance(Transform target, int Value){
		CurrentWord2D=CopyWord2D(pWord2D[5]);
		// Uses slot 5, and slot 6 for defence. No sign is added, so only negative values carry
		// one.
		CurrentWord2D.Show(Value.ToString());
		CurrentWord2D.LockTo(target);
	}
	
	public void ShowDefEnhance(Transform target, int Value){
		CurrentWord2D=CopyWord2D(pWord2D[6]);
		CurrentWord2D.Show(Value.ToString());
		CurrentWord2D.LockTo(target);
	}
	
	public void Close(){
		this.gameObject.SetActive(false);
	}
	
	public void Open(){
		this.gameObject.SetActive(true);
	}
}
