/*
 * Holds two value structs. CharacterPro turns base cooldown times into randomized ones with lower
 * bounds. PlayerInfo groups a character's stats, and its constructor starts coins and kills at
 * zero, alive, with an empty name and white colour.
 */
using DG.Tweening.Core;


using UnityEngine;

namespace SydaTia.Game
{
    //释放状态冷却属性结构体
    public struct CharacterPro
    {
        public float cd_ctrltime;

        public float cd_otherchecktime;

        //构造方法
        public CharacterPro(float ctrltime, float otherchecktime)
        {
            // Float Random.Range is inclusive, so a ctrltime of 1 gives 0.5 to 2.5 seconds. The
            // floor keeps the value at 0.5 or more.
            cd_ctrltime = Random.Range(ctrltime - 0.5f, ctrltime + 1.5f);
            if (cd_ctrltime < 0.5f)
            {
                cd_ctrltime = 0.5f;
            }

            // An otherchecktime of 2 gives 1.5 to 3.5, and anything under 2.5 is raised to 2.5.
            cd_otherchecktime = Random.Range(otherchecktime - 0.5f, otherchecktime + 1.5f);
            if (cd_otherchecktime < 2.5f)
            {
                cd_otherchecktime = 2.5f;
            }
        }
    }

    public struct PlayerInfo
    {
        public int m_Count; //吃鸡数量

        public int m_Level; //等级

        public float m_Scale; //缩放scale

        public float m_Range;//扫描范围

        public int m_NextLevelCount;//升级所需 吃鸡数量

        public int m_LastLevelCount; //上级所需 吃鸡数量

        public int m_KillNum;//杀死个数

        public Transform m_Transform;

        public bool m_IsDeath;

        public Color m_Color;

        public string m_Name;

        public int m_Coin;
        // 人物属性 构造方法

        public PlayerInfo(int count, int level, float scale, float range, int nc, int lc, Transform transform)
        {
            m_Coin = 0;

            m_Count = count;

            m_Level = level;

            m_Scale = scale;

            m_Range = range;

            // nc and lc map to the next-level and last-level thresholds in that order.
            m_NextLevelCount = nc;
            m_LastLevelCount = lc;

            m_Transform = transform;

            m_KillNum = 0;

            m_IsDeath = false;

            m_Name = string.Empty;

            m_Color = Color.white;
        }
    }

}
