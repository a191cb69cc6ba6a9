using UnityEngine;

public class CreatRoleSystem : MonoBehaviour
{
    public static CreatRoleSystem Instance;

    public Transform ts_Title;
    public CreatRoleStepBase CurrentStep;
    public GameObject movie;

    private string RoleName = string.Empty;
    private int sex;
    private int roleId = 1;
    public string NickName { get { return RoleName; } }

    void Awake()
    {
        Instance = this;
        // Subscribed here and removed in SetNameOK, so the callback fires at most once per naming.
        LoginCtrl.setNameOKCallback += SetNameOK;
    }

    void Start()
    {
        TitleFadeCameraCtrl.Instance.FadeOutTitleCamera();
        // The first step is entered by hand; later steps are entered through GoNextStep.
        CurrentStep.DoBeforeEntering();
        // GetComponentsInChildren includes ts_Title itself, so the whole title tree is hidden.
        Transform[] titleParts = ts_Title.GetComponentsInChildren<Transform>();
        foreach (Transform part in titleParts)
        {
            part.gameObject.SetActive(false);
        }
    }

    void LateUpdate()
    {
        // After the last step CurrentStep is null and there is nothing left to run.
        if (CurrentStep == null)
        {
            return;
        }
        // Act runs every frame before the check, so a step that sets isOver inside Act advances in
        // the same frame.
        CurrentStep.Act();

        if (CurrentStep.isOver)
        {
            // GoNextStep must run before CurrentStep is reassigned, because it cleans up the old
            // step and enters the new one.
            CurrentStep.GoNextStep();

            // After the last step this becomes null, which ends the chain.
            CurrentStep = CurrentStep.NextStep;
        }
    }

    /// <summary>
    /// 鼠标点击下一步
    /// </summary>
    public void GoNextStep()
    {
        // LateUpdate leaves the step and moves CurrentStep on, once.
        CurrentStep.isOver = true;
    }
    /// <summary>
    /// 保存角色信息 姓名、性别等
    /// </summary>
    /// <param name="name"></param>
    /// <param name="sex"></param>
    public void SaveRoleInfo(string name, int sex, int roleid)
    {
        this.RoleName = name;
        this.sex = sex;
        this.roleId = roleid;
    }
    /// <summary>
    /// 发送命名
    /// </summary>
    public void SetNickName()
    {
        // Sends the values last stored by SaveRoleInfo; with none stored, the name is empty and
        // roleId stays 1.
        LoginCtrl.SetPlayerName(RoleName, sex, roleId);
    }

    /// <summary>
    /// 命名已经完成
    /// </summary>
    public void SetNameOK()
    {
        PELTERIA_Helper.SaveNoobGuidanceName(RoleName,"T1001");
        // Unsubscribing inside the handler keeps a repeated server reply from saving and logging
        // in twice.
        LoginCtrl.setNameOKCallback -= SetNameOK;
        OverCreatRoleStep();
    }

    public void OverCreatRoleStep()
    {
        InitDateAndLogin();
    }

    public void InitDateAndLogin()
    {
        LoginCtrl.InitLoginDate();
    }

}
