/*
 * Drives up to four transition components on the same GameObject (scale, rotate, move, fade)
 * together. Start records which are present and keeps the object active only if one of them
 * auto-runs or startOn is already set. TransitionIn reactivates the object before playing, and
 * per-kind flags set on the way in and cleared on the way out feed InTransition.
 */
using UnityEngine;
using BeautifulTransitions.Scripts.Transitions.Components.GameObject;

public class TransitionStarter : MonoBehaviour
    {
        /// <summary>
        /// Forced to true in Start when any present transition auto-runs.
        /// </summary>
        public bool startOn;
        /// <summary>
        /// When true, repeated TransitionIn calls are ignored until TransitionOut runs.
        /// </summary>
        public bool staysActive;

        /// <summary>
        /// Set once in Start, so components added later are not seen and calls made before Start
        /// play nothing.
        /// </summary>
        private bool hasScale = false;
        private bool hasRotate = false;
        private bool hasPos = false;
        private bool hasFade = false;
        /// <summary>
        /// True from a kind's TransitionIn until its TransitionOut; the public setters can also
        /// change them.
        /// </summary>
        private bool inScale;
        private bool inRotate;
        private bool inPos;
        private bool inFade;

   

    bool transitionedIn;

        void Start()
        {
            hasScale = GetComponent<TransitionScale>() != null;
            hasRotate = GetComponent<TransitionRotate>() != null;
            hasPos = GetComponent<TransitionMove>() != null;
            hasFade = GetComponent<TransitionFade>() != null;

            if (hasScale && GetComponent<TransitionScale>().AutoRun) startOn = true;
            if (hasRotate && GetComponent<TransitionRotate>().AutoRun) startOn = true;
            if (hasPos && GetComponent<TransitionMove>().AutoRun) startOn = true;
            if (hasFade && GetComponent<TransitionFade>().AutoRun) startOn = true;

            if (startOn)
            {
                gameObject.SetActive(true);
            }
            else
                gameObject.SetActive(false);
        
    }

    void Update()
        {

        }

        public void TransitionIn()
        {

        // Start may have deactivated the object, so it is switched on before any transition plays.
        if (!gameObject.activeSelf)
        {
            gameObject.SetActive(true);
        }

        // The guard only applies with staysActive; without it transitionedIn is set but never
        // checked.
        if (staysActive)
            if (transitionedIn)
                return;

        transitionedIn = true;
       
            if (hasScale)
            {
                SetScale(true);
                GetComponent<TransitionScale>().TransitionIn();
            }
            if (hasRotate)
            {
                SetRotate(true);
                GetComponent<TransitionRotate>().TransitionIn();
            }
            if (hasPos)
            {
                SetPos(true);
                GetComponent<TransitionMove>().TransitionIn();
            }

            if (hasFade)
            {
                SetFade(true);
                GetComponent<TransitionFade>().TransitionIn();
            }
        
        }

        /// <summary>
        /// Each flag is cleared right after its out transition is started, not when it finishes.
        /// </summary>
        public void TransitionOut()
        {
        if (staysActive)
            transitionedIn = false;

        if (hasScale)
            {
                GetComponent<TransitionScale>().TransitionOut();
                SetScale(false);
            }
            if (hasRotate)
            {
                GetComponent<TransitionRotate>().TransitionOut();
                SetRotate(false);
            }
            if (hasPos)
            {
                GetComponent<TransitionMove>().TransitionOut();
                SetPos(false);
            }
            if (hasFade)
            {
                GetComponent<TransitionFade>().TransitionOut();
                SetFade(false);
            }
        }

        /// <summary>
        /// Returns true when any of the four flags is set, whatever set it.
        /// </summary>
        public bool InTransition()
        {
            if (inPos || inRotate || inScale || inFade)
            {
                return true;
            }
            else if (!inPos && !inRotate && !inScale && !inFade)
            {
                return false;
            }
            else
                return false;
        }

        public void SetScale(bool s)
        {
            inScale = s;
        }

        public void SetRotate(bool r)
        {
            inRotate = r;
        }

        public void SetPos(bool p)
        {
            inPos = p;
        }

        public void SetFade(bool f)
        {
            inFade = f;
        }
    }
