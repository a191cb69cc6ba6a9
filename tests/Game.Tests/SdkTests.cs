/*
 * Pays for a month card through the SDK platform, confirms the payment twice and lets the
 * heartbeat deliver it, checking gems, VIP charge and level, the activity charge total and the
 * stacked pay card after each beat.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class SdkTests : CityTest
	{
		[Fact]
		public void APaidMonthCardReachesThePlayerThroughTheHeartbeat()
		{
			StartCity();

			SDKManager.ins.platformBaseIns.Pay(new OrderInfo { orderId = "o1", orderTitle = "month", money = 30 });
			Engine.Run(5f);
			// After the pay alone, gems stand at 100 and there is no card yet.
			Assert.Equal(100, ServerPlayer.Instance.data.gem);
			Assert.Empty(ServerMall.Instance.payCard.payCardList);

			// The beat after the pay found no notice and put the heartbeat back to 30 s.
			Assert.Equal("success", UnityPlayer.currentActivity.ConfirmPay("month"));
			Engine.Run(31f);
			// Each confirmed month card adds 300 gems: 100 becomes 400 here, and 700 after the
			// second confirm.
			Assert.Equal(400, ServerPlayer.Instance.data.gem);
			Assert.Equal(30, GamePlayer.Instance.data.vipCharge);
			Assert.Equal(1, GamePlayer.Instance.data.vipLevel);
			Assert.Equal(30, ServerActivities.Instance.chargeVal);
			PayCardCtrl card = ServerMall.Instance.payCard.payCardList.Single();
			Assert.Equal(2, card.type);
			Assert.Equal(30, card.heaptime);
			Assert.Equal(2, ServerMall.Instance.payCard.usingType);

			UnityPlayer.currentActivity.ConfirmPay("month");
			Engine.Run(31f);
			Assert.Equal(700, ServerPlayer.Instance.data.gem);
			Assert.Equal(60, ServerMall.Instance.payCard.payCardList.Single().heaptime);
		}
	}
}
