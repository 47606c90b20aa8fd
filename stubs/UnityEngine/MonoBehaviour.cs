// Stand-in for the Unity engine: the script base class, whose coroutines and invokes run on the
// engine loop's scaled time.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>() where T : class
        {
            return gameObject.GetComponent<T>();
        }

        // Runs the routine up to its first wait before returning, as Unity does.
        public void StartCoroutine(IEnumerator routine)
        {
            EngineLoop.Resume(this, routine);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            EngineLoop.Schedule(this, methodName, time, repeatRate);
        }

        public void CancelInvoke(string methodName)
        {
            EngineLoop.Cancel(this, methodName);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
