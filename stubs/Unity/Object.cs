// Stand-in for UnityEngine.Object (the Unity engine is not on these machines): a name,
// Instantiate (clones a GameObject's hierarchy and components) and Destroy at the end of the frame.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Only a GameObject original is handled. Any other Object leaves source null and cloning
        /// throws, whereas Unity also accepts a component, clones its whole GameObject and returns
        /// the copied component.
        /// </summary>
        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            GameObject source = original as GameObject;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject copy = Clone(source, map);
            bool active = copy.activeSelf;
            copy.activeSelfValue = false;
            copy.transform.SetParent(parent);
            foreach (KeyValuePair<Object, Object> pair in map)
            {
                if (pair.Value is Component && !(pair.Value is Transform))
                {
                    Repoint(pair.Value, map);
                }
            }
            copy.SetActive(active);
            return copy as T;
        }

        public static void Destroy(Object obj)
        {
            // The cast throws for anything but a GameObject, whereas Unity's Destroy can also
            // remove a single component.
            Engine.destroyQueue.Add((GameObject)obj);
        }

        // Built inactive, so that no Awake runs before the fields point inside the clone.
        // Components are copied field by field, as Unity copies their serialized fields.
        static GameObject Clone(GameObject source, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(source.name);
            copy.activeSelfValue = false;
            map[source] = copy;
            map[source.transform] = copy.transform;
            copy.transform.position = source.transform.position;
            foreach (Component component in source.components)
            {
                if (component is Transform)
                {
                    continue;
                }
                // MemberwiseClone also copies private and non-serialized fields, which Unity's
                // copy leaves at their initial values.
                Component clone = (Component)component.MemberwiseClone();
                clone.ResetState(copy);
                copy.components.Add(clone);
                map[component] = clone;
            }
            foreach (Transform child in source.transform.children)
            {
                Clone(child.gameObject, map).transform.SetParent(copy.transform);
            }
            copy.activeSelfValue = source.activeSelf;
            return copy;
        }

        static void Repoint(Object clone, Dictionary<Object, Object> map)
        {
            for (Type type = clone.GetType(); type != typeof(Component); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = field.GetValue(clone);
                    if (value is Object && map.ContainsKey((Object)value))
                    {
                        field.SetValue(clone, map[(Object)value]);
                    }
                    else if (value is Object[])
                    {
                        Array array = (Array)((Array)value).Clone();
                        for (int i = 0; i < array.Length; i++)
                        {
                            Object item = array.GetValue(i) as Object;
                            if (item != null && map.ContainsKey(item))
                            {
                                array.SetValue(map[item], i);
                            }
                        }
                        field.SetValue(clone, array);
                    }
                }
            }
        }
    }
}
