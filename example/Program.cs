// The engine's part: prefabs, the scene's GameCtrl and its frames.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

namespace SydaTia.Game
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            // Builds the level from the arguments, then runs 64 frames of 1/32 s, so the printout
            // shows the state after exactly two seconds of game time.
            var ctrl = StartLevel(args);
            Frames(ctrl, 64);
            // Prints only active objects parented directly to the GameWorld root; objects with
            // another parent, or hidden with SetActive(false), are skipped.
            foreach (var go in GameObject.Scene.Where(go => go.activeSelf && go.transform.parent == ctrl.GameWorldRoot.transform))
            {
                Console.WriteLine(go.name + " " + go.transform.position);
            }
            ctrl.m_Players.ForEach(player => Console.WriteLine(player.m_Root.name + " coins: " + player.Playerinfo.m_Coin));
            Console.WriteLine("Gold: " + DataClassHandler<GameData>.data.GetUnClearData().m_GoldNum);
        }

        //新场景, 每个参数一个人物: Type:ModelID:x,y,z
        public static GameCtrl StartLevel(string[] args)
        {
            // Clears whatever an earlier call left in the scene, so repeated calls start empty;
            // ToList copies the list first because Destroy removes entries from GameObject.Scene
            // while it runs.
            GameObject.Scene.ToList().ForEach(GameObject.Destroy);
            Time.time = 0;
            LayerMask.Layers["Player"] = 8;
            foreach (var name in new[] { "Player", "Enemy", "Coin1", "Coin2", "Coin3", "Coin4", "CoinEffect", "Tree" })
            {
                //空白预制物: 根物体和一个空的模型子物体
                var root = new GameObject(name);
                new GameObject("Model").transform.SetParent(root.transform);
                // Players and enemies alone get a tag, layer 8 and a Collider; the other prefabs
                // have no Collider, so OverlapSphere can never return them.
                if (name == "Player" || name == "Enemy")
                {
                    root.tag = name;
                    root.layer = LayerMask.NameToLayer("Player");
                    root.AddComponent<Animator>();
                    root.AddComponent<Collider>();
                    root.AddComponent<MachineGUItIPS>();
                }
                Resources.Register(name, root);
            }
            var ctrl = new GameObject("GameCtrl").AddComponent<GameCtrl>();
            // Awake has to run before the loop below, since it creates GameWorldRoot, which each
            // CharacterData takes as its Parent.
            ctrl.Awake();
            // Each argument splits on ':' and ',': "Enemy:Enemy:5,0,0" gives type Enemy, ModelID
            // "Enemy" and position (5, 0, 0). Fewer than three numbers throw, and extra ones are
            // ignored.
            foreach (var parts in args.Select(arg => arg.Split(':', ',')))
            {
                var pos = parts.Skip(2).Select(v => float.Parse(v, CultureInfo.InvariantCulture)).ToArray();
                ctrl.m_Level.Add(new CharacterData { CharacterType = Enum.Parse<CharacterType>(parts[0]), ModelID = parts[1], Parent = ctrl.GameWorldRoot.transform, Pos = new Vector3(pos[0], pos[1], pos[2]) });
            }
            ctrl.Start();
            return ctrl;
        }

        //每帧 1/32 秒
        public static void Frames(GameCtrl ctrl, int count)
        {
            for (int i = 0; i < count; i++)
            {
                Time.deltaTime = 1f / 32;
                Time.time += Time.deltaTime;
                ctrl.Update();
            }
        }
    }
}
