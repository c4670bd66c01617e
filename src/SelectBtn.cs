/*
 * Selection button. Start shows the icon on the Gray child and turns on the New badge when
 * GimmickSet.NEW_GIMMICK_ICON_NAMES lists that icon; click passes id to the UIScript, and
 * setSelected lights the Red child only when the ids match.
 */
using UnityEngine;

public class SelectBtn : MonoBehaviour {
    public UIScript uiscript;
    public string id;

    public string icon;
    // Use this for initialization
    void Start () {
	    // With no icon, Gray and New keep their prefab state.
	    if( !string.IsNullOrEmpty(icon) ) {
            transform.Find("Gray").GetComponent<UISprite>().spriteName = icon;
            if( System.Array.IndexOf(GimmickSet.NEW_GIMMICK_ICON_NAMES, icon) >= 0 ) {
                transform.Find("New").GetComponent<UISprite>().enabled = true;
            }
            else {
                transform.Find("New").GetComponent<UISprite>().enabled = false;
            }
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void click()
    {
        if( uiscript != null ) {
            // Without a UIScript the click does nothing.
            uiscript.selectBtn(id);
        }                
    }

    public void setSelected( string selectedId )
    {
        if( selectedId == id ) {
            transform.Find("Red").GetComponent<UISprite>().enabled = true;
        }
        else {
            transform.Find("Red").GetComponent<UISprite>().enabled = false;
        }
    }
}
