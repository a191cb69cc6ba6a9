/*
 * Fills a row of card slots from an array of ids, in order. A slot is hidden when its index is
 * past the end of the array or its id is null, so three slots given {"a", null} show only the
 * first.
 */
using UnityEngine;

public class GameUI_Ctrl_HandbookEvolution : MonoBehaviour
{
    public GameUI_Ctrl_HandbookCard[] cards;
    public int index;

    public void Init(string[] cardIds)
    {
        for (int i = 0; i < cards.Length; i++)
        {
            if (i < cardIds.Length && cardIds[i] != null)
            {
                cards[i].InitCardData(cardIds[i]);
                cards[i].gameObject.SetActive(true);
            }
            else
            {
                cards[i].gameObject.SetActive(false);
            }
        }
    }
}
