// Stand-in for the Qarth framework: the members the game's scripts call.
using System.Collections.Generic;
using UnityEngine;

namespace Qarth
{
    public static class QarthExtensions
    {
        public static GameObject LoadRes(this string path) => Object.Instantiate(Resources.Load(path) as GameObject);

        public static T AddMissingComponent<T>(this GameObject go) where T : Component, new() => go.GetComponent<T>() ?? go.AddComponent<T>();
    }

    public class AudioMgr
    {
        public static readonly AudioMgr S = new AudioMgr();

        // no sound device: logs the name
        public void PlaySoundShoot(string name) => Debug.Log("Sound: " + name);
    }

    public class GameObjectPoolMgr
    {
        public static readonly GameObjectPoolMgr S = new GameObjectPoolMgr();

        private readonly List<GameObject> m_Free = new();

        // a free one of that name, else a new one
        public GameObject Allocate(string name)
        {
            var go = m_Free.Find(free => free && free.name == name) ?? name.LoadRes();
            m_Free.Remove(go);
            go.name = name;
            return go;
        }

        public void Recycle(GameObject go)
        {
            go.SetActive(false);
            m_Free.Add(go);
        }
    }
}
