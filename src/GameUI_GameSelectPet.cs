/// <summary>
/// 选择初始宠物界面：每个按钮展示一个候选宠物，旋转按钮转动选中的宠物
/// </summary>
public class GameUI_GameSelectPet : HxSingleMono<GameUI_GameSelectPet>
{
	public SelectPet_Bt_UI[] pets;

	/// <summary>
	/// Turns the chosen pet's model while a turn button is held.
	/// </summary>
	public void PetRotationPress(bool isLeft)
	{
		foreach (SelectPet_Bt_UI pet in pets)
		{
			if (!pet.isSelect)
			{
				continue;
			}
			if (isLeft)
			{
				pet.RotationLeft();
			}
			else
			{
				pet.RotationRight();
			}
		}
	}
}
