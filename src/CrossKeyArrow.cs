/*
 * Fades an arrow in by rewinding its TweenAlpha and replaying it 0.8 seconds later through
 * name-based Invoke; anime2 and anime3 form a delayed repeat step.
 */
using UnityEngine;

public class CrossKeyArrow : MonoBehaviour {
    private int animationCount;

    public void startAnimation()
    {
        animationCount = 0;
        anime0();
    }

	public void anime0()
    {
        var tween = this.GetComponent<TweenAlpha>();
        tween.ResetToBeginning();
        this.Invoke("anime1", 0.8f);        
    }

    public void anime1()
    {
        var tween = this.GetComponent<TweenAlpha>();
        tween.Play(true);
    }

    public void anime2()
    {
        this.Invoke("anime3", 0.2f);
    }

    public void anime3()
    {
        animationCount++;
        // The count starts at 0, so the first pass raises it to 1 and anime0 is not called again.
        if( animationCount < 1 ) {
            anime0();
        }
    }
    
}
