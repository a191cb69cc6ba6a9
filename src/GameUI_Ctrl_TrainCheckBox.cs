/*
 * One training option box. Init writes an "X" cost chosen by the object's own name. Box "3" uses
 * train1Count with the petTrain_4 costs, box "2" uses train2Count with the petTrain_3 costs, and
 * box "0" uses a price looked up by player level. Any other name, such as "1", keeps the existing
 * text. HideTag and AppearTag toggle the tag.
 */
using UnityEngine;

public class GameUI_Ctrl_TrainCheckBox : MonoBehaviour {

    public UISprite tag;
    public UILabel count;

    /// <summary>
    /// After Clear, Init and the tag methods would dereference null fields.
    /// </summary>
    public void Clear()
    {
        tag = null;
        count = null;
    }

    public void Init()
    {

        if (this.gameObject.name.Equals("3"))
        {
            // Counts 0, 1 and 2 pick the first three configured costs; every other value, such as
            // 5, uses the fourth.
            switch (GameCards.Instance.train1Count)
            {
                case 0:
                    count.text = "X" + ClientBaseConfig.Instance.data.petTrain_4_Count1;
                    break;
                case 1:
                    count.text = "X" + ClientBaseConfig.Instance.data.petTrain_4_Count2;
                    break;
                case 2:
                    count.text = "X" + ClientBaseConfig.Instance.data.petTrain_4_Count3;
                    break;
                default:
                    count.text = "X" + ClientBaseConfig.Instance.data.petTrain_4_Count4;
                    break;
            }
        }
        else if (this.gameObject.name.Equals("2"))
        {
            switch (GameCards.Instance.train2Count)
            {
                case 0:
                    count.text = "X" + ClientBaseConfig.Instance.data.petTrain_3_Count1;
                    break;
                case 1:
                    count.text = "X" + ClientBaseConfig.Instance.data.petTrain_3_Count2;
                    break;
                case 2:
                    count.text = "X" + ClientBaseConfig.Instance.data.petTrain_3_Count3;
                    break;
                default:
                    count.text = "X" + ClientBaseConfig.Instance.data.petTrain_3_Count4;
                    break;
            }
        }
        else if (this.gameObject.name.Equals("0"))
        {
            count.text = "X" + ClientTrpData.Instance.GetTrpPrices(
                GamePlayer.Instance.data.playerLevel);
        }
     }

    public void HideTag()
    {
        this.tag.enabled = false;
    }

    public void AppearTag()
    {
        this.tag.enabled = true;
    }
}
