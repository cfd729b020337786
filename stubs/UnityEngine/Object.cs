// Stand-in for Unity's UnityEngine.Object (engine not available here).
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Base of everything the engine owns. A destroyed object equals null and is false as a bool.
    /// </summary>
    public class Object
    {
        static int lastInstanceId;
        int instanceId = ++lastInstanceId;
        internal bool destroyed;

        public virtual string name { get; set; } = "";

        /// <summary>
        /// Destroys the object at the end of the frame in which t seconds (scaled) have passed.
        /// </summary>
        public static void Destroy(Object obj, float t = 0f)
        {
            Engine.DestroyLater(obj, t);
        }

        public static void DestroyImmediate(Object obj)
        {
            Engine.DestroyNow(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject gameObject = target as GameObject ?? ((Component)target).gameObject;
            gameObject.transform.root.gameObject.ownScene = Engine.dontDestroyScene;
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            return (T)ObjectCloner.Instantiate(original, parent);
        }

        public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();

        /// <summary>
        /// Components of type T on the active objects of the loaded scenes.
        /// </summary>
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return Engine.objects.Where(gameObject => gameObject.activeInHierarchy && Engine.IsLive(gameObject))
                .SelectMany(gameObject => gameObject.GetComponents<T>()).ToArray();
        }

        internal Object Copy()
        {
            var copy = (Object)MemberwiseClone();
            copy.instanceId = ++lastInstanceId;
            copy.name = name + "(Clone)";
            return copy;
        }

        public static bool operator ==(Object x, Object y)
        {
            bool xNull = (object)x == null || x.destroyed;
            bool yNull = (object)y == null || y.destroyed;
            return xNull || yNull ? xNull && yNull : ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y) => !(x == y);

        public static implicit operator bool(Object exists) => exists != null;

        /// <summary>
        /// Identity, which the engine's own lists and maps rely on.
        /// </summary>
        public override bool Equals(object other) => ReferenceEquals(this, other);

        public override int GetHashCode() => instanceId;
    }
}
