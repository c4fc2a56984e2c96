/*
 * 旋转 gives t a random Z angle of 0 to 359 whole degrees.
 */
using UnityEngine;

public class 百战水闪光 : MonoBehaviour
{
    public Transform t;
    public void 旋转()
    {

        t.eulerAngles = new Vector3(0, 0, Random.Range(0, 360));
    }
}
