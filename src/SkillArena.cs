/*
 * Positions a skill camera through SmoothFollow and SmoothLookAt components. StartLookAtTarget
 * must run first: it spawns a copy of objPrefab under the chosen monster and points the follow at
 * it. The other Look methods retarget or reshape the follow, and several of them reuse the spawned
 * copy. Update jitters the camera object while shake is set, and ShakeCamera turns this on for 0.3
 * seconds.
 */
using UnityEngine;

/**
 * Changes the camera's target and controls its moving for stage skills.
 * 
 * */
public class SkillArena : HxSingleMono<SkillArena> 
{
	public Camera SkillCamera;
	public SmoothFollow follow;
	public SmoothLookAt lookAt;
	public GameObject camObj;//摄像机所指向必须游戏物体

	public GameObject selfCenter;//自己的战斗部队的位置
	public GameObject monsterCenter;//敌人的战斗部队的位置
	public GameObject monsterPos;
	public GameObject monsterLocatation;
	
	public GameObject mainObj;//正在操作的怪兽
	public GameObject objPrefab;//怪兽筹装操作的怪兽实例
	
	public GameObject lookAtObj;//准备使用技能的怪兽的位置、
	public GameObject lookAtMonsterObj;//对当前站位置的敌人所用看向的位置
	public GameObject lookAtMonsterObjFar;
	public GameObject arena;//技能发出时的环境
	public GameObject startPos;//摄像机开始的位置
	public GameObject attackPos;//敌人的中心位置
	public bool shake;
	public float val = 5;//摄像机摇动的值
	
	public bool ifUse = true;//=true的时候使用camera组件
	
	public void StartLookAtTarget(GameObject obj)//准备使用技能时摄像机应该关注技能使用者
	{
		val = 3;
		camObj.transform.position = startPos.transform.position;
		mainObj = obj;
		// From here on, objPrefab refers to the new instance, which LookAtMonsterFromSelf,
		// LookAtTarget and NearAttack later move, look at or follow.
		objPrefab = (GameObject)Instantiate(objPrefab);
		objPrefab.transform.parent = mainObj.transform;
		objPrefab.transform.localRotation = Quaternion.identity;
		objPrefab.transform.localPosition = new Vector3(0, 7f, 0);
		objPrefab.transform.Rotate(0, 200f, 0);
		
		follow.target = objPrefab.transform;
		follow.height = 3;
		follow.distance = 20;
		follow.startDis = 5f;
		follow.rotationDamping = 3;
		follow.heightDamping = 2;
		shake = true;
	}
	
	public void SetToAnchor(Vector3 Pos)//游戏布阵空间
	{
		transform.position = Pos;
	}
	
	public void LookAtSelfTeamFromMonster()//战斗中从对方看向自己的团队
	{
		follow.target = monsterPos.transform;//只有跟随
		follow.distance = 25;
		follow.height = 5;
		follow.startDis = 6;
		shake = false;
	}

	void LateUpdate() 
	{
	}

	public void LookAtMonsterFromSelf()
	{
		objPrefab.transform.localPosition=new Vector3(0, 8.0f , 0);
		objPrefab.transform.localRotation = Quaternion.identity;
		objPrefab.transform.Rotate(0, -8.0f, 0);

		follow.distance = 15.0f;
		follow.height = 4f;
		follow.rotationDamping = 10;
		shake = false;
	}
	
	
	public void LookAtTarget()
	{
		Debug.Log("Look At");
		// Clearing the follow target leaves the camera at lookAtObj while the look-at component
		// turns it toward the spawned copy.
		follow.target = null;
		camObj.transform.position = lookAtObj.transform.position;
		lookAt.target = objPrefab.transform;
		shake = false;
	}
	
	
	public void StopLookAtTarget()
	{
		lookAt.target = null;
		shake = false;
		follow.target = null;
	}
	
	
	public void LookAtMonster() //战斗中从自己看向对手的一个怪兽
	{	
		lookAt.target = null;
		follow.target = lookAtMonsterObj.transform;
		follow.distance = 20;
		follow.height = 3;
		shake =false;
		lookAt.target = null;
	}
	
	public void LookAtMonsterFar()
	{
		lookAt.target = null;
		follow.target = lookAtMonsterObjFar.transform;
		follow.distance = 4;
		follow.height = 2;
		shake =false;
		follow.heightDamping = 20;
		follow.rotationDamping = 5;
	}
	
	//靠近敌人发出局部技能
	public void NearAttack()
	{
		Debug.Log("Fuck Kellan!!!!!!!!!!!!!!!!!!!!!!!");
		shake =false;
		lookAt.target = null;
		follow.target = objPrefab.transform;
		follow.distance = 12.0f;
		follow.Rotate = 0;
		follow.heightDamping = 20;
		follow.rotationDamping = 5;
	}

	public void ArenaAppear()
	{
		arena.SetActive(true);
		camObj.SetActive(true);
	}
	
	public void ArenaDisAppear()
	{
		arena.SetActive(false);
		camObj.SetActive(false);
	}
	
	void Update()
	{
		if(shake)
		{
			// The sign flips every frame and the value is added on all three axes. With val at 3
			// after StartLookAtTarget, the offset swings between -3 and 0 on x, y and z.
			val = val*-1;
			camObj.transform.localPosition += new Vector3(val, val, val);
		}
	}
	
	public void ShakeCamera()
	{
		shake = true;
		// ShakeStop is looked up by name through Invoke, so renaming that method stops the shake
		// from ending.
		Invoke("ShakeStop" , 0.3f);
	}
	
	public void ShakeStop()
	{
		shake = false;
	}
}
