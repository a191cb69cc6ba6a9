/*
 * InitData fills the rows for Page and ItemType and sets MaxPage; PageBack and PageFront move one
 * page within 1..MaxPage, then refill.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The handbook's page: on the creature tab one evolution line a row, on the equipment tab one
/// position a row with eight slots a page. Page counts from 1.
/// </summary>
public class GameUI_HandbookItem : MonoBehaviour
{
	public AlmanacType ItemType;
	public GameUI_Ctrl_HandbookEvolution[] cardRows;
	public GameUI_Ctrl_HandbookItemEquip[] equipRows;

	public int Page = 1;
	public int MaxPage = 1;

	public void SetCurrentPageCount(int page)
	{
		Page = page;
	}

	public void InitData()
	{
		if (ItemType == AlmanacType.CARD)
		{
			List<string[]> lines = new List<string[]>(ClientAlmanacData.Instance.dic.Values);
			// Rounds up to at least one page: 10 lines over 4 rows gives (10+3)/4 = 3 pages, and
			// no lines still gives 1.
			MaxPage = Mathf.Max(1, (lines.Count + cardRows.Length - 1) / cardRows.Length);
			for (int i = 0; i < cardRows.Length; i++)
			{
				int line = (Page - 1) * cardRows.Length + i;
				cardRows[i].gameObject.SetActive(line < lines.Count);
				if (line < lines.Count)
				{
					cardRows[i].Init(lines[line]);
				}
			}
			for (int i = 0; i < equipRows.Length; i++)
			{
				equipRows[i].gameObject.SetActive(false);
			}
		}
		else
		{
			MaxPage = 1;
			foreach (List<string> ids in ClientEquipment.Instance.dic_Handbook.Values)
			{
				// Takes the pages of the longest position: 17 ids give (17+7)/8 = 3.
				MaxPage = Mathf.Max(MaxPage, (ids.Count + 7) / 8);
			}
			for (int i = 0; i < cardRows.Length; i++)
			{
				cardRows[i].gameObject.SetActive(false);
			}
			for (int i = 0; i < equipRows.Length; i++)
			{
				equipRows[i].gameObject.SetActive(true);
				// Row i shows the position whose value is i.
				equipRows[i].InitData(Page - 1, (EquipmentPositionType)i);
			}
		}
	}

	public void PageBack()
	{
		if (Page > 1)
		{
			Page--;
			InitData();
		}
	}

	public void PageFront()
	{
		if (Page < MaxPage)
		{
			Page++;
			InitData();
		}
	}
}
