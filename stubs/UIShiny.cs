// Stand-in for UIShiny (Coffee.UIExtensions): there is no renderer here, so Play only marks it playing.
using UnityEngine;

namespace Coffee.UIExtensions {
    public class UIShiny : MonoBehaviour {
        public float duration = 1f;
        public float loopDelay;
        public float location;
        public bool play;

        public void Play() => play = true;
    }
}
