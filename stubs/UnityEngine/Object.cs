// Stand-in for the Unity engine (not Unity itself): Object, Component, Behaviour, MonoBehaviour,
// GameObject, Transform and RectTransform, with the scene they live in. No renderer or physics.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// A destroyed object compares equal to null here through ==, but Equals still compares
    /// references only.
    /// </summary>
    public class Object
    {
        public virtual string name { get; set; }
        internal bool destroyed;

        /// <summary>
        /// A destroyed object compares equal to null, as in Unity.
        /// </summary>
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.destroyed;
            bool bNull = (object)b == null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return ReferenceEquals(this, other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        internal Object Clone()
        {
            return (Object)MemberwiseClone();
        }

        /// <summary>
        /// Copies a GameObject, or the GameObject of a component, with its children and components,
        /// and returns the copy (or the copy's component).
        /// </summary>
        public static Object Instantiate(Object original)
        {
            Component component = original as Component;
            GameObject source = component != null ? component.gameObject : (GameObject)original;
            Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
            // The copy keeps its source's name through MemberwiseClone in CopyTree, unlike Unity,
            // which adds "(Clone)" to the name of an instantiated object.
            GameObject copy = GameObject.CopyTree(source, copies);
            copy.transform.localPosition = source.transform.position;
            foreach (Object made in copies.Values)
            {
                for (Type type = made.GetType(); type != typeof(Object); type = type.BaseType)
                {
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        field.SetValue(made, Remap(field.GetValue(made), copies));
                    }
                }
            }
            copy.transform.parentTransform = null;
            GameObject.AwakeTree(copy);
            return component != null ? copies[component] : copy;
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Instantiate((Object)original);
        }

        static object Remap(object value, Dictionary<Object, Object> copies)
        {
            Object reference = value as Object;
            if ((object)reference != null && copies.ContainsKey(reference))
            {
                return copies[reference];
            }
            Object[] array = value as Object[];
            if (array != null)
            {
                Array copy = (Array)array.Clone();
                for (int i = 0; i < array.Length; i++)
                {
                    copy.SetValue(Remap(array[i], copies), i);
                }
                return copy;
            }
            return value;
        }

        /// <summary>
        /// Removes a GameObject with its children from the scene, or a component from its object.
        /// </summary>
        public static void Destroy(Object obj)
        {
            // Removal takes effect at once here, unlike Unity, which waits until the end of the
            // current frame, so the object already compares equal to null for the rest of the
            // calling code.
            if (obj is GameObject gameObject)
            {
                if (gameObject.transform.parentTransform != null)
                {
                    gameObject.transform.parentTransform.children.Remove(gameObject.transform);
                }
                gameObject.DestroyTree();
            }
            else if (obj is Component component)
            {
                component.gameObject.components.Remove(component);
                component.destroyed = true;
                MonoBehaviour.StopRoutines(component);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

        public T GetComponent<T>() where T : class
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
        public bool isActiveAndEnabled { get { return enabled && gameObject.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        const BindingFlags Methods = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public float resumeAt;
        }

        static List<Routine> routines = new List<Routine>();
        internal bool awoken;
        internal bool started;

        /// <summary>
        /// Runs the coroutine at once up to its first yield; PlayerLoop resumes it.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            // Nothing is returned here, unlike Unity, where StartCoroutine returns a Coroutine
            // that can be handed to StopCoroutine.
            Step(new Routine { owner = this, body = routine });
        }

        public void StartCoroutine(string methodName)
        {
            StartCoroutine((IEnumerator)Call(this, methodName));
        }

        static void Step(Routine routine)
        {
            routines.Remove(routine);
            if (routine.body.MoveNext())
            {
                WaitForSeconds wait = routine.body.Current as WaitForSeconds;
                routine.resumeAt = wait != null ? Time.time + wait.seconds : 0;
                routines.Add(routine);
            }
        }

        internal static void StepRoutines()
        {
            foreach (Routine routine in routines.ToArray())
            {
                if (routines.Contains(routine) && Time.time >= routine.resumeAt)
                {
                    Step(routine);
                }
            }
        }

        internal static void StopRoutines(Component owner)
        {
            routines.RemoveAll(routine => ReferenceEquals(routine.owner, owner));
        }

        /// <summary>
        /// Calls the method of that name (also private) that takes the given number of arguments.
        /// </summary>
        internal static object Call(object target, string methodName, params object[] args)
        {
            MethodInfo method = Find(target, methodName, args.Length);
            return method == null ? null : method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        internal static MethodInfo Find(object target, string methodName, int parameters)
        {
            foreach (MethodInfo method in target.GetType().GetMethods(Methods))
            {
                if (method.Name == methodName && method.GetParameters().Length == parameters)
                {
                    return method;
                }
            }
            return null;
        }
    }

    public class GameObject : Object
    {
        internal static List<GameObject> scene = new List<GameObject>();
        internal List<Component> components = new List<Component>();
        bool active = true;

        public string tag = "Untagged";
        public Transform transform { get; private set; }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy
        {
            get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            scene.Add(this);
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component component in components)
            {
                if (component is T)
                {
                    return component as T;
                }
            }
            return null;
        }

        /// <summary>
        /// Host side: adds a component; on an active object its Awake runs at once. A UI component
        /// turns the transform into a RectTransform.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            if (component is EventSystems.UIBehaviour && !(transform is RectTransform))
            {
                RectTransform rect = new RectTransform();
                rect.gameObject = this;
                rect.TakeOver(transform);
                components[0] = rect;
                transform = rect;
            }
            components.Add(component);
            AwakeTree(this);
            return component;
        }

        public void SetActive(bool value)
        {
            // Activating only runs Awake and deactivating only stops coroutines; unlike Unity,
            // neither OnEnable nor OnDisable is called.
            active = value;
            if (value)
            {
                AwakeTree(this);
            }
            else
            {
                foreach (MonoBehaviour behaviour in Behaviours(this))
                {
                    MonoBehaviour.StopRoutines(behaviour);
                }
            }
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            // A tag that no object carries, or that was never defined, gives null here, unlike
            // Unity, which throws for an undefined tag.
            return scene.Find(obj => obj.tag == tag && obj.activeInHierarchy);
        }

        /// <summary>
        /// Host side: calls the method (public or not) on every behaviour of this object, with value
        /// where it takes one.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component component in components.ToArray())
            {
                if (component is MonoBehaviour && !component.destroyed)
                {
                    // A method that no behaviour has is skipped silently, unlike Unity, whose
                    // default RequireReceiver option logs an error when no component receives the
                    // message.
                    bool takesValue = MonoBehaviour.Find(component, methodName, 1) != null;
                    MonoBehaviour.Call(component, methodName, takesValue ? new[] { value } : new object[0]);
                }
            }
        }

        internal static List<MonoBehaviour> Behaviours(GameObject root)
        {
            List<MonoBehaviour> found = new List<MonoBehaviour>();
            foreach (Component component in root.components)
            {
                if (component is MonoBehaviour)
                {
                    found.Add((MonoBehaviour)component);
                }
            }
            foreach (Transform child in root.transform.children)
            {
                found.AddRange(Behaviours(child.gameObject));
            }
            return found;
        }

        internal static void AwakeTree(GameObject root)
        {
            foreach (MonoBehaviour behaviour in Behaviours(root))
            {
                if (!behaviour.awoken && behaviour.gameObject.activeInHierarchy)
                {
                    behaviour.awoken = true;
                    MonoBehaviour.Call(behaviour, "Awake");
                }
            }
        }

        internal static GameObject CopyTree(GameObject source, Dictionary<Object, Object> copies)
        {
            GameObject copy = (GameObject)source.Clone();
            copies[source] = copy;
            copy.components = new List<Component>();
            foreach (Component component in source.components)
            {
                Component made = (Component)component.Clone();
                if (made is MonoBehaviour)
                {
                    ((MonoBehaviour)made).awoken = false;
                    ((MonoBehaviour)made).started = false;
                }
                copies[component] = made;
                copy.components.Add(made);
            }
            copy.transform = (Transform)copies[source.transform];
            copy.transform.children = new List<Transform>();
            scene.Add(copy);
            foreach (Transform child in source.transform.children)
            {
                copy.transform.children.Add(CopyTree(child.gameObject, copies).transform);
            }
            return copy;
        }

        internal void DestroyTree()
        {
            foreach (Transform child in transform.children)
            {
                child.gameObject.DestroyTree();
            }
            destroyed = true;
            scene.Remove(this);
            foreach (Component component in components)
            {
                component.destroyed = true;
                MonoBehaviour.StopRoutines(component);
            }
        }
    }

    public class Transform : Component
    {
        internal Transform parentTransform;
        internal List<Transform> children = new List<Transform>();
        internal Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Quaternion rotation = Quaternion.identity;

        /// <summary>
        /// World position; a child keeps its offset from its parent, so moving a parent moves it.
        /// </summary>
        public Vector3 position
        {
            // Only the parent's position is added, unlike Unity, where the parent's rotation and
            // scale also act on the local position; rotation here is likewise never combined with
            // the parent's.
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        public Transform parent
        {
            get { return parentTransform; }
            set { SetParent(value, true); }
        }

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            Vector3 world = position;
            if (parentTransform != null)
            {
                parentTransform.children.Remove(this);
            }
            parentTransform = newParent;
            if (newParent != null)
            {
                newParent.children.Add(this);
            }
            if (worldPositionStays)
            {
                position = world;
            }
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
        }

        internal void TakeOver(Transform old)
        {
            SetParent(old.parentTransform, false);
            old.SetParent(null, false);
            children = old.children;
            children.ForEach(child => child.parentTransform = this);
            localPosition = old.localPosition;
            localScale = old.localScale;
            rotation = old.rotation;
        }
    }

    public class RectTransform : Transform
    {
    }
}
