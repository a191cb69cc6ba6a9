/*
 * Holds the card list that GameUI_PayCard shows and an int usingType.
 */
using System.Collections.Generic;

public class PayCard
{
	public List<PayCardCtrl> payCardList = new List<PayCardCtrl>();
	public int usingType;
}
