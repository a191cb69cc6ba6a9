/*
 * Keeps a vertical stack of UseCard objects, one for each inserted Energy. Insert compacts the
 * list, spawns a card 60 units above the last one (or at this object's position when the list is
 * empty), then moves every card so the stack rises from this object's position. Delete removes the
 * front card and restacks the rest.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ENUseing : MonoBehaviour 
{
    public GameObject pCard;
    private Vector3 Offset = new Vector3(0f, 60f, 0f);
    public List<UseCard> CARD = new List<UseCard>(); // Card Queue

    public void Insert(Energy en)
    {
        ArrageCard();
        MakeCard(en);
        PushCard();
    }

    void MakeCard(Energy en)
    {
        GameObject go = (GameObject)Instantiate(pCard);
        go.transform.parent = transform;
        if (CARD.Count == 0)
        {
            go.transform.position = transform.position;
        }
        else
        {
            go.transform.position = CARD[CARD.Count - 1].transform.position + Offset;
        }
        UseCard thisCard = go.GetComponent<UseCard>();
        thisCard.PresentEN(en);
        CARD.Add(thisCard);
    }

    /// <summary>
    /// Removes destroyed or nulled entries in place; the index only advances when nothing was
    /// removed, so runs of consecutive nulls are all dropped.
    /// </summary>
    public void ArrageCard()
    {
        int i = 0;
        while (i < CARD.Count)
        {
            if (CARD[i] == null)
            {
                CARD.RemoveAt(i);
            }
            else
            {
                i++;
            }
        }
    }

    public void PushCard()
    {
        for (int i = 0; i < CARD.Count; i++)
        {
            if (i == 0)
            {
                CARD[i].PushTo(this.transform.position);
            }
            else
            {
                // Each card stacks on the previous card's new target rather than its current
                // position, so a card that is still moving does not throw off the spacing.
                CARD[i].PushTo(CARD[i-1].TargetPos + Offset);
            }
        }
    }

    public void DeleteAll()
    {
        for (int i = 0; i < CARD.Count; i++)
        {
            CARD[i].Delete();
            CARD[i] = null;
        }
        ArrageCard();
    }

    public void Delete()
    {
        if (CARD.Count > 0)
        {
            CARD[0].Delete();
            CARD[0] = null;
        }
        ArrageCard();
        PushCard();
    }
}
