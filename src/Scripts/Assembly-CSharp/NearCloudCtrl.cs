/*
 * Scrolls a cloud to the right at 5 units per second and wraps it to the far side. NC1 and NC2
 * each get their own start position and a bound of 71. Disabling stops the scroll and returns the
 * cloud to its start position.
 */
using UnityEngine;
using System.Collections;

public class NearCloudCtrl : MonoBehaviour
{
    bool state;
    Vector3 InitPos;
    Vector3 CurPos;
    float bound;
    void OnEnable()
    {
        state = true;
        if (transform.name == "NC1")
        {
            InitPos = new Vector3(22, -27, 0);
            bound = 71;
        }
        else if (transform.name == "NC2")
        {
            InitPos = new Vector3(-47, -25, 0);
            bound = 71;
        }
        CurPos = InitPos;
        StartCoroutine("ChangePos");
    }

    IEnumerator ChangePos()
    {
        while (state)
        {
            CurPos.x += Time.deltaTime * 5;
            transform.localPosition = CurPos;
            // When x reaches 71, it jumps to -71, so the cloud re-enters from the left after
            // travelling 142 units.
            if (CurPos.x >= bound)
            {
                CurPos.x = -1f * bound;
            }
            yield return null;
        }
    }

    void OnDisable()
    {
        state = false;
        StopCoroutine("ChangePos");
        transform.localPosition = InitPos;
    }
}
