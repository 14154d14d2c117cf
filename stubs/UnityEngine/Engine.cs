// Part of the stand-in of the Unity engine (UnityEngine): the player loop that Unity runs inside its native core.
// Components and their messages (found by name, private ones too), Start/Update each frame, coroutines, Invoke,
// SendMessage, Destroy at the end of the frame, Instantiate, level loading. Single-threaded: everything runs in Step.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    internal static class Engine
    {
        internal static readonly List<GameObject> SceneObjects = new List<GameObject>();
        static readonly List<MonoBehaviour> s_behaviours = new List<MonoBehaviour>();
        static readonly List<Routine> s_routines = new List<Routine>();
        static readonly List<Invocation> s_invokes = new List<Invocation>();
        static readonly List<Object> s_destroyQueue = new List<Object>();
        static readonly List<KeyValuePair<Object, float>> s_timedDestroys = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<(Type, string, bool, Type), MethodInfo> s_methods = new Dictionary<(Type, string, bool, Type), MethodInfo>();
        internal static int Frame, PendingLevel = -1;
        internal static bool QuitPending;
        static bool s_loadingScene; // while the host builds a level, Awake waits until the whole scene is there, as in Unity

        /// <summary>The GameObject whose component is being constructed, so that field initialisers can reach it.</summary>
        [ThreadStatic] internal static GameObject Constructing;

        class Routine { public MonoBehaviour Owner; public readonly Stack<IEnumerator> Stack = new Stack<IEnumerator>(); public int Frame; public float ResumeAt; public WWW Www; }
        class Invocation { public MonoBehaviour Target; public string Name; public float Due; public int Frame; }

        // ---- components ----

        internal static Component AddComponent(GameObject go, Type type, bool runAwake)
        {
            if (go.m_destroyed) return null;
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (required.m_Type0 != null && go.GetComponent(required.m_Type0) == null) AddComponent(go, required.m_Type0, runAwake);
            // Renderer, Collider and MeshFilter are each allowed once per object here. Adding a
            // second Collider of any kind fails with the error below, while Unity lets one object
            // carry several colliders.
            Type single = type == typeof(Transform) ? typeof(Transform) : typeof(Renderer).IsAssignableFrom(type) ? typeof(Renderer)
                : typeof(Collider).IsAssignableFrom(type) ? typeof(Collider) : typeof(MeshFilter).IsAssignableFrom(type) ? typeof(MeshFilter) : null;
            if (single != null && go.GetComponent(single) != null)
            {
                Debug.LogError("Can't add component '" + type.Name + "' to " + go.name + " because such a component is already added to the game object!");
                return null;
            }
            Component c = CreateComponent(go, type);
            if (runAwake && !s_loadingScene && c is MonoBehaviour mb && !go.m_isAsset && go.activeInHierarchy) Awake(mb);
            return c;
        }

        internal static Component CreateComponent(GameObject go, Type type)
        {
            GameObject previous = Constructing;
            Constructing = go;
            Component c;
            try { c = (Component)Activator.CreateInstance(type, true); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
            finally { Constructing = previous; }
            c.m_gameObject = go;
            go.m_components.Add(c);
            if (c is MonoBehaviour mb && !go.m_isAsset) s_behaviours.Add(mb);
            return c;
        }

        static void Awake(MonoBehaviour mb)
        {
            if (mb.m_awoken || mb.m_destroyed) return;
            mb.m_awoken = true;
            Call(mb, FindMethod(mb.GetType(), "Awake", null, false), null);
        }

        /// <summary>Awake for the scripts of an object that has just become active, and of its active children.</summary>
        internal static void AwakeTree(GameObject go)
        {
            foreach (Component c in go.m_components.ToArray())
                if (c is MonoBehaviour mb && !mb.m_awoken && go.activeInHierarchy) Awake(mb);
            foreach (Transform child in go.transform.m_children.ToArray())
                if (child.gameObject.activeInHierarchy) AwakeTree(child.gameObject);
        }

        static bool Runs(MonoBehaviour b)
        {
            return !b.m_destroyed && b.enabled && !b.m_gameObject.m_isAsset && b.m_gameObject.activeInHierarchy;
        }

        // ---- messages ----

        /// <summary>The most-derived method of that name (any access) taking no argument, or, when an argument is
        /// given, one parameter that accepts it.</summary>
        internal static MethodInfo FindMethod(Type type, string name, object argument, bool withArgument)
        {
            (Type, string, bool, Type) key = (type, name, withArgument, argument?.GetType());
            if (s_methods.TryGetValue(key, out MethodInfo found)) return found;
            for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name != name || m.IsGenericMethodDefinition) continue;
                    ParameterInfo[] ps = m.GetParameters();
                    if (ps.Length == 0 || withArgument && ps.Length == 1 && (argument == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(argument)))
                    {
                        found = m;
                        if (ps.Length == 1 || !withArgument) break;
                    }
                }
            s_methods[key] = found;
            return found;
        }

        static object Call(MonoBehaviour target, MethodInfo method, object argument)
        {
            if (method == null) return null;
            try { return method.Invoke(target, method.GetParameters().Length == 1 ? new object[] { argument } : null); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); return null; }
        }

        /// <summary>Calls the named method on every script of an active object; an object[] argument stays one argument.</summary>
        internal static void SendMessage(GameObject go, string name, object value, bool withValue)
        {
            if (!go.activeInHierarchy) return;
            bool received = false;
            foreach (Component c in go.m_components.ToArray())
            {
                if (!(c is MonoBehaviour mb) || mb.m_destroyed) continue;
                MethodInfo m = FindMethod(mb.GetType(), name, value, withValue);
                if (m == null) continue;
                received = true;
                Call(mb, m, value);
            }
            if (!received) Debug.LogError("SendMessage " + name + " has no receiver!");
        }

        /// <summary>Calls OnApplicationPause / OnApplicationQuit (and the like) on every running script.</summary>
        internal static void Broadcast(string name, object value)
        {
            foreach (MonoBehaviour b in s_behaviours.ToArray())
                if (Runs(b)) Call(b, FindMethod(b.GetType(), name, value, true), value);
        }

        internal static void AddInvoke(MonoBehaviour target, string name, float time)
        {
            s_invokes.Add(new Invocation { Target = target, Name = name, Due = Time.time + time, Frame = Frame });
        }

        // ---- the frame ----

        internal static void Step()
        {
            Time.BeginFrame();
            // Start runs for every script that has not started yet before any Update, including those that other
            // scripts' Start calls create, as when Unity starts a scene's scripts.
            MonoBehaviour[] behaviours;
            int count;
            do
            {
                count = s_behaviours.Count;
                behaviours = s_behaviours.ToArray();
                foreach (MonoBehaviour b in behaviours)
                {
                    if (b.m_started || !Runs(b)) continue;
                    if (!b.m_awoken) Awake(b);
                    if (!Runs(b)) continue;
                    b.m_started = true;
                    if (Call(b, FindMethod(b.GetType(), "Start", null, false), null) is IEnumerator routine) StartRoutine(b, routine);
                }
            } while (s_behaviours.Count != count);
            // Only Update runs in this loop. Unity also calls FixedUpdate and LateUpdate, and no
            // script gets those here.
            foreach (MonoBehaviour b in behaviours)
                if (b.m_started && Runs(b)) Call(b, FindMethod(b.GetType(), "Update", null, false), null);

            foreach (Routine r in s_routines.ToArray())
            {
                if (r.Owner.m_destroyed || !r.Owner.gameObject.activeInHierarchy) { s_routines.Remove(r); continue; }
                if (r.Frame >= Frame || Time.time < r.ResumeAt || r.Www != null && !r.Www.isDone) continue;
                if (!Advance(r)) s_routines.Remove(r);
            }

            foreach (Invocation i in s_invokes.ToArray())
            {
                if (i.Frame >= Frame || Time.time < i.Due) continue;
                s_invokes.Remove(i);
                if (i.Target.m_destroyed) continue;
                MethodInfo m = FindMethod(i.Target.GetType(), i.Name, null, false);
                if (m == null) Debug.LogError("Trying to Invoke method: " + i.Target.GetType().Name + "." + i.Name + " couldn't be called.");
                else Call(i.Target, m, null);
            }
            EndOfFrame();
        }

        internal static void StartRoutine(MonoBehaviour owner, IEnumerator routine)
        {
            Routine r = new Routine { Owner = owner };
            r.Stack.Push(routine);
            if (Advance(r)) s_routines.Add(r);
        }

        /// <summary>Runs a coroutine to its next yield; false once it has finished.</summary>
        static bool Advance(Routine r)
        {
            while (r.Stack.Count > 0)
            {
                IEnumerator top = r.Stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); return false; }
                if (!more) { r.Stack.Pop(); continue; }
                object yielded = top.Current;
                if (yielded is IEnumerator nested) { r.Stack.Push(nested); continue; }
                r.Frame = Frame;
                // Only WaitForSeconds, WWW and a nested IEnumerator get special handling. Any
                // other yielded value, WaitForEndOfFrame included, resumes on the next Step. Unity
                // resumes WaitForEndOfFrame at the end of the same frame.
                r.ResumeAt = yielded is WaitForSeconds wait ? Time.time + wait.m_Seconds : 0;
                r.Www = yielded as WWW;
                return true;
            }
            return false;
        }

        static void EndOfFrame()
        {
            foreach (KeyValuePair<Object, float> pair in s_timedDestroys.ToArray())
                if (Time.time >= pair.Value) { s_timedDestroys.Remove(pair); s_destroyQueue.Add(pair.Key); }
            while (s_destroyQueue.Count > 0)
            {
                Object[] batch = s_destroyQueue.ToArray();
                s_destroyQueue.Clear();
                foreach (Object o in batch) DestroyNow(o);
            }
            s_behaviours.RemoveAll(b => b.m_destroyed);
            if (PendingLevel >= 0)
            {
                int level = PendingLevel;
                PendingLevel = -1;
                DestroyScene();
                Application.s_loadedLevel = level;
                s_loadingScene = true;
                try { EngineHost.SceneBuilder?.Invoke(level); }
                finally { s_loadingScene = false; }
                foreach (GameObject go in SceneObjects.ToArray())
                    if (go.transform.m_parent == null && !go.m_destroyed && go.activeSelf) AwakeTree(go);
            }
            if (QuitPending)
            {
                QuitPending = false;
                Broadcast("OnApplicationQuit", null);
                foreach (GameObject go in SceneObjects.ToArray())
                    if (go.transform.m_parent == null) DestroyNow(go);
                s_behaviours.RemoveAll(b => b.m_destroyed);
            }
            Frame++;
        }

        // ---- destruction ----

        static void DestroyScene()
        {
            foreach (GameObject go in SceneObjects.ToArray())
                if (go.transform.m_parent == null && (go.hideFlags & HideFlags.DontSave) == 0) DestroyNow(go);
            s_behaviours.RemoveAll(b => b.m_destroyed);
        }

        static bool IsAsset(Object obj)
        {
            if (!obj.m_isAsset && !(obj is Component c && c.m_gameObject != null && c.m_gameObject.m_isAsset)) return false;
            Debug.LogError("Destroying assets is not permitted to avoid data loss.");
            return true;
        }

        internal static void DestroyLater(Object obj, float delay)
        {
            if ((object)obj == null || obj.m_destroyed || IsAsset(obj)) return;
            if (delay > 0) s_timedDestroys.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
            else if (!s_destroyQueue.Contains(obj)) s_destroyQueue.Add(obj);
        }

        internal static void DestroyNow(Object obj)
        {
            if ((object)obj == null || obj.m_destroyed || IsAsset(obj)) return;
            if (obj is Transform) { Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead."); return; }
            if (obj is GameObject go) DestroyGameObject(go);
            else if (obj is Component c) DestroyComponent(c);
            else obj.m_destroyed = true;
        }

        static void DestroyGameObject(GameObject go)
        {
            foreach (Component c in go.m_components.ToArray())
                if (!(c is Transform)) DestroyComponent(c);
            foreach (Transform child in go.transform.m_children.ToArray()) DestroyGameObject(child.gameObject);
            Transform parent = go.transform.m_parent;
            if (parent != null) parent.m_children.Remove(go.transform);
            SceneObjects.Remove(go); // before marking: a destroyed object equals every other destroyed one
            go.transform.m_destroyed = true;
            go.m_destroyed = true;
        }

        static void DestroyComponent(Component c)
        {
            if (c.m_destroyed) return;
            if (c is MonoBehaviour mb && mb.m_awoken) Call(mb, FindMethod(mb.GetType(), "OnDestroy", null, false), null);
            c.m_gameObject.m_components.Remove(c);
            c.m_destroyed = true;
        }

        // ---- Instantiate ----

        internal static Object Clone(Object original)
        {
            if ((object)original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            Component component = original as Component;
            GameObject source = original as GameObject ?? component?.gameObject;
            if (source == null)
            {
                Object copy = original.ShallowCopy();
                copy.name = original.name + "(Clone)";
                return copy;
            }
            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
            GameObject root = CopyObject(source, null, map, pairs);
            root.name = source.name + "(Clone)";
            root.transform.localPosition = source.transform.position;
            root.transform.localRotation = source.transform.rotation;
            foreach (KeyValuePair<Component, Component> pair in pairs) CopyFields(pair.Key, pair.Value, map);
            // AwakeTree calls only Awake on the clone's scripts. Unity also calls OnEnable on each
            // enabled script of an active clone.
            if (root.activeSelf) AwakeTree(root);
            return component != null ? (Object)map[component] : root;
        }

        static GameObject CopyObject(GameObject source, Transform parent, Dictionary<object, object> map, List<KeyValuePair<Component, Component>> pairs)
        {
            GameObject go = new GameObject(source.name) { tag = source.tag };
            go.m_activeSelf = source.m_activeSelf;
            map[source] = go;
            map[source.transform] = go.transform;
            if (parent != null) { go.transform.m_parent = parent; parent.m_children.Add(go.transform); }
            go.transform.localPosition = source.transform.localPosition;
            go.transform.localRotation = source.transform.localRotation;
            go.transform.localScale = source.transform.localScale;
            foreach (Component c in source.m_components.ToArray())
            {
                if (c is Transform || c.m_destroyed) continue;
                Component copy = CreateComponent(go, c.GetType());
                map[c] = copy;
                pairs.Add(new KeyValuePair<Component, Component>(c, copy));
            }
            foreach (Transform child in source.transform.m_children.ToArray()) CopyObject(child.gameObject, go.transform, map, pairs);
            return go;
        }

        /// <summary>Copies what Unity serialises: the engine's own component state, public fields of serialisable types
        /// and the fields and properties a prefab description set. References into the cloned tree go to the clones.</summary>
        static void CopyFields(Component source, Component target, Dictionary<object, object> map)
        {
            target.m_presetFields = source.m_presetFields;
            for (Type t = source.GetType(); t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsDefined(typeof(NonSerializedAttribute), false)) continue;
                    // Unity copies private fields marked [SerializeField] on Instantiate. Here
                    // such fields are copied only when named in m_presetFields or declared in the
                    // engine's own assembly.
                    bool copy = t.Assembly == typeof(Engine).Assembly
                        || f.IsPublic && !f.IsInitOnly && IsSerializable(f.FieldType)
                        || source.m_presetFields != null && source.m_presetFields.Contains(f.Name);
                    if (copy) f.SetValue(target, Remap(f.GetValue(source), map));
                }
            if (source is Behaviour behaviour) ((Behaviour)target).enabled = behaviour.enabled;
            if (source.m_presetFields == null) return;
            foreach (string name in source.m_presetFields)
            {
                PropertyInfo p = source.GetType().GetProperty(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (p != null && p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0) p.SetValue(target, Remap(p.GetValue(source), map));
            }
        }

        static bool IsSerializable(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
            if (t.IsValueType && t.Namespace == "UnityEngine") return true;
            if (t.IsArray) return t.GetArrayRank() == 1 && !t.GetElementType().IsArray && IsSerializable(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return IsSerializable(t.GetGenericArguments()[0]);
            return t.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(t)
                && !t.IsAbstract && !(t.Namespace ?? "").StartsWith("System");
        }

        static object Remap(object value, Dictionary<object, object> map)
        {
            if (value == null) return null;
            if (map.TryGetValue(value, out object mapped)) return mapped;
            if (value is Array array && !(value is byte[]))
            {
                Array copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++) copy.SetValue(Remap(array.GetValue(i), map), i);
                return copy;
            }
            if (value is IList list && value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(List<>))
            {
                IList copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list) copy.Add(Remap(item, map));
                return copy;
            }
            return value;
        }

        // ---- reset ----

        /// <summary>Destroys every object but those kept with HideFlags.DontSave (the game's statics keep them, e.g. the
        /// pooled copies of GameObjectPool, and they outlive a level load as well) and forgets pending work.</summary>
        internal static void Reset()
        {
            DestroyScene();
            s_routines.Clear();
            s_invokes.Clear();
            s_destroyQueue.Clear();
            s_timedDestroys.Clear();
            Frame = 0;
            PendingLevel = -1;
            QuitPending = false;
        }
    }
}
