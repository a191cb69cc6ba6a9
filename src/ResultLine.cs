/*
 * One evaluated pay line. Length is the ALine count, which GetCoin multiplies into the payout when
 * Result is "Win".
 */
using UnityEngine;
using System.Collections.Generic;

public class ResultLine{
	public List<int> ALine=new List<int>();
	public int[]     BetLine;
	public string    Result="";
	public POWER     Type;

	public int  Length
	{
		get
		{
			return ALine.Count;
		}
	}
}
