// Stand-in for Unity's engine (Object.Instantiate): plain, not Unity. Copies a GameObject tree, its components' fields,
// and points references into the copied tree at the copies.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static partial class Engine
    {
        const BindingFlags InstanceFields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly MethodInfo s_MemberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

        internal static Object Instantiate(Object original, Transform parent, bool worldStays, Vector3? position, Quaternion? rotation)
        {
            if (!Object.Alive(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original as GameObject ?? (original as Component)?.m_GameObject;
            if (source == null)
            {
                // Any other Object gets a shallow MemberwiseClone, so its lists, arrays and other
                // reference fields stay shared with the original; Unity copies the serialized
                // fields of such an object into new lists and arrays.
                var copy = (Object)s_MemberwiseClone.Invoke(original, null);
                copy.m_InstanceID = Object.NextID();
                copy.m_Name = original.m_Name + "(Clone)";
                return copy;
            }

            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            var pairs = new List<(Component, Component)>();
            GameObject clone = CloneTree(source, null, map, pairs);
            clone.m_Name = source.m_Name + "(Clone)";
            var visited = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            foreach (var (from, to) in pairs) CopyFields(from, to, map, visited);

            Transform t = clone.m_Transform, st = source.m_Transform;
            if (position == null && (parent == null || worldStays))
            {
                t.position = st.position;
                t.rotation = st.rotation;
            }
            if (parent != null) t.SetParent(parent, position == null && worldStays);
            if (position != null)
            {
                t.position = position.Value;
                t.rotation = rotation.Value;
            }
            if (clone.activeInHierarchy) PropagateActive(clone, true);
            return original is GameObject ? clone : (Object)map[original];
        }

        static GameObject CloneTree(GameObject src, Transform parent, Dictionary<object, object> map, List<(Component, Component)> pairs)
        {
            var go = new GameObject(src.m_Name, src.m_Transform.GetType());
            go.m_ActiveSelf = src.m_ActiveSelf;
            go.tag = src.tag;
            go.layer = src.layer;
            go.isStatic = src.isStatic;
            Transform st = src.m_Transform, t = go.m_Transform;
            t.m_LocalPosition = st.m_LocalPosition;
            t.m_LocalRotation = st.m_LocalRotation;
            t.m_LocalScale = st.m_LocalScale;
            map[src] = go;
            map[st] = t;
            pairs.Add((st, t));
            if (parent != null) { t.m_Parent = parent; parent.m_Children.Add(t); }
            foreach (Component c in src.m_Components)
            {
                if (c is Transform || c.m_Destroyed) continue;
                var d = (Component)Activator.CreateInstance(c.GetType(), true);
                d.m_GameObject = go;
                go.m_Components.Add(d);
                map[c] = d;
                pairs.Add((c, d));
            }
            foreach (Transform child in st.m_Children) CloneTree(child.m_GameObject, t, map, pairs);
            return go;
        }

        // Stand-in classes copy every field; the game's classes copy what Unity serializes (public or [SerializeField]).
        static void CopyFields(Component from, Component to, Dictionary<object, object> map, Dictionary<object, object> visited)
        {
            Type stop = from is Transform ? typeof(Transform) : typeof(Component);
            for (Type k = from.GetType(); k != null && k != stop; k = k.BaseType)
            {
                bool stub = k.Assembly == typeof(Object).Assembly;
                foreach (FieldInfo f in k.GetFields(InstanceFields))
                    if (stub || Serialized(f)) f.SetValue(to, MapValue(f.GetValue(from), map, visited));
            }
        }

        static bool Serialized(FieldInfo f) =>
            (f.Attributes & FieldAttributes.NotSerialized) == 0 && !f.IsInitOnly && (f.IsPublic || f.IsDefined(typeof(SerializeField), true)) && SerializableType(f.FieldType);

        static bool SerializableType(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
            // Jagged arrays and nested lists such as List<List<int>> pass this check and get
            // copied; Unity does not serialize such nested containers, so it leaves them out.
            if (t.IsArray) return t.GetArrayRank() == 1 && SerializableType(t.GetElementType());
            if (t.IsGenericType) return t.GetGenericTypeDefinition() == typeof(List<>) && SerializableType(t.GetGenericArguments()[0]);
            if (t.IsInterface || typeof(Delegate).IsAssignableFrom(t) || t.Assembly == typeof(object).Assembly) return false;
            return t.Assembly == typeof(Object).Assembly || t.IsDefined(typeof(SerializableAttribute), false);
        }

        static object MapValue(object v, Dictionary<object, object> map, Dictionary<object, object> visited)
        {
            // A null field of a [Serializable] class stays null here, where Unity's serializer
            // puts in a new default instance. Fields that share one array, list or [Serializable]
            // object keep sharing one copy through visited; Unity gives each field its own.
            if (v == null) return null;
            if (v is Object o) return map.TryGetValue(o, out object m) ? m : o;
            Type t = v.GetType();
            if (t.IsValueType || v is string || v is Delegate) return v;
            if (visited.TryGetValue(v, out object done)) return done;
            if (v is Array a)
            {
                var copy = (Array)a.Clone();
                visited[v] = copy;
                if (!t.GetElementType().IsValueType)
                    for (int i = 0; i < copy.Length; i++) copy.SetValue(MapValue(a.GetValue(i), map, visited), i);
                return copy;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (IList)Activator.CreateInstance(t);
                visited[v] = list;
                foreach (object item in (IList)v) list.Add(MapValue(item, map, visited));
                return list;
            }
            if (t.IsDefined(typeof(SerializableAttribute), false) && !t.IsGenericType && t.Assembly != typeof(Object).Assembly && t.Assembly != typeof(object).Assembly)
            {
                object copy = s_MemberwiseClone.Invoke(v, null);
                visited[v] = copy;
                for (Type k = t; k != null && k != typeof(object); k = k.BaseType)
                    foreach (FieldInfo f in k.GetFields(InstanceFields))
                        f.SetValue(copy, MapValue(f.GetValue(v), map, visited));
                return copy;
            }
            return v;
        }
    }
}
