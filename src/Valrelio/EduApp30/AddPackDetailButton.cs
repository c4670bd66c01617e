/*
 * Fills in the detail panel for one add-on pack chosen by addpack_id. updateDisp writes Japanese
 * or English titles and descriptions. Then, once the Purchaser object found by name reports it is
 * initialized, it shows the price, a purchased state or an unavailable state, and for the combo
 * pack a discount percentage. A pack counts as bought when its PlayerPrefs entry keyed by the id
 * equals Define.prefValueUnlockInt. actionPurchase passes the same id to the assigned TitleScript.
 */
using UnityEngine;

namespace Valrelio.EduApp30 {
	public class AddPackDetailButton : MonoBehaviour {
		public TitleScript titleScript;

		/// <summary>
		/// This id is compared with Purchaser's product constants, and is also the PlayerPrefs key
		/// for the owned check and the argument to GetPrice and purchaseAddPack.
		/// </summary>
		public string addpack_id;

		// Use this for initialization
		void Start () {
		}

		public void updateDisp () {
			// The Purchaser is looked up by object name on every call, and is needed below for its
			// initialization state and its prices.
			Purchaser purchaser = GameObject.Find ("Purchaser").GetComponent <Purchaser> ();

			if (MyUtility.isJP()) {
				// 商品名をセットする。
				if (Purchaser.kProductIDComboPack == addpack_id) {
					// Each branch writes only the child labels its pack's layout has, so child
					// names differ per pack; an id matching none of the three constants leaves
					// these labels unchanged.
					transform.FindChild ("txt_Title").GetComponent<UILabel> ().text = "お得パック";
					transform.FindChild ("txt_Catch").GetComponent<UILabel> ().text = "しかけパック + 広告なしパック";
					transform.FindChild ("txt_Description").GetComponent<UILabel> ().text = "全ての広告が非表示になります\n全てのしかけが使えるようになります";
					transform.FindChild ("txt_img_Noads_illust").GetComponent<UILabel> ().text = "広告なし\n全画面";
				} else if (Purchaser.kProductIDTrickPack == addpack_id) {
					transform.FindChild ("txt_Title").GetComponent<UILabel> ().text = "しかけパック";
					transform.FindChild ("txt_Description").GetComponent<UILabel> ().text = "見ているだけでワクワクするしかけが\n今すぐ全て使えるようになります！\n（更新による追加分も含まれます）";
					transform.FindChild ("txt_Attention").GetComponent<UILabel> ().text = "増えるしかけは"+GimmickSetDefine.Instance.getLockGimmickSetCount()+"個です";
				} else if (Purchaser.kProductIDNoadsPack == addpack_id) {
					transform.FindChild ("txt_Title").GetComponent<UILabel> ().text = "広告なしパック";
					transform.FindChild ("txt_Description1").GetComponent<UILabel> ().text = "画面下に常に表示される広告と\nローディング後の広告が非表示になります";
					transform.FindChild ("txt_Description2").GetComponent<UILabel> ().text = "しかけの追加ができるように、「しかけずかん」の動画広告ボタンは表示されますのでご了承ください\n\nしかけパックを購入することにより、「しかけずかん」の動画広告ボタンも消すことができます\n\nお得な全部パック（しかけパック＋広告なしパック）の購入もご検討ください";
					transform.FindChild ("txt_img_Noads_illust").GetComponent<UILabel> ().text = "広告なし\n全画面";
				}
				// ボタンの名前をセットする。
				transform.FindChild ("PurchaseBtn/Text").GetComponent<UILabel> ().text = "購入";
				// Only in the Japanese branch, the price label is made bold when running on iPhone
				// or in the macOS editor.
				if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXEditor) {
					transform.FindChild ("txt_Price").GetComponent<UILabel> ().fontStyle = FontStyle.Bold;
				}
			}
			else{
				// 商品名をセットする。
				if (Purchaser.kProductIDComboPack == addpack_id) {
					transform.FindChild ("txt_Title").GetComponent<UILabel> ().text = "Combo Pack";
					transform.FindChild ("txt_Catch").GetComponent<UILabel> ().text = "Tricks Pack + Ad-free Pack";
					transform.FindChild ("txt_Description").GetComponent<UILabel> ().text = "No ads are displayed.\nBecome able to use all Tricks.";
					transform.FindChild ("txt_img_Noads_illust").GetComponent<UILabel> ().text = "No Ads";
				} else if (Purchaser.kProductIDTrickPack == addpack_id) {
					transform.FindChild ("txt_Title").GetComponent<UILabel> ().text = "Tricks Pack";
					transform.FindChild ("txt_Description").GetComponent<UILabel> ().text = "You can use all those exciting, thrilling Tricks!！\n(This includes all Tricks added in updates.)";
					transform.FindChild ("txt_Attention").GetComponent<UILabel> ().text = "There are "+GimmickSetDefine.Instance.getLockGimmickSetCount()+" new Tricks";
				} else if (Purchaser.kProductIDNoadsPack == addpack_id) {
					transform.FindChild ("txt_Title").GetComponent<UILabel> ().text = "Ad-free Pack";
					transform.FindChild ("txt_Description1").GetComponent<UILabel> ().text = "The ads displayed on the bottom of the screen and during loading will no longer be displayed.";
					transform.FindChild ("txt_Description2").GetComponent<UILabel> ().text = "The button ad with videos for the \"Tricks Dictionary\" will still be displayed to allow you to add new Tricks.\n\nThe button ad with videos for the \"Tricks Dictionary\" will disappear upon purchase of the Tricks Pack.\n\nIf you want both (Ad-free Pack + Tricks Pack), the Combo Pack is a more convenient way of getting them.";
					transform.FindChild ("txt_img_Noads_illust").GetComponent<UILabel> ().text = "NoAds";
				}
				// ボタンの名前をセットする。
				transform.FindChild ("PurchaseBtn/Text").GetComponent<UILabel> ().text = "Buy";
			}

