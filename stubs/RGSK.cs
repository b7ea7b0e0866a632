// Stand-in for the racing kit, which can't be had here.
namespace RGSK;

public class RaceManager : UnityEngine.MonoBehaviour { }
