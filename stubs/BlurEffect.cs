// Stand-in for Unity's Standard Assets image effect BlurEffect: a renderer's work, not done
// here; the component only keeps its enabled state, which the main screen switches off.
using UnityEngine;

public class BlurEffect : MonoBehaviour
{
}
