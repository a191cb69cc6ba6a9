/*
 * Health bar that follows a target on screen. Online arms it, Show displays it only while it is
 * armed, and LateUpdate repositions it through UIProjecter while both flags are set. Reset and
 * RefrashHp fill the sprite with Current over Max, and RefrashEnhance drives the two EnhanInfo
 * labels.
 */
using UnityEngine;

public class MonInfo : MonoBehaviour {
	
	public GameObject TRoot;
	public UILabel    NameStr;
	public UISprite   Sp;
	public UITexture  Bar;
	public Transform  LockTarget;
	
	public bool       Active=false;
	public bool       Action=false;
	
	public EnhanInfo[]  INFO;
	public GameObject Eff;
	Vector3 Anchor=new Vector3(72, 0, 0);
	Vector3 EffOffset=new Vector3(20, 0, 0);
	float    Max;
	float    Current;
	
	void Start(){
		
	}
	
	public void LaunchEff(Vector3 Pos){
	}
	
	void LateUpdate(){
		if(Active==true && Action==true){
			this.transform.position=HxSingleMono<UIProjecter>.Ins.Calculate(LockTarget);
		}
	}
	
	public float MaxValue{
		get{
			return Max;	
		}
	}
	
	public void Reset(float Value){
		Max=Value;
		Current=Value;
		ChangeBar(Current/Max);
		RefrashEnhance(0,0);
	}
	
	/// <summary>
	/// For example, Max 1000 and Value 250 give a fill of 0.25.
	/// </summary>
	public void RefrashHp(float Value){
		Current=Value;
		ChangeBar(Current/Max);
	}
	
	public void RefrashEnhance(int Dam, int Def){
		INFO[0].ChangeValue(Dam);
		// INFO[0] is updated first so that its Visible reflects the new damage value. While that
		// label is shown, the defence label plays its move-away tween.
		if(INFO[0].Visible)
		{
			INFO[1].MoveAway();
			INFO[1].ChangeValue(Def);
		}else{
			INFO[1].Stand ();
			INFO[1].ChangeValue(Def);
		}
	}
	
	void ChangeBar(float Percent){
		Sp.fillAmount=Percent;	
	}
	
	public void Online(){
		Active=true;
	}
	
	public void Offline(){
		Active=false;
		Hide();
	}
	
	public void Show(){
		if(Active==true){
			Action=true;
			TRoot.SetActive(true);
		}
	}
	
	public void Hide(){
		Action=false;
		TRoot.SetActive(false);
	}
	
	void OnDestroy(){
		Sp=null;
	}
}
