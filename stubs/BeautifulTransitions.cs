// Stand-in for Beautiful Transitions: the four transition components that TransitionStarter drives.
// Animating is the renderer's work, so they don't animate: each call logs its type and "in" or "out".
using UnityEngine;

namespace BeautifulTransitions.Scripts.Transitions.Components.GameObject
{
    public abstract class TransitionBase : MonoBehaviour
    {
        public bool AutoRun;

        public void TransitionIn()
        {
            Debug.Log(GetType().Name + " in");
        }

        public void TransitionOut()
        {
            Debug.Log(GetType().Name + " out");
        }
    }

    public class TransitionScale : TransitionBase { }

    public class TransitionRotate : TransitionBase { }

    public class TransitionMove : TransitionBase { }

    public class TransitionFade : TransitionBase { }
}
