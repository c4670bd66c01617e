using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Security;
using Xunit;

namespace Game.Tests
{
	/// <summary>The rules the title's jobs rest on: which pieces are usable, which comes next, what a purchase unlocks.</summary>
	public class TitleRuleTests
	{
		static GimmickSetDefine D => GimmickSetDefine.Instance;
		static string[] Usable() => D.usableGimmickSetParams.Select(p => p.gsid).ToArray();

		/// <summary>A device whose saved list and pack preferences are these, read as the title reads them.</summary>
		static void Saved(string list, string pack = null, int packValue = 0)
		{
			World.Fresh();
			PlayerPrefs.SetString(Define.prefKeyUsableGimmickSets, list);
			if (pack != null) PlayerPrefs.SetInt(pack, packValue);
			D.setUsableGimmickSetParams();
		}

		[Fact]
		public void UsableListIsTheSavedListUnlessAPackOfPiecesIsOwned()
		{
			Saved("Start/StartObj,Goal/Goal11,Straight/NoSuchPiece,Curve/BallTree");
			Assert.Equal(new[] { "Start/StartObj", "Goal/Goal11", "Curve/BallTree" }, Usable());

			foreach (string pack in new[] { "trickpack", "combopack" })
			{
				Saved("Start/StartObj,Goal/Goal11", pack, Define.prefValueUnlockInt);
				// every regular piece; of the hidden ones only those in the saved list
				Assert.Equal(D.gimmickSetParams.Where(p => !p.hidden || p.gsid == "Goal/Goal11").Select(p => p.gsid), Usable());
			}
			Saved("Start/StartObj", "noadspack", Define.prefValueUnlockInt);
			Assert.Equal(new[] { "Start/StartObj" }, Usable());
			// a pack counts as bought only with the unlock value
			Saved("Start/StartObj", "trickpack", 1);
			Assert.Equal(new[] { "Start/StartObj" }, Usable());
		}

		[Fact]
		public void AddingAPieceAppendsItToTheSavedListAndMakesItUsableAtOnce()
		{
			Saved("Start/StartObj,Goal/Goal1");
			D.addUsableGimmickSet("Goal/Goal11");
			PlayerPrefs.Reload();
			Assert.Equal("Start/StartObj,Goal/Goal1,Goal/Goal11", PlayerPrefs.GetString(Define.prefKeyUsableGimmickSets));
			Assert.True(D.isUnlockGimmickSet("Goal/Goal11"));

			World.Fresh();
			D.addUsableGimmickSet("Goal/Goal11");
			Assert.Equal(string.Empty, PlayerPrefs.GetString(Define.prefKeyUsableGimmickSets));
		}

		[Fact]
		public void NextPieceToUnlockIsTheFirstLockedRegularOneInCatalogueOrder()
		{
			Saved(GimmickSetDefine.initUsableGSForVisitor);
			Assert.Equal("Straight/BookOnBall", D.getNextUsableGimmickSet());
			Assert.Equal("Start/SeesawStart", D.getNextUsableGimmickSet(GimmickSet.TYPE.START));
			Assert.Equal("Goal/Goal7", D.getNextUsableGimmickSet(GimmickSet.TYPE.GOAL));

			// the hidden goals are never offered
			Saved(string.Join(",", D.gimmickSetParams.Where(p => p.type == GimmickSet.TYPE.GOAL && !p.hidden).Select(p => p.gsid)));
			Assert.Null(D.getNextUsableGimmickSet(GimmickSet.TYPE.GOAL));
			Assert.Equal("Start/StartObj", D.getNextUsableGimmickSet());

			// a pack of pieces leaves nothing to unlock
			Saved(GimmickSetDefine.initUsableGSForVisitor, "trickpack", Define.prefValueUnlockInt);
			Assert.Null(D.getNextUsableGimmickSet());
			Assert.Null(D.getNextUsableGimmickSet(GimmickSet.TYPE.GOAL));
		}

		/// <summary>The store answers paid with a receipt in this state (refused unless accepted), through the title's buy button.</summary>
		static void Buy(string pack, GooglePurchaseState state, bool accept = true)
		{
			StoreStandIn.AnswerPaid = true;
			StoreStandIn.ReceiptState = state;
			StoreStandIn.AcceptReceipts = accept;
			World.Do("send MyUI purchaseAddPack " + pack);
		}

		static int LockToUnLockCalls() => (int)typeof(TitleScript).GetField("callLockToUnLockCount", BindingFlags.NonPublic | BindingFlags.Instance)
			.GetValue(World.Get<TitleScript>("MyUI"));

		[Fact]
		public void APaidTrickPackUnlocksEveryRegularPieceAndARefundLocksItAgain()
		{
			World.Launch();
			Buy("trickpack", GooglePurchaseState.Purchased);
			Assert.Equal(Define.prefValueUnlockInt, PlayerPrefs.GetInt("trickpack"));
			Assert.Equal(D.gimmickSetParams.Count(p => !p.hidden), D.usableGimmickSetParams.Count);
			Assert.Null(D.getNextUsableGimmickSet());

			Buy("trickpack", GooglePurchaseState.Refunded);
			Assert.Equal(0, PlayerPrefs.GetInt("trickpack"));
			World.Relaunch();
			Assert.Equal(GimmickSetDefine.initUsableGSForVisitor.Split(','), Usable());
		}

		[Fact]
		public void ACancelledOrRefusedReceiptChangesNothing()
		{
			World.Launch();
			Buy("trickpack", GooglePurchaseState.Cancelled);
			Buy("combopack", GooglePurchaseState.Purchased, accept: false);
			Assert.Equal(0, PlayerPrefs.GetInt("trickpack"));
			Assert.Equal(0, PlayerPrefs.GetInt("combopack"));
			Assert.Equal(GimmickSetDefine.initUsableGSForVisitor.Split(','), Usable());

			// an owned pack stays owned on a cancel, and its restore is no first unlock
			PlayerPrefs.SetInt("noadspack", Define.prefValueUnlockInt);
			Buy("noadspack", GooglePurchaseState.Cancelled);
			Buy("noadspack", GooglePurchaseState.Purchased);
			Assert.Equal(Define.prefValueUnlockInt, PlayerPrefs.GetInt("noadspack"));
			Assert.Equal(0, LockToUnLockCalls());
		}
	}
}
