// Stand-in for the Unity engine (not Unity's code, no part of the game): the host's frame loop.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;
using UnityEngine.Video;

namespace UnityEngine
{
    // What the engine does each frame for the objects of the loaded scene, driven by the host.
    public static class Engine
    {
        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double resumeAt;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();
        static double time;

        public static void Step(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            time += deltaTime;
            // Awake comes here on the first Step after the object exists and only for enabled
            // components; Unity calls it as soon as a component is added to an active object, even
            // when the script is disabled.
            foreach (var behaviour in Running<Behaviour>().Where(b => !b.awoken))
            {
                behaviour.awoken = true;
                if (behaviour is VideoPlayer video && video.playOnAwake) video.Play();
                Send(behaviour, "Awake");
            }
            foreach (var script in Running<MonoBehaviour>().Where(b => !b.started))
            {
                script.started = true;
                Send(script, "Start");
            }
            Triggers();
            foreach (var script in Running<MonoBehaviour>().Where(b => b.started)) Send(script, "Update");
            // a WaitForSeconds is over once that much frame time has passed (float steps may fall just short)
            foreach (var routine in routines.ToList())
                if (time + 1e-4 >= routine.resumeAt && Runs(routine.owner)) Resume(routine);
            foreach (var video in Running<VideoPlayer>()) video.Advance(deltaTime);
            Input.EndFrame();
        }

        // Empties the scene and the input, as a fresh start of the engine.
        public static void Reset()
        {
            objects.Clear();
            routines.Clear();
            touching.Clear();
            time = 0;
            Time.deltaTime = 0f;
            Input.Reset();
            SceneManager.activeBuildIndex = 0;
            Application.quitCalled = false;
        }

        internal static IEnumerable<T> Running<T>() where T : Behaviour =>
            objects.ToList().SelectMany(o => o.components.ToList()).OfType<T>().Where(Runs);

        static bool Runs(Behaviour behaviour) =>
            behaviour.enabled && behaviour.gameObject.activeSelf && objects.Contains(behaviour.gameObject);

        static void Send(Behaviour behaviour, string message, params object[] arguments) =>
            behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(behaviour, arguments);

        static void Triggers()
        {
            var boxes = Running<BoxCollider2D>().ToList();
            var now = new HashSet<(BoxCollider2D, BoxCollider2D)>();
            // A pair is reported whenever one box is a trigger, with no Rigidbody2D needed; Unity
            // sends 2D trigger messages only when at least one of the two has a Rigidbody2D.
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count; j++)
                    if ((boxes[i].isTrigger || boxes[j].isTrigger) && boxes[i].Overlaps(boxes[j])) now.Add((boxes[i], boxes[j]));
            foreach (var pair in now) Message(pair, touching.Contains(pair) ? "OnTriggerStay2D" : "OnTriggerEnter2D");
            foreach (var pair in touching.Where(p => !now.Contains(p)).ToList()) Message(pair, "OnTriggerExit2D");
            touching = now;
        }

        static void Message((BoxCollider2D a, BoxCollider2D b) pair, string message)
        {
            foreach (var script in pair.a.gameObject.components.OfType<MonoBehaviour>().Where(Runs).ToList()) Send(script, message, pair.b);
            foreach (var script in pair.b.gameObject.components.OfType<MonoBehaviour>().Where(Runs).ToList()) Send(script, message, pair.a);
        }

        // As the engine does, a coroutine runs at once up to its first yield.
        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body) =>
            Resume(new Routine { owner = owner, body = body });

        static void Resume(Routine routine)
        {
            routines.Remove(routine);
            if (!routine.body.MoveNext()) return;
            routine.resumeAt = time + ((routine.body.Current as WaitForSeconds)?.seconds ?? 0f);
            routines.Add(routine);
        }

        internal static void Unload() => objects.RemoveAll(o => !o.keepOnLoad);
    }
}
