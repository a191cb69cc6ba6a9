/*
 * One land segment that, at Start, loads the model named by NameStr as a child, scaled to Size and
 * placed at Offset from the frame, and then requests the scene light map. ExecuteInEditMode makes
 * this run in the editor too.
 */
using UnityEngine;

[ExecuteInEditMode]
public class LandFrame : MonoBehaviour {
	public LandBody CurrentBody=null;
	public string NameStr="";
	public Transform PathAnchor;
    public Transform NpcAnchor;
    public Transform PlayerPartyAnchor;
    public Transform EnemyPartyAnchor;

    public Vector3 Offset=Vector3.zero;
	public Vector3 Size=new Vector3(100, 100, 100);
	public bool Load=false;
	public bool IfCheckLightMap=true;
	
	void Update(){
		if(Input.GetKeyDown(KeyCode.L)) 
		{
			AddMod();	
		}
	}
	
	void Start(){
		AddMod();
		CheckLightMap();
	}
	
	public void AddMod(){
		// Loads the land model once; later calls (also the L key) find CurrentBody set and load nothing.
		if(CurrentBody==null){
			GameObject go=HxSingleton<HxIO>.Ins.LoadLand(NameStr);
			CurrentBody=go.GetComponent<LandBody>();
			go.name=NameStr;
			go.transform.parent=transform;
			go.transform.localScale=Size;
			go.transform.position=transform.position+Offset;
		}
	}
	
	private void CheckLightMap(){
		// The controller's flag lets only the first frame that reaches this point start the
		// light-map coroutine; without a LandController instance nothing is loaded.
		if(HxSingleMono<LandController>.Ins!=null){
			if(HxSingleMono<LandController>.Ins.IsLightMapped==false){
				HxSingleMono<LandController>.Ins.IsLightMapped=true;
				StartCoroutine(PELTERIA_Helper.YieldLoadCurrentSceneLightMap(NameStr));
			}
		}
	}
}