			// 一旦ロックする
			if (! purchaser.IsInitialized()) {
				// The localized labels are already set at this point; returning here leaves the
				// price text as it was and disables this object's own UIButton, not the
				// PurchaseBtn child handled below.
				gameObject.GetComponent<UIButton> ().isEnabled = false;
				Debug.Log ("not Initialized");
				return;
			}

			// 金額変更処理
			if (PlayerPrefs.GetInt (addpack_id, 0) == Define.prefValueUnlockInt) {
				transform.FindChild ("PurchaseBtn").GetComponent<UIButton> ().isEnabled = false;
				transform.Find ("txt_Price").GetComponent<UILabel> ().text = (MyUtility.isJP ()) ? "購入済み" : "Purchased";
				transform.FindChild ("PurchaseBtn/Text").GetComponent<UILabel> ().text = (MyUtility.isJP ()) ? "購入済み" : "Purchased";
			} else {
				string price = purchaser.GetPrice (addpack_id);
				// A null price from the purchaser leads to the discontinued state, with the button
				// disabled.
				if (null == price) {
					transform.FindChild ("PurchaseBtn").GetComponent<UIButton> ().isEnabled = false;
					transform.Find ("txt_Price").GetComponent<UILabel> ().text = (MyUtility.isJP ()) ? "購入不可" : "Discontinued";
					transform.FindChild ("PurchaseBtn/Text").GetComponent<UILabel> ().text = (MyUtility.isJP ()) ? "購入不可" : "Discontinued";
				} else {
					transform.FindChild ("PurchaseBtn").GetComponent<UIButton> ().isEnabled = true;
					transform.Find ("txt_Price").GetComponent<UILabel> ().text = price;
					if (addpack_id == Purchaser.kProductIDComboPack) {
						// CALC COMBO SALE RATE
						decimal decValueAdsPackPrice = purchaser.GetPriceDecimal (Purchaser.kProductIDNoadsPack);
						decimal decValueTricksPackPrice = purchaser.GetPriceDecimal (Purchaser.kProductIDTrickPack);
						decimal decValueComboPackPrice = purchaser.GetPriceDecimal (Purchaser.kProductIDComboPack);
						if (decValueAdsPackPrice > 0 && decValueTricksPackPrice > 0 && decValueComboPackPrice > 0) {
							// The discount is the share saved against buying both packs
							// separately. For example, no-ads 240 and tricks 360 against combo 480
							// gives (1 - 480/600) * 100 = 20, shown as 20%OFF. ToInt32 truncates,
							// so 33.3 becomes 33. The check above requires all three prices to be
							// positive, which also rules out dividing by zero.
							decimal decSaleRate = (1 - (decValueComboPackPrice / (decValueAdsPackPrice + decValueTricksPackPrice))) * 100;
							transform.Find ("txt_Discount").GetComponent<UILabel> ().text = decimal.ToInt32 (decSaleRate) + "%OFF";
						}
					}
				}
			}
		}
		
		// Update is called once per frame
		void Update () {
		}

		public void actionPurchase(){
			// Without an assigned TitleScript, the click does nothing.
			if (titleScript != null) {
				titleScript.purchaseAddPack (addpack_id);
			}
		}


	}
}
