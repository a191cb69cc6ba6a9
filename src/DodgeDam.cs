/*
 * Dodge popup that ignores the passed text and only sets Visible, starting its Word2D lifetime.
 */
using UnityEngine;

public class DodgeDam : Word2D {
	public override void LockTo(Transform target){
		TARGET=target;
	}
	
	public override void Show(string str){
		Visible=true;
	}
}
