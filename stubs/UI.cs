// Stand-in for Unity's UI module, which can't be had here.
namespace UnityEngine.UI;

public class Image : MonoBehaviour { public float fillAmount; }
