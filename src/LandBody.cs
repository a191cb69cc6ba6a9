/*
 * At Start, gathers every MeshFilter and MeshRenderer under this object and adds each shared
 * material of those renderers to totalMat once per use, so a material shared by several renderers
 * appears more than once.
 */
using UnityEngine;
using System.Collections.Generic;

public class LandBody : MonoBehaviour {
	private MeshFilter[] totalMesh;
	private MeshRenderer[] totalRender;
	private List<Material> totalMat = new List<Material>();
			
	private void Start () {
		totalMesh = gameObject.GetComponentsInChildren<MeshFilter>();
		totalRender = gameObject.GetComponentsInChildren<MeshRenderer>();
		for(int i = 0 ; i < totalRender.Length ; i++){
			for(int j = 0 ; j < totalRender[i].sharedMaterials.Length ; j++){
				totalMat.Add(totalRender[i].sharedMaterials[j]);
			}
		}
	}
	
	private void OnDestroy () {
	}
}
