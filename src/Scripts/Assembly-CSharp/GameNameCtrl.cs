/*
 * Plays the title intro each time the object is enabled. It bounces in from zero scale over 0.8 s,
 * with the spring sound at 0.4 s. When the bounce ends, AnimEnd starts a breathing pulse and the
 * button sequence. The share button slides in first, and its tween's completion slides in the
 * start button, each followed by a click sound. OnDisable stops everything and restores the
 * resting scale and hidden buttons, so the next enable replays the intro from the same start.
 */
using UnityEngine;
using System.Collections;

public class GameNameCtrl : MonoBehaviour
{

    private bool state;
    private Vector3 Delta;
    public Transform StartBtn;
    public Transform ShareBtn;

    void OnEnable()
    {
        state = true;
        Delta = new Vector3(0.06f, 0.06f, 0);
        // ScaleFrom tweens from zero back to the current scale, so the scale OnDisable sets is the
        // scale the bounce ends at.
        iTween.ScaleFrom(this.gameObject, iTween.Hash("scale", Vector3.zero, "time", 0.8f, "easeType", iTween.EaseType.easeOutBounce, "oncomplete", "AnimEnd", "oncompletetarget", this.gameObject));
        Invoke("DelayPlaySpring", 0.4f);
        SoundCtrl.Instance.Play_Enter();
    }

    void DelayPlaySpring()
    {
        SoundCtrl.Instance.Play_Spring();
    }

    void AnimEnd()
    {
        StartCoroutine("Breath");
        StartCoroutine("MoveBtn");
    }

    IEnumerator MoveBtn()
    {
        yield return new WaitForSeconds(1f);
        ShareBtn.gameObject.SetActive(true);
        // The share button moves from local (-60, 22) to where it was placed. Its completion calls
        // AnimEnd2, which chains on the start button.
        iTween.MoveFrom(ShareBtn.gameObject, iTween.Hash("position", new Vector3(-60, 22, 0), "time", 0.3f, "islocal", true, "easeType", iTween.EaseType.easeOutQuad, "oncomplete", "AnimEnd2", "oncompletetarget", this.gameObject));
        yield return new WaitForSeconds(0.1f);
        //扣子的声音2
        SoundCtrl.Instance.Play_Cartoon();
    }

    void AnimEnd2()
    {
        StartBtn.gameObject.SetActive(true);
        iTween.MoveFrom(StartBtn.gameObject, iTween.Hash("position", new Vector3(70, -22, 0), "time", 0.5f, "islocal", true, "easeType", iTween.EaseType.easeOutQuad));
        Invoke("AnimEnd3", 0.3f);
    }

    void AnimEnd3()
    {
        //扣子的声音2
        SoundCtrl.Instance.Play_Cartoon();
    }

    /// <summary>
    /// Each frame adds 0.06 to the x and y scale and reverses direction once x leaves 52–54.
    /// Starting from 53, about 17 frames pass before the first reversal.
    /// </summary>
    IEnumerator Breath()
    {
        yield return new WaitForSeconds(0.3f);
        while (state)
        {
            transform.localScale += Delta;
            if (transform.localScale.x > 54 || transform.localScale.x < 52)
            {
                Delta *= -1;
            }
            yield return null;
        }
    }


    void OnDisable()
    {
        state = false;
        StopAllCoroutines();
        if (SoundCtrl.Instance.AS_Enter != null)
        {
            SoundCtrl.Instance.AS_Enter.Stop();
        }
        // Restores the resting scale of 53 by 33, which the next ScaleFrom bounces back to.
        transform.localScale = new Vector3(53, 33, 0);
        StartBtn.gameObject.SetActive(false);
        ShareBtn.gameObject.SetActive(false);
    }

}
