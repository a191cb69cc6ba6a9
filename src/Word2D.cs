/*
 * Base for floating popups. Once a subclass sets Visible, Update follows TARGET's projected
 * position plus Offset. When Timer.Count(LifeTime) reports true, it hides the popup and destroys
 * the object one second later.
 */
using UnityEngine;

public class Word2D : MonoBehaviour {
	public bool Visible=false;
	public Transform TARGET;
	public float LifeTime=2f;
	Ticker Timer=new Ticker();
	public Vector3 Offset=Vector3.zero;
	void Update(){
		if(Visible==true){
			if(TARGET!=null){
				transform.position=HxSingleMono<UIProjecter>.Ins.Calculate(TARGET)+Offset;
			}
			
			if(Timer.Count(LifeTime)==true){
				Visible=false;
				Delete();
			}
		}
	}
	
	public virtual void Delete(){
		Destroy(this.gameObject,1);
	}
	
	public virtual void Run(){
		
	}
	
	public virtual void LockTo(Transform target){
		
	}
	
	public virtual void Show(string str){
		
	}
}
