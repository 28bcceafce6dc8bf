// Stand-in for Unity (the engine can't be had here): the engine's own part that the scripts rely on, driven by
// the host (example/ or the tests) instead of a player. It wakes the scene's objects in the order they were
// made, runs frames on a fixed clock of 1/60 s (Start once, then Update for active behaviours, then the due
// coroutines, then the objects destroyed in the frame) and tells behaviours of a pause or quit.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        public const int framesPerSecond = 60;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<GameObject> destroyed = new List<GameObject>();
        private static readonly List<Routine> routines = new List<Routine>();
        internal static bool started;

        public static int frameCount { get; private set; }

        // a new, empty scene: what is made from now on is woken by Start()
        public static void New()
        {
            objects.Clear();
            destroyed.Clear();
            routines.Clear();
            started = false;
            frameCount = 0;
            PlayerPrefs.Reload();
        }

        public static void Start()
        {
            started = true;
            foreach (GameObject gameObject in objects.ToList().Where(o => o.activeInHierarchy))
            {
                foreach (MonoBehaviour behaviour in Behaviours(gameObject))
                {
                    Wake(behaviour);
                }
            }
        }

        public static void Frame()
        {
            frameCount++;
            List<MonoBehaviour> live = objects.Where(o => o.activeInHierarchy).SelectMany(Behaviours).ToList();
            foreach (MonoBehaviour behaviour in live.Where(b => b.enabledNow && !b.started))
            {
                behaviour.started = true;
                behaviour.Send("Start");
            }
            foreach (MonoBehaviour behaviour in live.Where(b => b.started))
            {
                if (behaviour.enabledNow)
                {
                    behaviour.Send("Update");
                }
            }
            foreach (Routine routine in routines.ToList().Where(r => r.resumeFrame <= frameCount))
            {
                if (routines.Contains(routine))
                {
                    Step(routine);
                }
            }
            foreach (GameObject gameObject in destroyed.ToList())
            {
                Remove(gameObject);
            }
            destroyed.Clear();
        }

        public static void Run(float seconds)
        {
            for (int i = 0; i < seconds * framesPerSecond; i++)
            {
                Frame();
            }
        }

        public static void Pause()
        {
            SendAll("OnApplicationPause", true);
        }

        public static void Quit()
        {
            SendAll("OnApplicationQuit");
        }

        private static void SendAll(string message, params object[] args)
        {
            foreach (MonoBehaviour behaviour in objects.SelectMany(Behaviours).Where(b => b.enabledNow).ToList())
            {
                behaviour.Send(message, args);
            }
        }

        private static IEnumerable<MonoBehaviour> Behaviours(GameObject gameObject)
        {
            return gameObject.components.OfType<MonoBehaviour>().ToList();
        }

        internal static void Wake(MonoBehaviour behaviour)
        {
            if (!behaviour.awoken)
            {
                behaviour.awoken = true;
                behaviour.Send("Awake");
            }
            if (!behaviour.enabledNow)
            {
                behaviour.enabledNow = true;
                behaviour.Send("OnEnable");
            }
        }

        // OnEnable or OnDisable for the object and its children once it is active in the hierarchy, or no longer
        internal static void Activated(GameObject gameObject, bool wasActive)
        {
            if (started && gameObject.activeInHierarchy != wasActive)
            {
                Propagate(gameObject, !wasActive);
            }
        }

        private static void Propagate(GameObject gameObject, bool enable)
        {
            foreach (MonoBehaviour behaviour in Behaviours(gameObject))
            {
                if (enable)
                {
                    Wake(behaviour);
                }
                else if (behaviour.enabledNow)
                {
                    behaviour.enabledNow = false;
                    behaviour.Send("OnDisable");
                    routines.RemoveAll(r => r.owner == behaviour);
                }
            }
            foreach (Transform child in gameObject.transform.children.ToList().Where(c => c.gameObject.activeSelf))
            {
                Propagate(child.gameObject, enable);
            }
        }

        private static void Remove(GameObject gameObject)
        {
            gameObject.SetActive(false);
            gameObject.transform.SetParent(null);
            foreach (GameObject inTree in gameObject.GetComponentsInChildren<Transform>(true).Select(t => t.gameObject))
            {
                objects.Remove(inTree);
                routines.RemoveAll(r => r.owner.gameObject == inTree);
            }
        }

        // runs to its first yield at once, as in Unity
        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            Routine routine = new Routine { owner = owner, body = body };
            routines.Add(routine);
            Step(routine);
        }

        private static void Step(Routine routine)
        {
            if (!routine.body.MoveNext())
            {
                routines.Remove(routine);
                return;
            }
            WaitForSeconds wait = routine.body.Current as WaitForSeconds;
            routine.resumeFrame = frameCount + (wait == null ? 1 : (int)System.Math.Ceiling(wait.seconds * framesPerSecond - 0.001));
        }

        private class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public int resumeFrame;
        }
    }
}
