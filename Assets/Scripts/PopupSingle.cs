using UnityEngine;

public class PopupSingle : MonoBehaviour
{
	//switched each time the sea level or the management approach changes
	public static bool SlrORManagementChanged = false;
}
