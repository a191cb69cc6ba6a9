/*
 * Builds the level out of LandFrame prefabs named after the stage's CJID. Awake clears the stage
 * light-map flag and falls back to CJ1001 when no CJID is set. Update calls DelaySystem.Read every
 * frame. AddLand chains frames so that NewLand is the latest and BattleLand the one before it.
 */
using UnityEngine;

public class LandController : HxSingleMono<LandController>{
	public bool IsLightMapped=false;
	
	LandFrame NewLand;
	LandFrame BattleLand;
	public Vector3 Range=new Vector3(0, 0, 91);
	
	public LandFrame NEWLAND
	{
		get{
			return NewLand;	
		}
	}
	
	public LandFrame BATTLELAND{
		get{
			return BattleLand;	
		}
	}
		
	
	public Echo DelaySystem=new Echo(Echo.THREAD.Single);
	
	void Awake(){
		HxSingleton<Stage>.Ins.LightMapped=false;
		CheckMapInfo();
	}
	
	void Start(){
		if(GameUI_MainManager.uiManager!=null){
			GameUI_MainManager.uiManager.HideAllLobby();
		}
	}
	
	void Update(){
		DelaySystem.Read ();
	}
	
	public void CheckMapInfo(){
		if(HxSingleton<Stage>.Ins.CJID==null || HxSingleton<Stage>.Ins.CJID==string.Empty){
            HxSingleton<Stage>.Ins.CJID="CJ1001";
		}
	}

    /// <summary>
    /// 單一Frame
    /// contor+scene
    /// </summary>
	public void SingleLand(){
		// Does nothing once any land exists. The fixed frame sits at the controller's origin and
		// serves as both lands.
		if(NewLand==null){
			GameObject go=HxSingleton<HxIO>.Ins.LoadLandFrame("Frame_CJ1012");
			go.transform.parent=transform;
			go.transform.localPosition=Vector3.zero;
			NewLand=go.GetComponent<LandFrame>();
		    BattleLand=NewLand;
		}
	}
	
	public void StartLand(){
		AddLand();
	}
		
	public void Create(int Count){
		for(int i=0 ; i < Count ; i++){
			AddLand();
		}
	}
	
	public void CreateLand(int Count,string Name){
		// CJID is set first because AddLand builds the prefab name from it.
		HxSingleton<Stage>.Ins.CJID=Name;
		for(int i=0 ; i < Count ; i++){
			AddLand();
		}
	}
	
	public void AddLand(){
		GameObject go=HxSingleton<HxIO>.Ins.LoadLandFrame("Frame_"+HxSingleton<Stage>.Ins.CJID);
		go.transform.parent=transform;
		LandFrame next=go.GetComponent<LandFrame>();
		// For example, three calls place frames at the controller position and then 91 and 182
		// further along z, leaving BattleLand on the second frame and NewLand on the third.
		if(NewLand==null){
			next.transform.position=transform.position;
			BattleLand=next;
		    NewLand=next;
		}else{
			next.transform.position=NewLand.transform.position+Range;
			BattleLand=NewLand;
			NewLand=next;
		}
	}
	
	public void Show(){
		gameObject.SetActive(true);	
	}
	
	public void Hide(){
		gameObject.SetActive(false);	
	}
}
