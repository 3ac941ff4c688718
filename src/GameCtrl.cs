/*
 * GameCtrl is the level's hub: Awake publishes the instance in S and makes the GameWorld root,
 * Start turns each CharacterData into a coin, a player or a plain character, and Update ticks the
 * coins' action managers and then the delayed processes. S points at whichever instance ran Awake
 * last.
 */
using System.Collections.Generic;
using UnityEngine;

namespace SydaTia.Game
{
    //游戏控制, 引擎调用 Awake, Start, Update
    public class GameCtrl : MonoBehaviour
    {
        public static GameCtrl S;

        public GameObject GameWorldRoot;

        public List<CharacterData> m_Level = new(); //关卡人物数据

        public List<ActionManager> CoinManager = new(); //金币检测列表

        public List<CharacterPlayer> m_Players = new();

        public List<ProcessFunction> m_Processes = new();

        public void Awake()
        {
            S = this;
            GameWorldRoot = new GameObject("GameWorld");
        }

        //生成关卡人物
        public void Start()
        {
            foreach (var data in m_Level)
            {
                if (data.CharacterType == CharacterType.Food)
                {
                    // Only coins get an ActionManager and are ticked each frame; players are kept
                    // in m_Players, and other types are only initialised here.
                    CoinManager.Add(new ActionManager(new CharacterCoin(data)));
                }
                else if (data.CharacterType == CharacterType.Player)
                {
                    m_Players.Add(new CharacterPlayer(data));
                }
                else
                {
                    new Character { m_Data = data }.Init();
                }
            }
        }

        /// <summary>
        /// Both loops walk a copy, so entries removed mid-loop do not break iteration; a process
        /// added during this pass first runs on the next frame.
        /// </summary>
        public void Update()
        {
            //金币会从列表中删除自身
            foreach (var coin in CoinManager.ToArray())
            {
                coin.Update();
            }
            foreach (var process in m_Processes.ToArray())
            {
                process.Update();
            }
        }

        public void DestroyOBJ(GameObject go)
        {
            Destroy(go);
        }

        /// <summary>
        /// Matches the collider's GameObject against each player's m_Root, giving null for enemies
        /// or anything else.
        /// </summary>
        public CharacterPlayer GetCharacterPlayer_col(Collider col) => m_Players.Find(player => player.m_Root == col.gameObject);
    }
}
