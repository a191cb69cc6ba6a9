/*
 * Drives a two-level camera rig. This transform is the root and is moved by RootMoveHandle.
 * CameraTRoot is the handle: CameraMoveHandle moves its local position, and it is turned to face
 * Focus. Each frame Update reads EchoSystem, advances both move handles, then aims the handle. The
 * mode methods snap the handle to one preset local position and glide it to another. CloseFocus
 * and SkillFocusOver are a pair: the first swaps Focus and moves the root, the second restores
 * DefaultFocus and the root position saved in TRootPos.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// ExecuteInEditMode makes Update run in the editor as well, so the move handles and the look-at
/// also act outside play mode.
/// </summary>
[ExecuteInEditMode]
public class Camera3D : HxSingleMono<Camera3D> 
{
    public MoveComponent RootMoveHandle = new MoveComponent();
    public MoveComponent CameraMoveHandle = new MoveComponent();
    public TrackMovement Shocker;

    public Transform CameraTRoot;           //摄像机手柄
    public Transform DefaultFocus;          //默认焦点
    public Transform Focus;                 //视线焦点

    /// <summary>
    /// Set by MoveTo and LocatTo. SkillFocusOver puts the root back here after CloseFocus has moved
    /// it elsewhere.
    /// </summary>
    public Vector3 TRootPos = Vector3.zero;
    private bool IsFocuse = false;
    public GameObject Ground = null;      //代替场地

    float ActionTime = 1.0f;
    /// <summary>
    /// When false, CloseFocus and SkillFocusOver return at once and leave focus, UI and positions
    /// untouched.
    /// </summary>
    public bool UseFocuse
    {
        get { return IsFocuse; }
        set { IsFocuse = value; }
    }

    //场上位置
    Echo EchoSystem = new Echo(Echo.THREAD.Single);
    /// <summary>
    /// Preset local positions for CameraTRoot, used as start and end points by the mode methods
    /// below.
    /// </summary>
    Vector3 OpPos = new Vector3(20, 40, -40);
    Vector3 SearchPos = new Vector3(40, 80, -40);
    Vector3 ContactPos = new Vector3(0, 80, -65);
    Vector3 BattlePos = new Vector3(0, 70, -50);
    List<Vector3> ActionQueue = new List<Vector3>();
    List<float> TimeQueue = new List<float>();

    //巡航参数
    Vector3 CloseStartPos = new Vector3(0, 40, -25);
    /// <summary>
    /// CloseFocus snaps the handle to CloseStartPos and glides it to here, which drops it 15 units
    /// in y (40 to 25) with x and z unchanged.
    /// </summary>
    Vector3 ClosePos = new Vector3(0, 25, -25);

	/// <summary>
	/// LookAt runs last so the aim uses the positions the two move handles reached this frame.
	/// </summary>
	public void Update () 
    {
        EchoSystem.Read();
        RootMoveHandle.Update();
        CameraMoveHandle.Update();
        LookAt();
	}
    
    void Start()
    {
        // Whatever Focus holds at Start becomes the focus that SkillFocusOver restores.
        DefaultFocus = Focus;
    }

    public void MoveTo(Vector3 Pos, Evn.Call msg)
    {
        // TRootPos takes the destination at once, before the move has finished.
        TRootPos = Pos;
        
        RootMoveHandle.WhenOverCall.TempLink(msg);
        RootMoveHandle.MoveTo(transform, Pos, 50);
    }

    /// <summary>
    /// Unlike MoveTo, places the root instantly, with no movement and no callback.
    /// </summary>
    public void LocatTo(Vector3 Pos)
    {
        TRootPos = Pos;
        transform.position = Pos;
    }

    public void RotateYTo(float Angle)
    {
        transform.localRotation = Quaternion.Euler(new Vector3(0, Angle, 0));
    }

    void SetCameraHandleTo(Vector3 Pos)
    {
        CameraTRoot.localPosition = Pos;
    }

    /// <summary>
    /// Snaps the handle to OpPos and glides it to SearchPos at speed 50. It is skipped when the
    /// handle already sits exactly at SearchPos.
    /// </summary>
    public void OpMode(float mTime = 0f)
    {
        if (CameraTRoot.localPosition != SearchPos)
        {
            SetCameraHandleTo(OpPos);
            CameraMoveHandle.MoveTo(CameraTRoot, SearchPos, 50);
        }
    }

    /// <summary>
    /// Like OpMode, but starts from BattlePos and moves at speed 100.
    /// </summary>
    public void SearchMode(float mTime)
    {
        if (CameraTRoot.localPosition != SearchPos)
        {
            SetCameraHandleTo(BattlePos);
            CameraMoveHandle.MoveTo(CameraTRoot, SearchPos, 100);
        }
    }

    /// <summary>
    /// Snaps to SearchPos and glides to ContactPos, unless the handle already sits exactly at
    /// ContactPos.
    /// </summary>
    public void ContactMode(float mTime = 0f)
    {
        if (CameraTRoot.localPosition != ContactPos)
        {
            SetCameraHandleTo(SearchPos);
            CameraMoveHandle.MoveTo(CameraTRoot, ContactPos, 100);
        }
    }

    /// <summary>
    /// Has no snap and no check, so the glide to BattlePos starts from wherever the handle
    /// currently is.
    /// </summary>
    public void BattleMode(float mTime = 0f)
    {
        CameraMoveHandle.MoveTo(CameraTRoot, BattlePos, 50);
    }  

    //大招
    public void CloseFocus(Vector3 RootPos, Transform target)
    {
        if (!UseFocuse)
        {
            return;
        }

        if (Ground != null)
        {
        }
        
        // The pet info layer is hidden during the close-up; SkillFocusOver shows it again.
        HxSingleMono<PetInfoLayer>.Ins.Hide();

        Focus = target;
        transform.position = RootPos;

        SetCameraHandleTo(CloseStartPos);
        CameraMoveHandle.MoveTo(CameraTRoot, ClosePos, 40);
    }

    //大招结束
    public void SkillFocusOver()
    {
        if (!UseFocuse)
        {
            return;
        }
        if (Ground != null)
        {
        }
        HxSingleMono<PetInfoLayer>.Ins.Show();
        Focus = DefaultFocus;

        // Restores the battle framing by snapping both the handle and the root, with no glide.
        SetCameraHandleTo(BattlePos);
        transform.position = TRootPos;
    }

    private void LookAt()
    {
        // With a null Focus the handle keeps its last rotation.
        if (Focus != null)
        {
            CameraTRoot.LookAt(Focus, Vector3.up);
        }
    }

    public void Shock()
    {
        Shocker.Go();
    }

    public void Close()
    {
        CameraTRoot.gameObject.SetActive(false);
    }

    public void Open()
    {
        CameraTRoot.gameObject.SetActive(true);
    }
}
