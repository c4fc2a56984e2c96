/*
 * Compares the transform's x with the previous frame and, on a change, raises onCameraTranslate
 * with old minus new x, so moving right by 2 sends -2.
 */
using UnityEngine;

[ExecuteInEditMode]
public class ParallaxCamera : MonoBehaviour
{

	public delegate void ParallaxCameraDelegate(float deltaMovement);
	public ParallaxCameraDelegate onCameraTranslate;

	private float oldPosition;


	void Start ()
	{
		oldPosition = transform.position.x;
	}

	void Update ()
	{
		if (transform.position.x != oldPosition) {
			if (onCameraTranslate != null) {
				float delta = oldPosition - transform.position.x;
				onCameraTranslate(delta);
			}

			// Updated even when nobody is subscribed, so a later subscriber never receives earlier
			// movement.
			oldPosition = transform.position.x;
		}
	}
}
