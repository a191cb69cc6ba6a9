/*
 * Critical-hit popup that shows the given text and, by setting Visible, starts its Word2D
 * lifetime.
 */
using UnityEngine;

public class CriticlDam : Word2D {
	public UILabel          TEXT;
	public override void LockTo(Transform target){
		TARGET=target;
	}
	
	public override void Show(string str){
		TEXT.text=str;
		Visible=true;
	}
}
