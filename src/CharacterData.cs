/*
 * Plain data for one thing to spawn: its kind, model path, parent transform, position and walk
 * speed.
 */
using UnityEngine;

namespace SydaTia.Game
{
    //人物类型
    public enum CharacterType
    {
        Player,
        Enemy,
        Food,
        Other //其他物体
    }

    //人物数据
    public class CharacterData
    {
        public CharacterType CharacterType;

        public string ModelID; //预制物路径

        public string Name;

        public Transform Parent;

        public Vector3 Pos;

        public float WalkSpeed;
    }
}
