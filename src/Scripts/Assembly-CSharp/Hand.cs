/*
 * Loops a hint hand animation. The hand swings around a fixed point at 150 degrees per second.
 * When its z angle falls below 250, it fades to transparent over 1 s through iTween, then resets
 * its pose and colour and swings again. Clear cancels the swing, fade and tweens and resets the
 * pose. AllOver only stops the coroutines.
 */
using UnityEngine;
using System.Collections;

public class Hand : MonoBehaviour
{

    //自身单例
    public static Hand Instance;
    tk2dSprite HandPic;
    bool state;
    Vector3 RotatePoint;
    Vector3 InitPos;
    Vector3 InitAngle;
    Color InitColor;

    void Awake()
    {
        //赋值单例
        Instance = this;
    }

    public void Clear()
    {
        // The coroutines were started by name, so they can be stopped by name here.
        StopCoroutine("MoveHand");
        StopCoroutine("DisHand");
        if (iTween.Count(HandPic.gameObject) > 0)
        {
            iTween.Stop(HandPic.gameObject);
        }
        ResetHandData();
    }

    void OnEnable()
    {
        HandPic = GetComponent<tk2dSprite>();
        state = true;
        RotatePoint = new Vector3(-22.5f, -9f, -5f);
        InitPos = new Vector3(-27, -7, 0);
        InitAngle = new Vector3(0, 0, 359);
        InitColor = new Color(1, 1, 1, 1);
        StartCoroutine("MoveHand");
    }

    IEnumerator MoveHand()
    {
        while (state)
        {
            // Turning about Vector3.back lowers the z angle. Starting from the reset 359, it drops
            // below 250 after about 109 degrees, which takes roughly 0.73 s.
            transform.RotateAround(RotatePoint, Vector3.back, Time.deltaTime * 150f);
            if (transform.eulerAngles.z < 250)
            {
                // Clearing state ends this loop, so the fade starts only once per swing.
                state = false;
                StartCoroutine("DisHand");
            }
            yield return null;
        }
    }

    IEnumerator DisHand()
    {
        iTween.ValueTo(HandPic.gameObject, iTween.Hash("from", 1, "to", 0, "time", 1.0f, "onupdate", "DisAnim", "onupdatetarget", this.gameObject, "oncomplete", "DisEnd", "oncompletetarget", this.gameObject));
        yield return null;
    }

    void DisAnim(float val)
    {
        HandPic.color = new Color(1, 1, 1, val);
    }

    void DisEnd()
    {
        ResetHandData();
        // state must be true again before the restart, or MoveHand would exit at once.
        state = true;
        StartCoroutine("MoveHand");
    }

    void ResetHandData()
    {
        transform.localPosition = InitPos;
        transform.eulerAngles = InitAngle;
        HandPic.color = InitColor;
    }

    public void AllOver()
    {
        StopAllCoroutines();
    }
}
