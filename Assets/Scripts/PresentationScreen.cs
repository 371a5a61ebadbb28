/*
 * Holds a title screen object and a black texture; enabling it does nothing.
 */
using UnityEngine;

public class PresentationScreen : MonoBehaviour
{
	public GameObject titleScreen;
	public Texture2D blackScreen;

	void OnEnable ()
	{	
	}
}
