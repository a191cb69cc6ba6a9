/*
 * Shows the pet manager panel with a grow tween on open and a shrink tween on close, deactivating
 * the panel once the shrink ends. The static petId is copied into the manager on each open, and a
 * successful evolve rebuilds the manager's contents.
 */
using UnityEngine;

public class GameUI_GameZhuanShen : GameUI 
{
    public static string petId;
	public GameUI_Ctrl_PetReloveManager petManager;
	public TweenScale self;
    public UIButtonMessage back;

	void Awake()
	{
		InitCallBack ();
	}

	public override void OpenUI (GameUIType _type)
	{
		base.OpenUI (_type);
		Open ();
	}

	private void Open()
	{
        petManager.petId = petId;
		petManager.Init ();
		self.to = Vector3.one;
		self.from = new Vector3 (0.01f, 0.01f, 0.01f);
		self.enabled = true;
        petManager.gameObject.SetActive(true);
		self.Reset ();
		self.Play (true);
	}

    public override void InitCallBack()
    {
        GameCards.Instance.gameEvolveCardOKCallBack += ZhuanShenOKCallBack;
    }

    public override void UnitCallBack()
    {
        GameCards.Instance.gameEvolveCardOKCallBack -= ZhuanShenOKCallBack;
    }

	public override void CloseUI (GameUIType type)
	{
		base.CloseUI (type);
		Close ();
	}

    private void Close()
    {
		self.from = Vector3.one;
		self.to = new Vector3 (0.01f, 0.01f, 0.01f);
		self.enabled = true;
		self.Reset ();
		self.Play (true);
    }

	public void CloseOver()
	{
		// Open targets Vector3.one and Close targets 0.01, so only the end of a shrink deactivates
		// the manager.
		if (self.to.x == 0.01f) 
		{
			petManager.gameObject.SetActive(false);
		}
	}

    public void ClickZhuanShen()
    {
    }

    void ZhuanShenOKCallBack(GameCardCtrl card)
    {
        petManager.Init();
    }

    void ZhuanShenErrorCallBack(GameErrorType error)
    {

    }
}
