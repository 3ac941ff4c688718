/*
 * The player character builds its PlayerInfo after Init, handing it m_Transform as Init left it;
 * MachineGUItIPS is a component holding a player reference.
 */
using UnityEngine;

namespace SydaTia.Game
{
    //主角类
    public class CharacterPlayer : Character
    {
        public PlayerInfo Playerinfo; //主角属性

        public CharacterPlayer(CharacterData data)
        {
            m_Data = data;
            Init();
            Playerinfo = new PlayerInfo(0, 1, 1f, 0f, 0, 0, m_Transform);
        }
    }

    public class MachineGUItIPS : MonoBehaviour
    {
        public CharacterPlayer Player;
    }
}
