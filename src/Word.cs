/*
 * Floating word label. Show and ShowBig set the text at a fixed scale of 100 or 128, and SetBG
 * picks or hides the background. LateUpdate calls Hide once Timer.Count(2) reports true, and Hide
 * destroys the object 2 seconds later.
 */
using UnityEngine;

public class Word : MonoBehaviour {
	
	public TweenPosition PositionTweener;
	public TweenScale    ScaleTweener;
	public TweenColor    ColorTweener;
	
	public Texture[]     Tex;
	public UITexture     MainBG;
	public UILabel       LB_Damage;
	
	Ticker Timer=new Ticker();
	
	void Start(){
		
	}
	
	public bool Auto=false;
	public void LateUpdate(){
		if(Timer.Count(2)==true){
			Hide();
		}
	}
	
	public void Show(){
		
	}
	
	public void SetBG(int Index){
		// A negative index makes the background fully transparent and leaves its texture
		// unchanged.
		if(Index<0){
			MainBG.color=new Color(1, 1, 1, 0);	
			return;
		}
		
		MainBG.color=new Color(1, 1, 1, 1);
		MainBG.mainTexture=Tex[Index];
	}
	
	public void SetScale(float Percent){
		// Scales relative to the current size, so two calls with 0.5 leave a quarter; a later Show
		// or ShowBig resets the scale.
		Vector3 Size=LB_Damage.transform.localScale;
		LB_Damage.transform.localScale=Size*Percent;
	}
	
	public void SetWord(string word){
		LB_Damage.text=word;
	}
	
	public string Descript="";
	
	public void Show(string Str){
		Scale(new Vector3(100, 100, 1));
		LB_Damage.text=Str;
		Show();
	}
	
	public void ShowBig(string Str){
		Scale(new Vector3(128, 128, 1));
		LB_Damage.text=Str;
		Show();
	}
	
	public void SetTo(Vector3 POS){
		this.transform.position=POS;
	}
	
	void Scale(Vector3 Size){
		LB_Damage.transform.localScale=Size;
	}
	
	public void Hide(){
		Destroy(this.gameObject,2f);
	}
}
