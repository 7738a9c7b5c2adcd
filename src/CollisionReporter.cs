/*
 * Forwards this collider's trigger enter, stay and exit messages to UnityEvents that are
 * serialized on the component, so listeners can be wired in the Inspector. Each event gets its own
 * Serializable subclass of UnityEvent<Collider>, so Unity can show and save it.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

internal class CollisionReporter : MonoBehaviour
{
    [SerializeField]
    private TriggerEnterEvent mOnTriggerEnter = new TriggerEnterEvent();

    [SerializeField]
    private TriggerStayEvent mOnTriggerStay = new TriggerStayEvent();

    [SerializeField]
    private TriggerExitEvent mOnTriggerExit = new TriggerExitEvent();

    [Serializable]
    private class TriggerEnterEvent : UnityEvent<Collider> { }

    [Serializable]
    private class TriggerStayEvent : UnityEvent<Collider> { }

    [Serializable]
    private class TriggerExitEvent : UnityEvent<Collider> { }

    private void OnTriggerEnter(Collider other)
    {
            if (mOnTriggerEnter != null)
            {
                mOnTriggerEnter.Invoke(other);
            }
    }

    private void OnTriggerStay(Collider other)
    {
        if (mOnTriggerStay != null)
        {
            mOnTriggerStay.Invoke(other);
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (mOnTriggerExit != null)
        {
            mOnTriggerExit.Invoke(other);
        }
    }
}
