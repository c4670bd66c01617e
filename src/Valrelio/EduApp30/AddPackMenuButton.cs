/*
 * Sets up one add-on pack button in the title menu, first with Japanese or English labels chosen
 * by MyUtility.isJP, then with its price text and whether it can be pressed. updateDisp reads the
 * store through the scene object named "Purchaser" and the purchase state through PlayerPrefs,
 * where an id counts as bought only when it holds Define.prefValueUnlockInt. actionDetail hands
 * the pack id to titleScript to show that pack's details.
 */
using UnityEngine;

namespace Valrelio.EduApp30 {
	public class AddPackMenuButton : MonoBehaviour {

		public TitleScript titleScript;
		public string addpack_id;


		// Use this for initialization
		void Start () {
		
		}

		public void updateDisp(){
			// Looked up by name on every call, so an object named "Purchaser" with this component
			// must be in the scene.
			Purchaser purchaser = GameObject.Find("Purchaser").GetComponent<Purchaser>();

			if( MyUtility.isJP() ){
				if( Purchaser.kProductIDComboPack == addpack_id ){
					transform.FindChild ("txt_Title").GetComponent<UILabel>().text = "お得パック";

					transform.FindChild("txt_img_Tricks").GetComponent<UILabel>().text = "しかけパック";
					transform.FindChild("txt_img_Noads").GetComponent<UILabel>().text = "広告なしパック";
					transform.FindChild("txt_img_Noads_illust").GetComponent<UILabel>().text = "広告なし\n全画面";
				}else if( Purchaser.kProductIDTrickPack == addpack_id ){
					transform.FindChild ("txt_Title").GetComponent<UILabel>().text = "しかけパック";
				}else if( Purchaser.kProductIDNoadsPack == addpack_id ){
					transform.FindChild ("txt_Title").GetComponent<UILabel>().text = "広告なしパック";
					transform.FindChild ("txt_img_Noads_illust").GetComponent<UILabel>().text = "広告なし\n全画面";
				}

				transform.FindChild ("txt_Detail").GetComponent<UILabel>().text = "詳細";

                // Only in Japanese mode, and only on Android or the macOS editor, is the price
                // label made bold.
                if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.OSXEditor) {
                    transform.FindChild("txt_Price").GetComponent<UILabel>().fontStyle = UnityEngine.FontStyle.Bold;
                }
			}else{

				if( Purchaser.kProductIDComboPack == addpack_id ){
					transform.FindChild ("txt_Title").GetComponent<UILabel>().text = "Combo Pack";

					transform.FindChild("txt_img_Tricks").GetComponent<UILabel>().text = "Tricks Pack";
					transform.FindChild("txt_img_Noads").GetComponent<UILabel>().text = "Ad-free Pack";
					transform.FindChild("txt_img_Noads_illust").GetComponent<UILabel>().text = "No Ads";
				}else if( Purchaser.kProductIDTrickPack == addpack_id ){
					transform.FindChild ("txt_Title").GetComponent<UILabel>().text = "Tricks Pack";
				}else if( Purchaser.kProductIDNoadsPack == addpack_id ){
					transform.FindChild ("txt_Title").GetComponent<UILabel>().text = "Ad-free Pack";
					transform.FindChild ("txt_img_Noads_illust").GetComponent<UILabel>().text = "NoAds";
				}

				transform.FindChild ("txt_Detail").GetComponent<UILabel>().text = "Details";
			}



			// Returning here leaves the price and discount labels with whatever text they already
			// had.
			if( ! purchaser.IsInitialized() ){
				GetComponent<UIButton>().isEnabled = false;
				Debug.Log("not Initialized");
				return;
			}

			// A pack already bought stays disabled and shows "Purchased" instead of a price.
			if( PlayerPrefs.GetInt( addpack_id, 0 ) == Define.prefValueUnlockInt )
			{
				GetComponent<UIButton>().isEnabled = false;
				transform.Find ("txt_Price").GetComponent<UILabel>().text = MyUtility.isJP() ? "購入済み" : "Purchased";
			}else{

				string price = purchaser.GetPrice(addpack_id);
				// A null price disables the button and shows "Discontinued"; otherwise the store's
				// price string is shown and the button enabled.
				if (price == null) {
					GetComponent<UIButton>().isEnabled = false;
					transform.Find ("txt_Price").GetComponent<UILabel>().text = MyUtility.isJP() ? "購入不可" : "Discontinued";
				} else {
					GetComponent<UIButton>().isEnabled = true;
					transform.Find ("txt_Price").GetComponent<UILabel>().text = price;

					if( addpack_id == Purchaser.kProductIDComboPack ){
						// calc discount
						decimal noadsPrice = purchaser.GetPriceDecimal(Purchaser.kProductIDNoadsPack);
						decimal tricksPrice = purchaser.GetPriceDecimal(Purchaser.kProductIDTrickPack);
						decimal comboPrice = purchaser.GetPriceDecimal(Purchaser.kProductIDComboPack);
						// Requiring all three prices above zero avoids dividing by zero; if any is
						// missing, txt_Discount keeps its previous text.
						if( noadsPrice > 0 && tricksPrice > 0 && comboPrice > 0 ){
							// Example: no-ads 3.00 and tricks 5.00 with combo 6.00 give 1 - 6/8 =
							// 0.25, so 25 and "25%OFF"; decimal.ToInt32 truncates, so 33.3 becomes
							// 33.
							decimal discountRatio = (decimal)1 - (comboPrice / (noadsPrice + tricksPrice));
							decimal waribiki = discountRatio * (decimal)100;
							
							transform.Find ("txt_Discount").GetComponent<UILabel>().text = decimal.ToInt32(waribiki) + "%OFF";
						}
					}
				}
				
				
				// Runs after the price is set, so owning the combo pack overrides an enabled
				// single pack: disabled, with "-" as its price.
				if( addpack_id == Purchaser.kProductIDNoadsPack || addpack_id == Purchaser.kProductIDTrickPack ){
					if( PlayerPrefs.GetInt( Purchaser.kProductIDComboPack, 0 ) == Define.prefValueUnlockInt )
						{
						GetComponent<UIButton>().isEnabled = false;
						
						transform.Find ("txt_Price").GetComponent<UILabel>().text = MyUtility.isJP() ? "-" : "-";
					}
				}
				
				// The combo pack is likewise disabled and shows "-" once both single packs are
				// bought.
				if( addpack_id == Purchaser.kProductIDComboPack &&
				   PlayerPrefs.GetInt( Purchaser.kProductIDNoadsPack, 0 ) == Define.prefValueUnlockInt
				   && PlayerPrefs.GetInt( Purchaser.kProductIDTrickPack, 0 ) == Define.prefValueUnlockInt )
				{
					GetComponent<UIButton>().isEnabled = false;
					
					transform.Find ("txt_Price").GetComponent<UILabel>().text = MyUtility.isJP() ? "-" : "-";
				}
			}
		}

		
		// Update is called once per frame
		void Update () {
		
		}


		/// <summary>
		/// Does nothing when titleScript is not assigned.
		/// </summary>
		public void actionDetail(){
			if( titleScript != null ){
				titleScript.showAddPackDetail( addpack_id );
			}
		}

	}
}
