/*
 * Drives the ParallaxLayer components on direct children from one ParallaxCamera. Start subscribes
 * Move to the camera's onCameraTranslate and collects the layers, and each delta the camera
 * reports is passed on to every collected layer.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
public class ParallaxBackground : MonoBehaviour
{

	List<ParallaxLayer> parallaxLayers = new List<ParallaxLayer>( );

	public ParallaxCamera parallaxCamera;


	void Start ()
	{
		if (parallaxCamera == null) {
			parallaxCamera = Camera.main.GetComponent<ParallaxCamera>( );
		}

		if (parallaxCamera != null) {
			parallaxCamera.onCameraTranslate += Move;
		}
		SetLayers( );
	}

	void OnDestroy ()
	{
		if (parallaxCamera != null) {
			parallaxCamera.onCameraTranslate -= Move;
		}
	}


	void SetLayers ()
	{
		parallaxLayers.Clear( );
		for (int i=0; i<transform.childCount; i++) {
			ParallaxLayer layer = (ParallaxLayer)transform.GetChild(i).GetComponent<ParallaxLayer>( );

			if (layer != null) {
				// The index counts children that have no layer too, so names can skip numbers; for
				// example, layers on children 0 and 2 become Layer-0 and Layer-2.
				layer.name = "Layer-" + i;
				parallaxLayers.Add (layer);
			}
		}
	}

	void Move (float delta)
	{
		foreach (ParallaxLayer layer in parallaxLayers) {
			layer.Move (delta);
		}
	}
}
