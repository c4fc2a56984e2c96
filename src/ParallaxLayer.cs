/*
 * Shifts local x by minus delta times parallaxFactor; delta -2 with factor 0.5 moves x by +1.
 */
using UnityEngine;

[ExecuteInEditMode]
public class ParallaxLayer : MonoBehaviour
{
  
    public float parallaxFactor;


    public void Move(float delta)
    {
        Vector3 newPos = transform.localPosition;
        newPos.x -= delta *parallaxFactor;
        transform.localPosition = newPos;
    }
}
