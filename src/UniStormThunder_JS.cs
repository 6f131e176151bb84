using UnityEngine;

/// <summary>
/// The thunder component on the weather system's GameObject. UniStormWeatherSystem_JS switches it on
/// in the warm thunderstorm and off in every other weather state.
/// </summary>
[System.Serializable]
public class UniStormThunder_JS : MonoBehaviour {
}
