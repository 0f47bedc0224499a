/*
 * Starts the leaf animations for a wind direction. Left wind plays L1 and L2. Any other wind first
 * activates L3 and L4, then plays them.
 */
using UnityEngine;

public class Leaf : MonoBehaviour
{

    //自身单例
    public static Leaf Instance;

    public Animator L1;
    public Animator L2;
    public Animator L3;
    public Animator L4;

    void Awake()
    {
        //赋值单例
        Instance = this;
    }

    public void ChangeWind(bool IsLeft)
    {
        if (IsLeft)
        {
            L1.Play(0);
            L2.Play(0);
        }
        else
        {
            // The object is activated before Play, because an Animator on an inactive object does
            // not run.
            L3.gameObject.SetActive(true);
            L3.Play(0);
            L4.gameObject.SetActive(true);
            L4.Play(0);
        }
    }

}
