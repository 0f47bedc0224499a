/*
 * Turns the object 0.2 degrees about z every frame while it is enabled, so its speed follows the
 * frame rate. Disabling stops the turn and sets the angle back to zero.
 */
using UnityEngine;
using System.Collections;

public class LightRotCtrl : MonoBehaviour
{
    bool state;
    Vector3 DelAng;
    void OnEnable()
    {
        state = true;
        DelAng = new Vector3(0, 0, -0.2f);
        StartCoroutine("RotLight");
    }

    IEnumerator RotLight()
    {
        while (true)
        {
            transform.eulerAngles += DelAng;
            yield return null;
        }
    }

    void OnDisable()
    {
        state = false;
        StopCoroutine("RotLight");
        transform.eulerAngles = new Vector3(0, 0, 0);
    }
}
